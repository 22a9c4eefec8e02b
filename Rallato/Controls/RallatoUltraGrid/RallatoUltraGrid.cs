/*
 * A read-only grid of records: a UserControl hosting an UltraGrid, with one column per column of
 * ColumnMetaData (key = property name, header = caption, shown when visible) and one row per
 * record of DataSource, each row's ListObject being its record; cells are never edited. Sorting (by SortByColumns or by a
 * header click) outlives a new DataSource. Setting ActiveRow makes the row active and selected;
 * SelectedItem is the selected row's record. Mouse and double-click events of the inner grid are
 * raised as this control's own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Rallato.Persist;

namespace Rallato.Controls.RallatoUltraGrid
{
	public class RallatoUltraGrid : UserControl
	{
		private readonly Infragistics.Win.UltraWinGrid.UltraGrid m_Grid;
		private object m_DataSource;
		private EntityMetaData m_MetaData;
		private Infragistics.Win.UltraWinGrid.CellClickAction m_CellClickAction;
		private Infragistics.Win.UltraWinGrid.SelectType m_SelectType;
		private readonly List<string> m_SortKeys = new List<string>();
		private bool m_SortDescending;

		public RallatoUltraGrid()
		{
			m_Grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.AutoGenerateColumns = false;
			m_Grid.AllowUserToAddRows = false;
			m_Grid.AllowUserToDeleteRows = false;
			m_Grid.ReadOnly = true;
			m_Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_Grid.MultiSelect = false;
			m_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			m_Grid.BackgroundColor = SystemColors.Window;
			m_Grid.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
			m_Grid.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
			m_Grid.DoubleClickRow += delegate (object s, DoubleClickRowEventArgs e) { if (RowDoubleClick != null) RowDoubleClick(this, e); };
			m_Grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
			Controls.Add(m_Grid);
		}

		/// <summary>Raised when the user double-clicks a data row.</summary>
		public event DoubleClickRowEventHandler RowDoubleClick;

		public Infragistics.Win.UltraWinGrid.UltraGrid UltraGrid
		{
			get { return m_Grid; }
		}

		public UltraGridLayout DisplayLayout
		{
			get { return m_Grid.DisplayLayout; }
		}

		/// <summary>The list of records shown (an EntityCollection or any IList).</summary>
		public object DataSource
		{
			get { return m_DataSource; }
			set { m_DataSource = value; Fill(); }
		}

		/// <summary>The columns: one per column of the metadata; null until set.</summary>
		public EntityMetaData ColumnMetaData
		{
			get { return m_MetaData; }
			set { m_MetaData = value; Fill(); }
		}

		/// <summary>The column keyed <paramref name="key"/> (a property name); null when there is none.</summary>
		public UltraGridColumn GetColumnByKeyName(string key)
		{
			if (m_MetaData == null) return null;
			EntityMetaData.Column c = m_MetaData.Columns.FirstOrDefault(x => x.Key == key);
			return c != null ? new UltraGridColumn(c.Key, c.Visible) : null;
		}

		/// <summary>
		/// Sorts the rows ascending by the named columns (captions or keys); <paramref name="addToSort"/>
		/// false replaces the current sort, true adds the columns after the columns already sorted by.
		/// </summary>
		public void SortByColumns(string[] columns, bool addToSort)
		{
			if (!addToSort) m_SortKeys.Clear();
			m_SortDescending = false;
			foreach (string name in columns)
			{
				EntityMetaData.Column c = m_MetaData == null ? null : m_MetaData.Columns.FirstOrDefault(x => x.Caption == name || x.Key == name);
				if (c != null && !m_SortKeys.Contains(c.Key)) m_SortKeys.Add(c.Key);
			}
			Fill();
		}

		/// <summary>Makes the first row active and selected, when there is one.</summary>
		public void SelectFirstRow()
		{
			ActiveRow = m_Grid.Rows[0];
		}

		/// <summary>The selected row's record; null when no row is selected. Setting it selects the row showing that record.</summary>
		public object SelectedItem
		{
			get
			{
				object[] items = SelectedItems;
				return items.Length > 0 ? items[0] : null;
			}
			set
			{
				SelectedItems = value != null ? new[] { value } : new object[0];
			}
		}

		/// <summary>The records of the selected rows, in display order.</summary>
		public object[] SelectedItems
		{
			get
			{
				return m_Grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.Tag).ToArray();
			}
			set
			{
				m_Grid.ClearSelection();
				foreach (DataGridViewRow r in ((DataGridView)m_Grid).Rows)
					if (value.Contains(r.Tag)) r.Selected = true;
			}
		}

		/// <summary>The row with the focus; null when none. Setting a row makes it active and selected; null clears both.</summary>
		public UltraGridRow ActiveRow
		{
			get
			{
				DataGridViewRow r = m_Grid.CurrentRow;
				return r != null ? m_Grid.Rows[r.Index] : null;
			}
			set
			{
				if (value == null)
				{
					m_Grid.CurrentCell = null;
					m_Grid.ClearSelection();
					return;
				}
				DataGridViewRow row = ((DataGridView)m_Grid).Rows[value.Index];
				DataGridViewCell cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
				if (cell != null) m_Grid.CurrentCell = cell;
				if (m_SelectType != Infragistics.Win.UltraWinGrid.SelectType.Extended) m_Grid.ClearSelection();
				row.Selected = true;
			}
		}

		/// <summary>The rows show their records' text and are filled from DataSource only: the user adds, deletes and edits none, whatever these say.</summary>
		public bool AllowDelete { get; set; }
		public bool AllowUpdate { get; set; }
		public bool NonEditable { get; set; }
		public Infragistics.Win.UltraWinGrid.AllowAddNew AllowNew { get; set; }

		/// <summary>RowSelect: a click selects the whole row.</summary>
		public Infragistics.Win.UltraWinGrid.CellClickAction CellClickAction
		{
			get { return m_CellClickAction; }
			set
			{
				m_CellClickAction = value;
				m_Grid.SelectionMode = value == Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
			}
		}

		/// <summary>Single: one row at a time can be selected.</summary>
		public Infragistics.Win.UltraWinGrid.SelectType SelectType
		{
			get { return m_SelectType; }
			set { m_SelectType = value; m_Grid.MultiSelect = value == Infragistics.Win.UltraWinGrid.SelectType.Extended; }
		}

		public bool ShowRowSelector
		{
			get { return m_Grid.RowHeadersVisible; }
			set { m_Grid.RowHeadersVisible = value; }
		}

		/// <summary>Word: cell text that does not fit wraps at word ends.</summary>
		public Infragistics.Win.TextTrimming TextTrimming
		{
			get { return m_Grid.DefaultCellStyle.WrapMode == DataGridViewTriState.True ? Infragistics.Win.TextTrimming.Word : Infragistics.Win.TextTrimming.None; }
			set { m_Grid.DefaultCellStyle.WrapMode = value == Infragistics.Win.TextTrimming.Word ? DataGridViewTriState.True : DataGridViewTriState.NotSet; }
		}

		/// <summary>Rebuilds the columns and rows from the metadata and the data source, sorted.</summary>
		private void Fill()
		{
			DataGridView grid = m_Grid;
			grid.Rows.Clear();
			grid.Columns.Clear();
			if (m_MetaData == null) return;
			foreach (EntityMetaData.Column c in m_MetaData.Columns)
			{
				DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
				col.Name = c.Key;
				col.HeaderText = c.Caption;
				col.Visible = c.Visible;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				grid.Columns.Add(col);
			}
			IList list = m_DataSource as IList;
			if (list == null) return;
			List<object> records = list.Cast<object>().ToList();
			if (m_SortKeys.Count > 0)
			{
				IOrderedEnumerable<object> sorted = null;
				foreach (string key in m_SortKeys)
				{
					string k = key;
					Func<object, object> value = r => Value(r, k);
					if (sorted == null)
						sorted = m_SortDescending ? records.OrderByDescending(value, Comparer<object>.Default) : records.OrderBy(value, Comparer<object>.Default);
					else
						sorted = m_SortDescending ? sorted.ThenByDescending(value, Comparer<object>.Default) : sorted.ThenBy(value, Comparer<object>.Default);
				}
				records = sorted.ToList();
				DataGridViewColumn first = grid.Columns[m_SortKeys[0]];
				first.HeaderCell.SortGlyphDirection = m_SortDescending ? SortOrder.Descending : SortOrder.Ascending;
			}
			foreach (object record in records)
			{
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(grid, m_MetaData.Columns.Select(c => (object)Display(Value(record, c.Key))).ToArray());
				row.Tag = record;
				grid.Rows.Add(row);
			}
			grid.ClearSelection();
		}

		private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
			string key = ((DataGridView)m_Grid).Columns[e.ColumnIndex].Name;
			bool descending = m_SortKeys.Count > 0 && m_SortKeys[0] == key && !m_SortDescending;
			object selected = SelectedItem;
			m_SortKeys.Clear();
			m_SortKeys.Add(key);
			m_SortDescending = descending;
			Fill();
			if (selected != null) SelectedItem = selected;
		}

		private static object Value(object record, string key)
		{
			PropertyInfo p = record.GetType().GetProperty(key);
			return p != null ? p.GetValue(record, null) : null;
		}

		private static string Display(object v)
		{
			if (v is DateTime) return ((DateTime)v).ToString("d", CultureInfo.CurrentCulture);
			return v != null ? v.ToString() : "";
		}
	}
}
