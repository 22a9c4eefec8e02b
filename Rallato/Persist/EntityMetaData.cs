/*
 * Column metadata of a record class, handed to grids: one column a stored property, keyed by the
 * property name, captioned by its DisplayName (else the name split into words) and hidden when
 * the property is [Browsable(false)].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Rallato.Persist
{
	public class EntityMetaData
	{
		public class Column
		{
			public string Key;
			public string Caption;
			public bool Visible;
		}

		public readonly List<Column> Columns;

		public EntityMetaData(Type recordType)
		{
			Columns = Entity.Fields(recordType).Select(p => new Column
			{
				Key = p.Name,
				Caption = Caption(p),
				Visible = p.GetCustomAttribute<BrowsableAttribute>() == null || p.GetCustomAttribute<BrowsableAttribute>().Browsable
			}).ToList();
		}

		private static string Caption(PropertyInfo p)
		{
			DisplayNameAttribute d = p.GetCustomAttribute<DisplayNameAttribute>();
			return d != null ? d.DisplayName : Regex.Replace(p.Name, "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
