/*
 * Base of every record class: one row of one table of the practice database. A record holds its
 * fields as public read/write properties; Entity stores them through the c-tree engine (one table
 * a record class), writes the key the engine hands out back into the record on Save, and takes
 * the cross-workstation edit lock of BeginEdit/CancelEdit. Static queries of the record classes
 * go through Select.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CTree;
using Rallato.Shared.Nondb;

namespace Rallato.Persist
{
	public abstract class Entity
	{
		private Dictionary<string, string> m_storedRow;
		private bool m_locked;

		/// <summary>Name of the key property, handed out by the store on Save; null for a table without a key.</summary>
		protected virtual string KeyName { get { return null; } }

		/// <summary>Inserts the record as a new row and writes the new key back into it.</summary>
		public bool Save()
		{
			Dictionary<string, string> row = ToRow();
			long key = Table(GetType()).Insert(row, KeyName);
			if (KeyName != null)
			{
				PropertyInfo p = GetType().GetProperty(KeyName);
				p.SetValue(this, Convert.ChangeType(key, p.PropertyType, CultureInfo.InvariantCulture), null);
			}
			m_storedRow = ToRow();
			return true;
		}

		/// <summary>Writes the record over its stored row; false when that row is gone.</summary>
		public bool Update()
		{
			if (m_storedRow == null && KeyName == null) return false;
			Dictionary<string, string> row = ToRow();
			if (!Table(GetType()).Update(Match(row), row)) return false;
			m_storedRow = row;
			return true;
		}

		/// <summary>Deletes the stored row of the record.</summary>
		public bool Delete()
		{
			if (m_storedRow == null && KeyName == null) return false;
			bool done = Table(GetType()).Delete(Match(ToRow()));
			m_storedRow = null;
			return done;
		}

		/// <summary>Takes the edit lock of the row; false while another workstation holds it.</summary>
		public bool BeginEdit()
		{
			if (!m_locked)
				m_locked = CTreeTable.TryLock(RegFuncs.GetDatabasePath(), LockName());
			return m_locked;
		}

		/// <summary>Releases the edit lock; what was saved meanwhile stays saved.</summary>
		public void CancelEdit()
		{
			if (!m_locked) return;
			CTreeTable.Unlock(RegFuncs.GetDatabasePath(), LockName());
			m_locked = false;
		}

		/// <summary>The record's columns: key = property name, caption and visibility from its attributes.</summary>
		public EntityMetaData MetaData
		{
			get { return new EntityMetaData(GetType()); }
		}

		/// <summary>The rows of table T that <paramref name="match"/> accepts (all for null), in file order or sorted by <paramref name="order"/>.</summary>
		protected static EntityCollection Select<T>(Func<T, bool> match, Comparison<T> order = null) where T : Entity, new()
		{
			List<T> rows = new List<T>();
			foreach (Dictionary<string, string> row in Table(typeof(T)).ReadRows())
			{
				T e = new T();
				e.FromRow(row);
				if (match == null || match(e)) rows.Add(e);
			}
			if (order != null)
			{
				// stable, so equal rows keep file order
				rows = rows.Select((r, i) => new { r, i }).OrderBy(x => x.r, Comparer<T>.Create(order)).ThenBy(x => x.i).Select(x => x.r).ToList();
			}
			EntityCollection ec = new EntityCollection();
			foreach (T e in rows) ec.Add(e);
			return ec;
		}

		/// <summary>Fills this record from the row whose key is <paramref name="key"/>; false when there is none.</summary>
		protected bool LoadByKey(long key)
		{
			string k = key.ToString(CultureInfo.InvariantCulture);
			Dictionary<string, string> row = Table(GetType()).ReadRows().FirstOrDefault(r => { string v; return r.TryGetValue(KeyName, out v) && v == k; });
			if (row == null) return false;
			FromRow(row);
			return true;
		}

		private Dictionary<string, string> Match(Dictionary<string, string> row)
		{
			if (KeyName != null) return new Dictionary<string, string> { { KeyName, row[KeyName] } };
			return m_storedRow;
		}

		private string LockName()
		{
			string id = KeyName != null ? ToRow()[KeyName] : string.Join("_", ToRow().Values);
			return GetType().Name + "_" + id;
		}

		private static CTreeTable Table(Type t)
		{
			return new CTreeTable(RegFuncs.GetDatabasePath(), t.Name);
		}

		internal static IEnumerable<PropertyInfo> Fields(Type t)
		{
			return t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(Entity) && IsStorable(p.PropertyType));
		}

		private static bool IsStorable(Type t)
		{
			if (t.IsArray) t = t.GetElementType();
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(TimeSpan);
		}

		private Dictionary<string, string> ToRow()
		{
			Dictionary<string, string> row = new Dictionary<string, string>();
			foreach (PropertyInfo p in Fields(GetType()))
				row[p.Name] = Format(p.GetValue(this, null));
			return row;
		}

		private void FromRow(Dictionary<string, string> row)
		{
			foreach (PropertyInfo p in Fields(GetType()))
			{
				string v;
				if (row.TryGetValue(p.Name, out v))
					p.SetValue(this, Parse(v, p.PropertyType), null);
				else if (p.PropertyType == typeof(string))
					p.SetValue(this, "", null);	// the engine has no null text field: an unset one reads as empty text
			}
			m_storedRow = ToRow();
		}

		private static string Format(object v)
		{
			if (v == null) return null;
			if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			if (v is Array) return string.Join(" ", ((Array)v).Cast<object>().Select(Format));
			if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
			return v.ToString();
		}

		private static object Parse(string v, Type t)
		{
			if (t.IsArray)
			{
				string[] parts = v.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				Array a = Array.CreateInstance(t.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++) a.SetValue(Parse(parts[i], t.GetElementType()), i);
				return a;
			}
			if (t == typeof(string)) return v;
			if (t.IsEnum) return Enum.Parse(t, v, true);
			if (t == typeof(DateTime)) return DateTime.Parse(v, CultureInfo.InvariantCulture);
			if (t == typeof(TimeSpan)) return TimeSpan.Parse(v, CultureInfo.InvariantCulture);
			if (t == typeof(bool)) return v == "1" || (v != "0" && bool.Parse(v));
			if (t == typeof(char)) return v.Length > 0 ? v[0] : '\0';
			return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}
	}
}
