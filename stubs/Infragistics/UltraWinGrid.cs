/*
 * Stand-in for Infragistics.Win.UltraWinGrid (the Infragistics grid), built on the
 * System.Windows.Forms DataGridView. Rows are the grid's rows in display order; a row's ListObject
 * is the record it shows (its DataBoundItem, or its Tag when the rows were filled by hand). An
 * index out of range gives no row (null). A double-click on a data row raises DoubleClickRow.
 */
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public enum TabNavigation
	{
		NextCell,
		NextControl
	}

	public enum RowSizing
	{
		Default,
		Fixed,
		Free
	}

	public enum AllowAddNew
	{
		Default,
		No,
		Yes
	}

	public enum CellClickAction
	{
		Default,
		Edit,
		RowSelect,
		CellSelect
	}

	public enum SelectType
	{
		Default,
		None,
		Single,
		Extended
	}

	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

	public class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row)
		{
			Row = row;
		}

		public UltraGridRow Row { get; private set; }
	}

	public class UltraGridRow
	{
		private readonly DataGridViewRow m_Row;

		internal UltraGridRow(DataGridViewRow row)
		{
			m_Row = row;
		}

		public int Index
		{
			get { return m_Row.Index; }
		}

		/// <summary>The record the row shows.</summary>
		public object ListObject
		{
			get { return m_Row.DataBoundItem ?? m_Row.Tag; }
		}
	}

	public class UltraGridColumn
	{
		public UltraGridColumn(string key, bool isVisibleInLayout)
		{
			Key = key;
			IsVisibleInLayout = isVisibleInLayout;
		}

		public string Key { get; private set; }
		public bool IsVisibleInLayout { get; private set; }
	}

	public class RowsCollection
	{
		private readonly DataGridView m_Grid;

		internal RowsCollection(DataGridView grid)
		{
			m_Grid = grid;
		}

		public int Count
		{
			get { return m_Grid.Rows.Count - (m_Grid.AllowUserToAddRows ? 1 : 0); }
		}

		/// <summary>The row at that display position; null when there is none.</summary>
		public UltraGridRow this[int index]
		{
			get { return index >= 0 && index < Count ? new UltraGridRow(m_Grid.Rows[index]) : null; }
		}
	}

	public class UltraGridOverride
	{
		private readonly DataGridView m_Grid;

		internal UltraGridOverride(DataGridView grid)
		{
			m_Grid = grid;
		}

		/// <summary>Free lets the user size rows.</summary>
		public RowSizing RowSizing
		{
			get { return m_Grid.AllowUserToResizeRows ? RowSizing.Free : RowSizing.Fixed; }
			set { m_Grid.AllowUserToResizeRows = value == RowSizing.Free; }
		}
	}

	public class UltraGridLayout
	{
		private readonly DataGridView m_Grid;

		internal UltraGridLayout(DataGridView grid)
		{
			m_Grid = grid;
			Override = new UltraGridOverride(grid);
		}

		public UltraGridOverride Override { get; private set; }

		/// <summary>NextControl makes Tab leave the grid.</summary>
		public TabNavigation TabNavigation
		{
			get { return m_Grid.StandardTab ? TabNavigation.NextControl : TabNavigation.NextCell; }
			set { m_Grid.StandardTab = value == TabNavigation.NextControl; }
		}
	}

	public class UltraGrid : DataGridView
	{
		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
		}

		public UltraGridLayout DisplayLayout { get; private set; }

		/// <summary>The data rows in display order.</summary>
		public new RowsCollection Rows
		{
			get { return new RowsCollection(this); }
		}

		public event DoubleClickRowEventHandler DoubleClickRow;

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex >= 0 && e.RowIndex < Rows.Count && DoubleClickRow != null)
				DoubleClickRow(this, new DoubleClickRowEventArgs(Rows[e.RowIndex]));
		}
	}
}
