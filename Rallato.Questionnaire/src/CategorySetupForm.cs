/*
 * Runs a modal dialog that lets one workstation at a time add, rename and delete questionnaire
 * categories. The static ShowCategorySetupForm overloads first take an exclusive lock on a file
 * beside the database. They then show the form, release the lock and return flags describing what
 * changed. Inside the form, the list view mirrors the CategoryManager: selecting an item makes it
 * the manager's current category. The buttons, in-place editing and Escape handling all act on
 * that current category, then reload or patch the list. The lock stream is held in a static field
 * between taking and releasing the lock.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinListView;

	using Rallato.Shared.Nondb;
	using System.Linq;
	using Infragistics.Win.UltraWinEditors;

	public class CategorySetupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Flags are OR-ed together over the whole session, so a caller may receive several at
		/// once; NoChange means no flag was set.
		/// </summary>
		[Flags]
		public enum CategorySetupReturnValue
		{
			NoChange = 0,
			CategoryRenamed = 0x00000001,
			CategoryAdded = 0x00000002,
			CategoryDeleted = 0x00000003,
			DataChanged = CategoryRenamed | CategoryAdded | CategoryDeleted
		}

		/// <summary>
		/// Collects change flags from the button and edit handlers and is returned once the dialog
		/// has closed.
		/// </summary>
		private CategorySetupReturnValue m_retVal;
		/// <summary>
		/// The CategoryManager overload replaces this with the caller's manager; otherwise a fresh
		/// one is used.
		/// </summary>
		private CategoryManager m_CategoryManager = new CategoryManager();
		/// <summary>
		/// Passed to DeleteCategory; it is null when the form is opened through the CategoryManager
		/// overload.
		/// </summary>
		private Rallato.Persist.EntityCollection m_ec;
		/// <summary>
		/// True from the moment a new category is created until its name is accepted, so Escape
		/// knows to delete the category rather than only cancel the edit.
		/// </summary>
		private bool addingNewCategoryMode = false;
		/// <summary>
		/// Set by the form-level KeyDown, which sees keys first because KeyPreview is on; the
		/// exit-edit handler reads it to tell an Escape from a commit.
		/// </summary>
		private Keys lastKey;
		/// <summary>
		/// Open handle on the lock file; while it is held with no sharing, other workstations
		/// cannot open the file.
		/// </summary>
		private static FileStream m_fs;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton NewCategoryButton;
		private Infragistics.Win.Misc.UltraButton RenameCategoryButton;
		private Infragistics.Win.Misc.UltraButton DeleteCategoryButton;
		private Infragistics.Win.Misc.UltraButton CloseButton;
		private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;

		/// <summary>
		/// The lock is released only after ShowDialog returns, so it covers the whole editing
		/// session; when the lock is refused the form is never shown.
		/// </summary>
		public static CategorySetupReturnValue ShowCategorySetupForm(Rallato.Persist.EntityCollection ec)
		{
			if(CategorySetupForm.GetExclusiveCategoryEdit())
			{
				CategorySetupForm frm = new CategorySetupForm(ec);
				frm.ShowDialog();
				frm.Dispose();

				CategorySetupForm.ReleaseExclusiveCategoryEdit();

				return frm.m_retVal;
			}
			else
			{
				return CategorySetupReturnValue.NoChange;
			}
		}

		public static CategorySetupReturnValue ShowCategorySetupForm(CategoryManager CatManager)
		{
			if (CategorySetupForm.GetExclusiveCategoryEdit())
			{
				// The form is built with a null collection, and the manager field is swapped
				// before ShowDialog so the Load handler fills the list from the caller's manager.
				CategorySetupForm frm = new CategorySetupForm(null);
				frm.m_CategoryManager = CatManager;
				frm.ShowDialog();
				frm.Dispose();

				CategorySetupForm.ReleaseExclusiveCategoryEdit();

				return frm.m_retVal;
			}
			else
			{
				return CategorySetupReturnValue.NoChange;
			}
		}

		private CategorySetupForm(Rallato.Persist.EntityCollection ec)
		{
			InitializeComponent();
			m_ec = ec;
		}

		private static bool GetExclusiveCategoryEdit()
		{
			System.Windows.Forms.DialogResult DlgResult = DialogResult.Cancel;
			string filePath = Rallato.Shared.Nondb.RegFuncs.GetDatabasePath();
			// The file name is appended with no separator added, so the returned path must already
			// end with one.
			filePath += "qcatset.lok";

			do
			{
				try
				{
					// FileShare.None makes any second open of the file fail while this handle
					// stays open, which is what turns the file into a lock.
					m_fs = System.IO.File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, System.IO.FileShare.None);
				}
				catch (Exception)
				{
					// Retry loops back and tries the open again; Cancel ends the loop with m_fs
					// still null, and the method reports failure.
					DlgResult = MessageBox.Show("Categories are being edited on another workstation.",
																			"Questionnaire Setup",
																			MessageBoxButtons.RetryCancel);
				}
			}
			while ((m_fs == null) && (DlgResult == DialogResult.Retry));

			if (m_fs != null)
			{
				return true;
			}

			return false;
		}

		private static void ReleaseExclusiveCategoryEdit()
		{
			// Closing the stream frees the file for the next workstation; nulling the field lets
			// the next lock attempt test for success.
			m_fs.Close();
			m_fs = null;
		}

		/// <summary>
		/// Appends the manager's categories without clearing first, so callers clear the list. The
		/// index is clamped: if 4 categories remain after deleting the item at index 4, idx becomes
		/// 3 and the last item is selected.
		/// </summary>
		private void LoadCategoriesIntoListbox(int idx)
		{
			foreach (Category cat in m_CategoryManager.GetCategories())
			{
				this.ultraListView1.Items.Add(cat.Description, cat.Description);
			}

			if (this.ultraListView1.Items.Count > 0)
			{
				if (idx >= this.ultraListView1.Items.Count)
				{
					idx = this.ultraListView1.Items.Count - 1;
				}

				this.ultraListView1.ActiveItem = this.ultraListView1.Items[idx];
				this.ultraListView1.SelectedItems.Add(this.ultraListView1.Items[idx]);
				this.ultraListView1.Focus();
			}
		}

		/// <summary>
		/// Delete stays off unless something is selected and at least two categories exist, so this
		/// check keeps the last category from being removed.
		/// </summary>
		private void SetDeleteButtonState()
		{
			if (this.ultraListView1.SelectedItems.Count > 0 && this.ultraListView1.Items.Count > 1)
			{
				this.DeleteCategoryButton.Enabled = true;
			}
			else
			{
				this.DeleteCategoryButton.Enabled = false;
			}
		}

		private void DisplayAlreadyExistsMessage(string Category)
		{
			MessageBox.Show("A \"" + Category + "\" category already exists.",
													"Questionnaire Setup",
													MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// The manager deletes its CurrentCategory, which the selection handler keeps in step with
		/// the selected item. The remembered index reselects whichever item now sits at the same
		/// position after the reload.
		/// </summary>
		private void DeleteCategoryButton_Click(object sender, System.EventArgs e)
		{
			if (this.ultraListView1.SelectedItems.Count > 0)
			{
				int idx = this.ultraListView1.Items.IndexOf(this.ultraListView1.SelectedItems.First);

				if(m_CategoryManager.DeleteCategory(m_CategoryManager.CurrentCategory, m_ec))
				{
					this.ultraListView1.Items.Clear();
        	LoadCategoriesIntoListbox(idx);
					m_retVal |= CategorySetupReturnValue.CategoryDeleted;
				}
        else
        {
					// When the delete is refused the list is left as it is and the same item is
					// reactivated.
					this.ultraListView1.ActiveItem = this.ultraListView1.Items[idx];
					this.ultraListView1.Focus();
        }

				SetDeleteButtonState();
			}
		}

		/// <summary>
		/// AddCategory makes the new category current, so its description supplies the new item's
		/// text, and the item is opened for editing straight away.
		/// </summary>
		private void NewCategoryButton_Click(object sender, System.EventArgs e)
		{
			if (m_CategoryManager.AddCategory())
			{
				UltraListViewItem item;

				item = this.ultraListView1.Items.Add(m_CategoryManager.CurrentCategory.Description, m_CategoryManager.CurrentCategory.Description);
				SetDeleteButtonState();

				if (this.ultraListView1.SelectedItems.Count > 0)
				{
					this.ultraListView1.SelectedItems.Clear();
				}

				this.ultraListView1.ActiveItem = item;
				this.ultraListView1.SelectedItems.Add(item);
				this.ultraListView1.Items[item.Index].BeginEdit();
				
				// Marks the item as provisional so that Escape removes the category instead of
				// keeping its default name.
				this.addingNewCategoryMode = true;
				m_retVal |= CategorySetupReturnValue.CategoryAdded;
			}
		}

		private void RenameCategoryButton_Click(object sender, System.EventArgs e)
		{
			if (this.ultraListView1.SelectedItems.Count > 0)
			{
				// The rename flag is set as soon as editing starts, whether or not a new name is
				// later accepted.
				this.ultraListView1.SelectedItems[0].BeginEdit();

				m_retVal |= CategorySetupReturnValue.CategoryRenamed;
			}
		}

		/// <summary>
		/// Validates the edited name before the list view commits it; setting e.Cancel keeps the
		/// editor open on the item.
		/// </summary>
		private void ultraListView1_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
		{
			// Escape on a brand-new category is left to the KeyDown handler, which deletes it.
			if (addingNewCategoryMode == true &&
					this.lastKey == Keys.Escape)
			{
				return;
			}

			string NewName = e.Editor.Value.ToString();
			NewName = NewName.Trim();

			if (NewName == "")
			{
				e.Cancel = true;
				MessageBox.Show("Please enter a valid Category Name.",
												"Questionnaire Setup",
												MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// This comparison and the rename use the untrimmed editor value; the trimmed copy
			// serves only the blank check.
			if (e.Editor.Value.ToString() != e.Item.Text)
			{
				if (e.Editor.Value.ToString().Length > 0)
				{
					if (!m_CategoryManager.FindCategoryDescription(e.Editor.Value.ToString()))
					{
						m_CategoryManager.RenameCategory(e.Editor.Value.ToString());

						// The old item is removed and a new one is added with the manager's
						// description, so the ascending sort places the renamed category.
						this.ultraListView1.Items.Remove(this.ultraListView1.SelectedItems.First);
						UltraListViewItem item;
						item = this.ultraListView1.Items.Add(m_CategoryManager.CurrentCategory.Description, m_CategoryManager.CurrentCategory.Description);
						
						this.ultraListView1.SelectedItems.Add(item);
						this.ultraListView1.ActiveItem = item;
						this.ultraListView1.Focus();
					}
					else
					{
						DisplayAlreadyExistsMessage(e.Editor.Value.ToString());
						e.Cancel = true;
						return;
					}
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}

			// Reached only when the name was accepted or left unchanged, which makes a new
			// category permanent.
			addingNewCategoryMode = false;
		}

		private void ultraListView1_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
		{
			if (this.ultraListView1.SelectedItems.Count > 0)
			{
				this.RenameCategoryButton.Enabled = true;
				this.DeleteCategoryButton.Enabled = true;
				// Keeps the manager's current category on the first selected item, the one that
				// the delete and rename buttons take, because the manager acts on it rather than on
				// the list item.
				if(m_CategoryManager.FindCategoryDescription(e.SelectedItems.First.Text))
				{
					m_CategoryManager.SetCurrentCategoryByDescription(e.SelectedItems.First.Text);
				}
			}
			else
			{
				this.RenameCategoryButton.Enabled = false;
				this.DeleteCategoryButton.Enabled = false;
			}
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CategorySetupDialog_Load(object sender, System.EventArgs e)
		{
			LoadCategoriesIntoListbox(0);
			SetDeleteButtonState();

			// Caps in-place edits at 30 characters through the main column's editor.
			DefaultEditorOwnerSettings tb = new DefaultEditorOwnerSettings();
			tb.MaxLength = 30;

			DefaultEditorOwner defaultOwner = new DefaultEditorOwner(tb);
			this.ultraListView1.MainColumn.Editor = new EditorWithText(defaultOwner);

			this.ultraListView1.Select();
		}

		private void CategorySetupForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			lastKey = e.KeyCode;

			// Escape during an edit undoes it by reloading from the manager; Escape when nothing
			// is being edited closes the dialog.
			if (e.KeyCode == Keys.Escape)
			{
				if (this.ultraListView1.Items.Count > 0)
				{
					if (this.ultraListView1.SelectedItems.First != null && this.ultraListView1.SelectedItems.First.IsInEditMode)
					{
						if (this.ultraListView1.SelectedItems.Count > 0)
						{
							int idx = this.ultraListView1.Items.IndexOf(this.ultraListView1.SelectedItems.First);

							if (addingNewCategoryMode)
							{
								// AddCategory already created the category, so cancelling the new
								// item means deleting it from the manager.
								if (this.m_CategoryManager.DeleteCategory(this.m_CategoryManager.CurrentCategory, this.m_ec))
								{
									this.ultraListView1.Items[idx].EndEdit(false);
									this.ultraListView1.Items.Clear();
									LoadCategoriesIntoListbox(idx);
									addingNewCategoryMode = false;
								}
								else
								{
									this.ultraListView1.ActiveItem = this.ultraListView1.Items[idx];
									this.ultraListView1.Focus();
								}

								SetDeleteButtonState();
							}
							else
							{
								// EndEdit(false) discards the typed text, and the reload then
								// restores the names held by the manager.
								this.ultraListView1.Items[idx].EndEdit(false);
								this.ultraListView1.Items.Clear();
								LoadCategoriesIntoListbox(idx);
							}
						}
					}
					else
					{
						Close();
					}
				}
				else
				{
					Close();
				}
			}
		}

		private void ultraListView1_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
		{
			// A double-click counts as a rename even when no name ends up changing.
			m_retVal |= CategorySetupReturnValue.CategoryRenamed;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySetupForm));
			this.NewCategoryButton = new Infragistics.Win.Misc.UltraButton();
			this.RenameCategoryButton = new Infragistics.Win.Misc.UltraButton();
			this.DeleteCategoryButton = new Infragistics.Win.Misc.UltraButton();
			this.CloseButton = new Infragistics.Win.Misc.UltraButton();
			this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
			this.SuspendLayout();
			// 
			// NewCategoryButton
			// 
			this.NewCategoryButton.Location = new System.Drawing.Point(242, 12);
			this.NewCategoryButton.Name = "NewCategoryButton";
			this.NewCategoryButton.Size = new System.Drawing.Size(115, 23);
			this.NewCategoryButton.TabIndex = 1;
			this.NewCategoryButton.Text = "&New Category";
			this.NewCategoryButton.Click += new System.EventHandler(this.NewCategoryButton_Click);
			// 
			// RenameCategoryButton
			// 
			this.RenameCategoryButton.Enabled = false;
			this.RenameCategoryButton.Location = new System.Drawing.Point(242, 41);
			this.RenameCategoryButton.Name = "RenameCategoryButton";
			this.RenameCategoryButton.Size = new System.Drawing.Size(115, 23);
			this.RenameCategoryButton.TabIndex = 2;
			this.RenameCategoryButton.Text = "&Rename Category";
			this.RenameCategoryButton.Click += new System.EventHandler(this.RenameCategoryButton_Click);
			// 
			// DeleteCategoryButton
			// 
			this.DeleteCategoryButton.Location = new System.Drawing.Point(242, 70);
			this.DeleteCategoryButton.Name = "DeleteCategoryButton";
			this.DeleteCategoryButton.Size = new System.Drawing.Size(115, 23);
			this.DeleteCategoryButton.TabIndex = 3;
			this.DeleteCategoryButton.Text = "&Delete Category";
			this.DeleteCategoryButton.Click += new System.EventHandler(this.DeleteCategoryButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.CloseButton.Location = new System.Drawing.Point(288, 186);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(69, 23);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// ultraListView1
			// 
			this.ultraListView1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ultraListView1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
			this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.ultraListView1.Location = new System.Drawing.Point(12, 12);
			this.ultraListView1.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
			this.ultraListView1.Name = "ultraListView1";
			this.ultraListView1.Size = new System.Drawing.Size(216, 197);
			this.ultraListView1.TabIndex = 6;
			this.ultraListView1.Text = "       ";
			this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ultraListView1.ViewSettingsDetails.FullRowSelect = true;
			this.ultraListView1.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.ultraListView1.ViewSettingsList.MultiColumn = false;
      this.ultraListView1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListView1_ItemSelectionChanged);
			this.ultraListView1.ItemExitingEditMode += new Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler(this.ultraListView1_ItemExitingEditMode);
      this.ultraListView1.ItemDoubleClick += new ItemDoubleClickEventHandler(ultraListView1_ItemDoubleClick);
      // 
      // CategorySetupForm
      // 
      this.AcceptButton = this.CloseButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(370, 221);
			this.ControlBox = false;
			this.Controls.Add(this.ultraListView1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.DeleteCategoryButton);
			this.Controls.Add(this.RenameCategoryButton);
			this.Controls.Add(this.NewCategoryButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategorySetupForm";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Category Setup";
			this.Load += new System.EventHandler(this.CategorySetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CategorySetupForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
