/*
 * The questionnaire categories: loaded when the manager is made, with one of them current. New,
 * renamed and deleted categories are stored at once; a category still used by a form is not
 * deleted. Descriptions are unique (compared without case).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Rallato.Persist;
using Rallato.PORep.Questionaire;

namespace Rallato.Questionnaire
{
	public class Category
	{
		private QCategoryRecord m_Record;

		internal Category(QCategoryRecord record)
		{
			m_Record = record;
		}

		internal QCategoryRecord Record
		{
			get { return m_Record; }
		}

		public short ID
		{
			get { return m_Record.CategoryID; }
		}

		public string Description
		{
			get { return m_Record.Description; }
		}
	}

	public class CategoryManager
	{
		private static readonly string NEW_CATEGORY_TEXT = "New Category";

		private List<Category> m_Categories = new List<Category>();
		private Category m_CurrentCategory;

		public CategoryManager()
		{
			foreach (QCategoryRecord record in QCategoryRecord.LoadAll())
				m_Categories.Add(new Category(record));
			if (m_Categories.Count > 0)
				m_CurrentCategory = m_Categories[0];
		}

		public Category CurrentCategory
		{
			get { return m_CurrentCategory; }
		}

		public Category[] GetCategories()
		{
			return m_Categories.ToArray();
		}

		public int GetCategoryCount()
		{
			return m_Categories.Count;
		}

		/// <summary>Stores a new category named "New Category" (numbered when taken) and makes it current.</summary>
		public bool AddCategory()
		{
			string description = NEW_CATEGORY_TEXT;
			while (FindCategoryDescription(description))
				description = QuestionnaireManager.GetNextFileName(description);

			QCategoryRecord record = new QCategoryRecord();
			record.Description = description;
			if (!record.Save())
				return false;

			m_CurrentCategory = new Category(record);
			m_Categories.Add(m_CurrentCategory);
			return true;
		}

		/// <summary>
		/// Deletes the category unless a form of <paramref name="forms"/> (all forms when null) is
		/// filed under it; false when refused.
		/// </summary>
		public bool DeleteCategory(Category category, EntityCollection forms)
		{
			if (category == null)
				return false;

			foreach (QFormRecord form in forms ?? QFormRecord.LoadAll())
			{
				if (form.CategoryID == category.ID)
				{
					MessageBox.Show("The \"" + category.Description + "\" category is used by a questionnaire and cannot be deleted.",
						"Category Setup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}

			if (!category.Record.Delete())
				return false;

			m_Categories.Remove(category);
			if (m_CurrentCategory == category)
				m_CurrentCategory = (m_Categories.Count > 0) ? m_Categories[0] : null;
			return true;
		}

		public bool FindCategoryDescription(string description)
		{
			return Find(c => string.Equals(c.Description, description, StringComparison.CurrentCultureIgnoreCase)) != null;
		}

		/// <summary>Renames and stores the current category.</summary>
		public void RenameCategory(string description)
		{
			if (m_CurrentCategory == null)
				return;
			m_CurrentCategory.Record.Description = description;
			m_CurrentCategory.Record.Update();
		}

		public void SetCurrentCategoryByDescription(string description)
		{
			Category category = Find(c => string.Equals(c.Description, description, StringComparison.CurrentCultureIgnoreCase));
			if (category != null)
				m_CurrentCategory = category;
		}

		public void SetCurrentCategoryByID(short id)
		{
			Category category = Find(c => c.ID == id);
			if (category != null)
				m_CurrentCategory = category;
		}

		private Category Find(Predicate<Category> match)
		{
			return m_Categories.Find(match);
		}
	}
}
