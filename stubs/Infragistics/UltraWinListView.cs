/*
 * Stand-in for Infragistics.Win.UltraWinListView (the Infragistics list view), built on an
 * owner-drawn System.Windows.Forms ListBox. Items keep display order (sorted by text when the main
 * column sorts ascending). Every change of the selection, by the user or by SelectedItems.Add,
 * raises ItemSelectionChanging (Cancel keeps the old selection) and then ItemSelectionChanged;
 * Items.Clear and Items.Remove drop items from the selection without raising them. In-place
 * editing: BeginEdit opens a text box over the item; Enter or leaving it ends the edit through
 * ItemExitingEditMode (Cancel keeps it open, else the item takes the typed text); Escape and
 * EndEdit(false) end it without keeping the typed text and without that event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	public enum SelectionType
	{
		Default,
		None,
		Single,
		Extended
	}

	public enum Sorting
	{
		None,
		Ascending,
		Descending
	}

	public enum UltraListViewStyle
	{
		Details,
		List
	}

	public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
	public delegate void ItemSelectionChangingEventHandler(object sender, ItemSelectionChangingEventArgs e);
	public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);
	public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

	public class ItemSelectionChangedEventArgs : EventArgs
	{
		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
		{
			SelectedItems = selectedItems;
		}

		public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
	}

	public class ItemSelectionChangingEventArgs : CancelEventArgs
	{
	}

	public class ItemExitingEditModeEventArgs : CancelEventArgs
	{
		public ItemExitingEditModeEventArgs(UltraListViewItem item, EmbeddableEditorBase editor)
		{
			Item = item;
			Editor = editor;
		}

		public UltraListViewItem Item { get; private set; }
		public EmbeddableEditorBase Editor { get; private set; }
	}

	public class ItemDoubleClickEventArgs : EventArgs
	{
		public ItemDoubleClickEventArgs(UltraListViewItem item)
		{
			Item = item;
		}

		public UltraListViewItem Item { get; private set; }
	}

	public class UltraListViewItem
	{
		private Appearance m_Appearance;
		internal UltraListView Owner;

		/// <summary>
		/// This stub drops subItemValues and keeps the value only as its Text string, while the
		/// Infragistics item keeps the value itself and fills its sub-items from those values.
		/// </summary>
		public UltraListViewItem(object value, object[] subItemValues, Appearance appearance)
		{
			Text = value != null ? value.ToString() : "";
			m_Appearance = appearance;
		}

		public string Text { get; internal set; }
		public string Key { get; set; }
		public object Tag { get; set; }

		public Appearance Appearance
		{
			get { return m_Appearance ?? (m_Appearance = new Appearance()); }
			set { m_Appearance = value; if (Owner != null) Owner.Invalidate(true); }
		}

		internal bool HasAppearance
		{
			get { return m_Appearance != null; }
		}

		/// <summary>Position in the owner's Items; -1 when it is in none.</summary>
		public int Index
		{
			get { return Owner != null ? Owner.Items.IndexOf(this) : -1; }
		}

		public bool IsInEditMode
		{
			get { return Owner != null && Owner.EditItem == this; }
		}

		/// <summary>Opens the in-place editor on the item; false when the list does not allow editing.</summary>
		public bool BeginEdit()
		{
			return Owner != null && Owner.BeginEdit(this);
		}

		/// <summary>Ends the in-place edit; true keeps the typed text, false drops it (as the callers use it).</summary>
		public void EndEdit(bool applyChanges)
		{
			if (IsInEditMode) Owner.EndEdit(applyChanges);
		}

		/// <summary>Makes the item the active one without changing the selection.</summary>
		public void Activate()
		{
			if (Owner != null) Owner.ActiveItem = this;
		}

		public override string ToString()
		{
			return Text;
		}
	}

	public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView m_Owner;
		private readonly List<UltraListViewItem> m_Items = new List<UltraListViewItem>();

		internal UltraListViewItemsCollection(UltraListView owner)
		{
			m_Owner = owner;
		}

		public int Count
		{
			get { return m_Items.Count; }
		}

		public UltraListViewItem this[int index]
		{
			get { return m_Items[index]; }
		}

		public UltraListViewItem Add(string key, string text)
		{
			UltraListViewItem item = new UltraListViewItem(text, null, null);
			item.Key = key;
			Insert(item);
			return item;
		}

		public void AddRange(UltraListViewItem[] items)
		{
			foreach (UltraListViewItem item in items) Insert(item);
		}

		public int IndexOf(UltraListViewItem item)
		{
			return m_Items.IndexOf(item);
		}

		public void Remove(UltraListViewItem item)
		{
			int i = m_Items.IndexOf(item);
			if (i < 0) return;
			if (item.IsInEditMode) m_Owner.EndEdit(false);
			m_Items.RemoveAt(i);
			item.Owner = null;
			m_Owner.ItemRemoved(item, i);
		}

		public void Clear()
		{
			m_Owner.EndEdit(false);
			foreach (UltraListViewItem item in m_Items) item.Owner = null;
			m_Items.Clear();
			m_Owner.ItemsCleared();
		}

		/// <summary>Puts the item at its sorted place (or last) and shows it.</summary>
		internal void Insert(UltraListViewItem item)
		{
			int i = m_Items.Count;
			if (m_Owner.MainColumn.Sorting == Sorting.Ascending)
				i = m_Items.FindIndex(x => string.Compare(x.Text, item.Text, StringComparison.CurrentCultureIgnoreCase) > 0);
			else if (m_Owner.MainColumn.Sorting == Sorting.Descending)
				i = m_Items.FindIndex(x => string.Compare(x.Text, item.Text, StringComparison.CurrentCultureIgnoreCase) < 0);
			if (i < 0) i = m_Items.Count;
			m_Items.Insert(i, item);
			item.Owner = m_Owner;
			m_Owner.ItemInserted(item, i);
		}

		public IEnumerator<UltraListViewItem> GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView m_Owner;
		internal readonly List<UltraListViewItem> List = new List<UltraListViewItem>();

		internal UltraListViewSelectedItemsCollection(UltraListView owner)
		{
			m_Owner = owner;
		}

		public int Count
		{
			get { return List.Count; }
		}

		public UltraListViewItem this[int index]
		{
			get { return List[index]; }
		}

		/// <summary>First selected item, null when none is.</summary>
		public UltraListViewItem First
		{
			get { return List.Count > 0 ? List[0] : null; }
		}

		/// <summary>Last selected item, null when none is.</summary>
		public UltraListViewItem Last
		{
			get { return List.Count > 0 ? List[List.Count - 1] : null; }
		}

		/// <summary>Selects the item (replacing the selection in Single mode), raising the selection events.</summary>
		public void Add(UltraListViewItem item)
		{
			if (item == null || List.Contains(item) || item.Owner != m_Owner) return;
			List<UltraListViewItem> next = m_Owner.ItemSettings.SelectionType == SelectionType.Extended ? new List<UltraListViewItem>(List) : new List<UltraListViewItem>();
			next.Add(item);
			m_Owner.ChangeSelection(next);
		}

		public void Clear()
		{
			if (List.Count > 0) m_Owner.ChangeSelection(new List<UltraListViewItem>());
		}

		public IEnumerator<UltraListViewItem> GetEnumerator()
		{
			return List.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}

	public class UltraListViewMainColumn
	{
		public Sorting Sorting { get; set; }
		/// <summary>In-place editor of the items; its MaxLength caps the typed text.</summary>
		public EmbeddableEditorBase Editor { get; set; }
		public DefaultableBoolean AllowMoving { get; set; }
		public DefaultableBoolean AllowSizing { get; set; }
		public DefaultableBoolean AllowSorting { get; set; }
		public DefaultableBoolean ShowSortIndicators { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public string Text { get; set; }
	}

	public class UltraListViewItemSettings
	{
		private readonly UltraListView m_Owner;
		private SelectionType m_SelectionType = SelectionType.Single;

		internal UltraListViewItemSettings(UltraListView owner)
		{
			m_Owner = owner;
		}

		/// <summary>Only True allows in-place editing (BeginEdit, double-click).</summary>
		public DefaultableBoolean AllowEdit { get; set; }
		public bool HideSelection { get; set; }

		public SelectionType SelectionType
		{
			get { return m_SelectionType; }
			set { m_SelectionType = value; m_Owner.SelectionTypeChanged(); }
		}
	}

	/// <summary>
	/// This stub only stores these settings, because it draws each item as a single line of text
	/// with no column headers or sub-item columns, unlike the Infragistics Details view.
	/// </summary>
	public class UltraListViewDetailsSettings
	{
		public bool FullRowSelect { get; set; }
		public bool AllowColumnMoving { get; set; }
		public bool AllowColumnSizing { get; set; }
		public bool AllowColumnSorting { get; set; }
		public bool ColumnsShowSortIndicators { get; set; }
		public bool SubItemColumnsVisibleByDefault { get; set; }
	}

	public class UltraListViewListSettings
	{
		private readonly UltraListView m_Owner;
		private Size m_ImageSize;

		internal UltraListViewListSettings(UltraListView owner)
		{
			m_Owner = owner;
		}

		/// <summary>Size the item icons are drawn at in List view; also sets the row height.</summary>
		public Size ImageSize
		{
			get { return m_ImageSize; }
			set { m_ImageSize = value; m_Owner.RowHeightChanged(); }
		}

		public bool MultiColumn { get; set; }
	}

	public class UltraListView : Control, ISupportInitialize
	{
		private readonly ItemListBox m_List;
		private readonly EditBox m_EditBox;
		private UltraListViewItem m_ActiveItem;
		private UltraListViewStyle m_View;
		private Appearance m_Appearance;
		private bool m_Syncing;
		private bool m_Ending;
		internal UltraListViewItem EditItem;

		public UltraListView()
		{
			Items = new UltraListViewItemsCollection(this);
			SelectedItems = new UltraListViewSelectedItemsCollection(this);
			MainColumn = new UltraListViewMainColumn();
			ItemSettings = new UltraListViewItemSettings(this);
			ViewSettingsDetails = new UltraListViewDetailsSettings();
			ViewSettingsList = new UltraListViewListSettings(this);

			m_List = new ItemListBox();
			m_List.Dock = DockStyle.Fill;
			m_List.IntegralHeight = false;
			m_List.DrawMode = DrawMode.OwnerDrawFixed;
			m_List.SelectedIndexChanged += List_SelectedIndexChanged;
			m_List.MouseDown += List_MouseDown;
			m_List.MouseDoubleClick += List_MouseDoubleClick;
			m_List.DrawItem += List_DrawItem;
			m_EditBox = new EditBox(this);
			m_EditBox.Visible = false;
			Controls.Add(m_EditBox);
			Controls.Add(m_List);
			RowHeightChanged();
		}

		public UltraListViewItemsCollection Items { get; private set; }
		public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
		public UltraListViewMainColumn MainColumn { get; private set; }
		public UltraListViewItemSettings ItemSettings { get; private set; }
		public UltraListViewDetailsSettings ViewSettingsDetails { get; private set; }
		public UltraListViewListSettings ViewSettingsList { get; private set; }

		public event ItemSelectionChangedEventHandler ItemSelectionChanged;
		public event ItemSelectionChangingEventHandler ItemSelectionChanging;
		public event ItemExitingEditModeEventHandler ItemExitingEditMode;
		public event ItemDoubleClickEventHandler ItemDoubleClick;

		/// <summary>The focused item (drawn with a focus frame), independent of the selection.</summary>
		public UltraListViewItem ActiveItem
		{
			get { return m_ActiveItem; }
			set
			{
				m_ActiveItem = value != null && value.Owner == this ? value : null;
				if (m_ActiveItem != null)
				{
					int i = m_ActiveItem.Index;
					if (i < m_List.TopIndex || i >= m_List.TopIndex + Math.Max(1, m_List.ClientSize.Height / m_List.ItemHeight))
						m_List.TopIndex = i;
				}
				m_List.Invalidate();
			}
		}

		/// <summary>List shows the item icons at ViewSettingsList.ImageSize; Details shows text only.</summary>
		public UltraListViewStyle View
		{
			get { return m_View; }
			set { m_View = value; RowHeightChanged(); }
		}

		/// <summary>Only BackColor is applied.</summary>
		public Appearance Appearance
		{
			get { return m_Appearance; }
			set
			{
				m_Appearance = value;
				if (value != null && !value.BackColor.IsEmpty) m_List.BackColor = value.BackColor;
			}
		}

		public void BeginUpdate()
		{
			m_List.BeginUpdate();
		}

		public void EndUpdate(bool invalidate)
		{
			m_List.EndUpdate();
			if (invalidate) m_List.Invalidate();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (EditItem != null) m_EditBox.Focus();
			else m_List.Focus();
		}

		internal void ItemInserted(UltraListViewItem item, int index)
		{
			m_Syncing = true;
			m_List.Items.Insert(index, item);
			m_Syncing = false;
			SyncListSelection();
		}

		internal void ItemRemoved(UltraListViewItem item, int index)
		{
			SelectedItems.List.Remove(item);
			if (m_ActiveItem == item) m_ActiveItem = null;
			m_Syncing = true;
			m_List.Items.RemoveAt(index);
			m_Syncing = false;
			SyncListSelection();
		}

		internal void ItemsCleared()
		{
			SelectedItems.List.Clear();
			m_ActiveItem = null;
			m_Syncing = true;
			m_List.Items.Clear();
			m_Syncing = false;
		}

		/// <summary>Raises Changing; unless cancelled makes <paramref name="next"/> the selection and raises Changed.</summary>
		internal void ChangeSelection(List<UltraListViewItem> next)
		{
			ItemSelectionChangingEventArgs changing = new ItemSelectionChangingEventArgs();
			if (ItemSelectionChanging != null) ItemSelectionChanging(this, changing);
			if (changing.Cancel)
			{
				SyncListSelection();
				return;
			}
			SelectedItems.List.Clear();
			SelectedItems.List.AddRange(next.Where(i => i.Owner == this));
			SyncListSelection();
			if (ItemSelectionChanged != null) ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(SelectedItems));
		}

		internal void SelectionTypeChanged()
		{
			m_List.SelectionMode = ItemSettings.SelectionType == SelectionType.Extended ? SelectionMode.MultiExtended
				: ItemSettings.SelectionType == SelectionType.None ? SelectionMode.None : SelectionMode.One;
		}

		internal void RowHeightChanged()
		{
			int h = Font.Height + 4;
			if (m_View == UltraListViewStyle.List) h = Math.Max(h, ViewSettingsList.ImageSize.Height + 2);
			m_List.ItemHeight = Math.Min(255, h);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			RowHeightChanged();
		}

		private void SyncListSelection()
		{
			m_Syncing = true;
			try
			{
				if (m_List.SelectionMode == SelectionMode.None) return;
				for (int i = 0; i < m_List.Items.Count; i++)
				{
					bool sel = SelectedItems.List.Contains(Items[i]);
					if (m_List.GetSelected(i) != sel) m_List.SetSelected(i, sel);
				}
			}
			finally
			{
				m_Syncing = false;
			}
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Syncing) return;
			List<UltraListViewItem> next = m_List.SelectedIndices.Cast<int>().Select(i => Items[i]).ToList();
			if (next.SequenceEqual(SelectedItems.List)) return;
			// keep the earlier selection order, newly selected items go last
			next = SelectedItems.List.Where(next.Contains).Concat(next.Where(i => !SelectedItems.List.Contains(i))).ToList();
			ChangeSelection(next);
			if (SelectedItems.List.SequenceEqual(next) && next.Count > 0 && m_List.SelectedIndex >= 0)
				m_ActiveItem = Items[m_List.SelectedIndex];
			m_List.Invalidate();
		}

		private void List_MouseDown(object sender, MouseEventArgs e)
		{
			int i = m_List.IndexFromPoint(e.Location);
			if (i >= 0 && i < Items.Count) m_ActiveItem = Items[i];
		}

		private void List_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int i = m_List.IndexFromPoint(e.Location);
			if (i < 0 || i >= Items.Count) return;
			UltraListViewItem item = Items[i];
			if (ItemDoubleClick != null) ItemDoubleClick(this, new ItemDoubleClickEventArgs(item));
			item.BeginEdit();
		}

		private void List_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= Items.Count) return;
			UltraListViewItem item = Items[e.Index];
			bool selected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : new SolidBrush(m_List.BackColor), e.Bounds);
			Rectangle textBounds = e.Bounds;
			Appearance app = item.HasAppearance ? item.Appearance : null;
			Size imageSize = ViewSettingsList.ImageSize;
			if (m_View == UltraListViewStyle.List && imageSize.Width > 0)
			{
				Image img = app != null ? app.Image as Image : null;
				if (img != null)
					e.Graphics.DrawImage(img, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
				textBounds.X += imageSize.Width + 4;
				textBounds.Width -= imageSize.Width + 4;
			}
			Color fore = selected ? SystemColors.HighlightText : app != null && !app.ForeColor.IsEmpty ? app.ForeColor : m_List.ForeColor;
			Font font = app != null ? app.GetFont(m_List.Font) : m_List.Font;
			TextRenderer.DrawText(e.Graphics, item.Text, font, textBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			if (font != m_List.Font) font.Dispose();
			if (item == m_ActiveItem && m_List.Focused)
				ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
		}

		internal bool BeginEdit(UltraListViewItem item)
		{
			if (ItemSettings.AllowEdit != DefaultableBoolean.True) return false;
			if (EditItem != null) EndEdit(true);
			if (EditItem != null || item.Owner != this) return false;
			ActiveItem = item;
			EditItem = item;
			Rectangle r = m_List.GetItemRectangle(item.Index);
			m_EditBox.MaxLength = MainColumn.Editor != null && MainColumn.Editor.MaxLength > 0 ? MainColumn.Editor.MaxLength : 32767;
			m_EditBox.Text = item.Text;
			m_EditBox.Bounds = new Rectangle(m_List.Left + r.X, m_List.Top + r.Y, r.Width, Math.Max(r.Height, m_EditBox.PreferredHeight));
			m_EditBox.Visible = true;
			m_EditBox.BringToFront();
			m_EditBox.SelectAll();
			m_EditBox.Focus();
			return true;
		}

		/// <summary>Ends the edit; with <paramref name="apply"/> through ItemExitingEditMode, which may cancel.</summary>
		internal void EndEdit(bool apply)
		{
			if (EditItem == null || m_Ending) return;
			UltraListViewItem item = EditItem;
			if (apply)
			{
				EmbeddableEditorBase editor = MainColumn.Editor ?? new EditorWithText(null);
				editor.Value = m_EditBox.Text;
				ItemExitingEditModeEventArgs args = new ItemExitingEditModeEventArgs(item, editor);
				m_Ending = true;
				try
				{
					if (ItemExitingEditMode != null) ItemExitingEditMode(this, args);
				}
				finally
				{
					m_Ending = false;
				}
				if (EditItem != item) return;
				if (args.Cancel)
				{
					m_EditBox.Focus();
					return;
				}
				item.Text = (string)editor.Value;
			}
			EditItem = null;
			m_EditBox.Visible = false;
			if (apply && item.Owner == this)
			{
				// the new text may move the item to another sorted place
				bool wasSelected = SelectedItems.List.Contains(item);
				Items.Remove(item);
				Items.Insert(item);
				if (wasSelected) SelectedItems.List.Add(item);
				SyncListSelection();
				ActiveItem = item;
			}
			m_List.Focus();
		}

		/// <summary>Repaints on focus changes, which show or hide the active item's focus frame.</summary>
		private class ItemListBox : ListBox
		{
			protected override void OnGotFocus(EventArgs e)
			{
				base.OnGotFocus(e);
				Invalidate();
			}

			protected override void OnLostFocus(EventArgs e)
			{
				base.OnLostFocus(e);
				Invalidate();
			}
		}

		/// <summary>The in-place editor: Enter keeps, Escape drops the typed text, leaving keeps it.</summary>
		private class EditBox : TextBox
		{
			private readonly UltraListView m_Owner;

			public EditBox(UltraListView owner)
			{
				m_Owner = owner;
			}

			protected override bool IsInputKey(Keys keyData)
			{
				return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				base.OnKeyDown(e);
				if (e.KeyCode == Keys.Enter) { e.Handled = e.SuppressKeyPress = true; m_Owner.EndEdit(true); }
				else if (e.KeyCode == Keys.Escape) { e.Handled = e.SuppressKeyPress = true; m_Owner.EndEdit(false); }
			}

			protected override void OnLeave(EventArgs e)
			{
				base.OnLeave(e);
				if (Visible) m_Owner.EndEdit(true);
			}
		}
	}
}
