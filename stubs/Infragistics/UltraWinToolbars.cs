/*
 * Stand-in for Infragistics.Win.UltraWinToolbars (the Infragistics toolbars manager), used here
 * only for popup menus, shown as System.Windows.Forms context menus. The manager's Tools are the
 * root tools; a popup menu holds instance tools that only name a root tool by Key, whose caption,
 * Enabled and Checked state the menu shows (read when the menu opens). Every change of a state
 * button's Checked, by a click, by code or by its option set, raises ToolClick for that tool;
 * checking one state button unchecks the others of its option set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition
	{
		Left,
		Right,
		Top,
		Bottom
	}

	public enum StateButtonMenuDisplayStyle
	{
		Default,
		DisplayCheckmark
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; private set; }
	}

	public class OptionSet
	{
		public OptionSet(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}

	public class OptionSetsCollection
	{
		private readonly List<OptionSet> m_Sets = new List<OptionSet>();

		public void Add(OptionSet optionSet)
		{
			m_Sets.Add(optionSet);
		}
	}

	/// <summary>Properties a root tool shares with its instances in menus.</summary>
	public class SharedProps
	{
		public SharedProps()
		{
			Enabled = true;
		}

		public string Caption { get; set; }
		/// <summary>A disabled tool shows greyed and raises nothing.</summary>
		public bool Enabled { get; set; }
	}

	/// <summary>Properties of one instance of a tool in one menu.</summary>
	public class InstanceProps
	{
		/// <summary>Puts a separator above the item.</summary>
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		protected ToolBase(string key)
		{
			Key = key;
			SharedProps = new SharedProps();
			InstanceProps = new InstanceProps();
		}

		public string Key { get; private set; }
		public SharedProps SharedProps { get; private set; }
		public InstanceProps InstanceProps { get; private set; }

		/// <summary>The manager whose root tools hold this tool; null for a menu's instance tools.</summary>
		internal UltraToolbarsManager Manager;

		/// <summary>What a click on the tool in a menu does.</summary>
		internal virtual void PerformClick()
		{
			if (Manager != null) Manager.OnToolClick(this);
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key)
			: base(key)
		{
		}
	}

	public class StateButtonTool : ButtonTool
	{
		private bool m_Checked;

		public StateButtonTool(string key, string optionSetKey)
			: base(key)
		{
			OptionSetKey = optionSetKey;
		}

		public string OptionSetKey { get; set; }
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		/// <summary>A change unchecks the others of the option set (when checking) and then raises ToolClick.</summary>
		public bool Checked
		{
			get { return m_Checked; }
			set
			{
				if (m_Checked == value) return;
				m_Checked = value;
				if (Manager == null) return;
				if (value && !string.IsNullOrEmpty(OptionSetKey))
				{
					foreach (ToolBase t in Manager.Tools)
					{
						StateButtonTool other = t as StateButtonTool;
						if (other != null && other != this && other.OptionSetKey == OptionSetKey) other.Checked = false;
					}
				}
				Manager.OnToolClick(this);
			}
		}

		internal override void PerformClick()
		{
			Checked = !Checked;
		}
	}

	public class PopupMenuTool : ToolBase, IPopupItem
	{
		private ContextMenuStrip m_Menu;

		public PopupMenuTool(string key)
			: base(key)
		{
			Tools = new ToolsCollection(null);
		}

		/// <summary>The menu's items: instance tools naming root tools by Key.</summary>
		public ToolsCollection Tools { get; private set; }

		/// <summary>Builds the menu from the root tools' current state and shows it at <paramref name="location"/> of <paramref name="owner"/>.</summary>
		internal void ShowMenu(Control owner, Point location)
		{
			if (m_Menu == null) m_Menu = new ContextMenuStrip();
			m_Menu.Items.Clear();
			foreach (ToolBase instance in Tools)
			{
				ToolBase root = (Manager != null ? Manager.Tools[instance.Key] : null) ?? instance;
				if (instance.InstanceProps.IsFirstInGroup && m_Menu.Items.Count > 0)
					m_Menu.Items.Add(new ToolStripSeparator());
				ToolStripMenuItem item = new ToolStripMenuItem(root.SharedProps.Caption ?? root.Key);
				item.Enabled = root.SharedProps.Enabled;
				StateButtonTool state = root as StateButtonTool;
				item.Checked = state != null && state.Checked;
				item.Click += delegate { root.PerformClick(); };
				m_Menu.Items.Add(item);
			}
			m_Menu.Show(owner, location);
		}
	}

	public class ToolsCollection : IEnumerable<ToolBase>
	{
		private readonly UltraToolbarsManager m_Manager;
		private readonly List<ToolBase> m_Tools = new List<ToolBase>();

		internal ToolsCollection(UltraToolbarsManager manager)
		{
			m_Manager = manager;
		}

		/// <summary>The first tool with that key; null when there is none.</summary>
		public ToolBase this[string key]
		{
			get { return m_Tools.Find(t => t.Key == key); }
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase t in tools)
			{
				if (m_Manager != null) t.Manager = m_Manager;
				m_Tools.Add(t);
			}
		}

		public IEnumerator<ToolBase> GetEnumerator()
		{
			return m_Tools.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_Tools.GetEnumerator();
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		public UltraToolbarsManager(IContainer container)
		{
			if (container != null) container.Add(this);
			Tools = new ToolsCollection(this);
			OptionSets = new OptionSetsCollection();
		}

		/// <summary>The root tools.</summary>
		public ToolsCollection Tools { get; private set; }
		public OptionSetsCollection OptionSets { get; private set; }
		public int DesignerFlags { get; set; }
		public Control DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public int ShowFullMenusDelay { get; set; }

		public event ToolClickEventHandler ToolClick;

		internal void OnToolClick(ToolBase tool)
		{
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>The strip a form's toolbars dock in; no toolbar is used, so it stays empty.</summary>
	public class UltraToolbarsDockArea : Control
	{
		public DockedPosition DockedPosition { get; set; }
		public UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
