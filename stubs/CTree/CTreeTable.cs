/*
 * Stand-in for the c-tree database engine: a small working replacement that keeps each table in
 * one XML file of the data folder, named after the table (QFormRecord.xml). The root <Rows> holds
 * one <Row> a record and one attribute a field; values are invariant-culture text, a missing
 * attribute is the field's default. Keys are handed out here, every read reads the file, so the
 * writes of another process are seen, and a write takes a lock file on the table first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace CTree
{
	public class CTreeTable
	{
		private readonly string m_folder;
		private readonly string m_path;

		public CTreeTable(string folder, string tableName)
		{
			m_folder = folder;
			m_path = Path.Combine(folder, tableName + ".xml");
		}

		/// <summary>Every row of the table, in file order; an absent file is an empty table.</summary>
		public List<Dictionary<string, string>> ReadRows()
		{
			return ReadDoc().Root.Elements("Row").Select(ToRow).ToList();
		}

		/// <summary>Appends the row. With a key field, the store hands out the next key, sets it in the row and returns it.</summary>
		public long Insert(Dictionary<string, string> row, string keyField)
		{
			return Write(doc =>
			{
				long key = 0;
				if (keyField != null)
				{
					key = Math.Max(ReadLong(doc.Root, "NextKey"),
						doc.Root.Elements("Row").Select(r => ReadLong(r, keyField)).DefaultIfEmpty(0).Max() + 1);
					row[keyField] = key.ToString(System.Globalization.CultureInfo.InvariantCulture);
					doc.Root.SetAttributeValue("NextKey", key + 1);
				}
				doc.Root.Add(ToElement(row));
				return key;
			});
		}

		/// <summary>Replaces the first row whose fields equal those of <paramref name="original"/>; false when none does.</summary>
		public bool Update(Dictionary<string, string> original, Dictionary<string, string> row)
		{
			return Write(doc =>
			{
				XElement e = Find(doc, original);
				if (e == null) return false;
				e.ReplaceWith(ToElement(row));
				return true;
			});
		}

		/// <summary>Removes the first row whose fields equal those of <paramref name="original"/>; false when none does.</summary>
		public bool Delete(Dictionary<string, string> original)
		{
			return Write(doc =>
			{
				XElement e = Find(doc, original);
				if (e == null) return false;
				e.Remove();
				return true;
			});
		}

		/// <summary>
		/// Takes the named cross-process lock: a lock file created only when none exists. A lock left by a
		/// process that has ended is taken over.
		/// </summary>
		public static bool TryLock(string folder, string name)
		{
			string path = Path.Combine(folder, name + ".lck");
			for (int attempt = 0; attempt < 2; attempt++)
			{
				try
				{
					using (FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None))
					using (StreamWriter w = new StreamWriter(fs))
						w.Write(Process.GetCurrentProcess().Id);
					return true;
				}
				catch (IOException)
				{
					if (!IsStale(path)) return false;
					try { File.Delete(path); } catch (IOException) { return false; }
				}
			}
			return false;
		}

		public static void Unlock(string folder, string name)
		{
			try { File.Delete(Path.Combine(folder, name + ".lck")); } catch (IOException) { }
		}

		private static bool IsStale(string path)
		{
			int pid;
			try
			{
				if (!int.TryParse(File.ReadAllText(path).Trim(), out pid)) return false;
				Process.GetProcessById(pid).Dispose();
				return false;
			}
			catch (ArgumentException) { return true; }
			catch (IOException) { return false; }
		}

		private T Write<T>(Func<XDocument, T> change)
		{
			string lockName = Path.GetFileNameWithoutExtension(m_path) + ".table";
			for (int i = 0; !TryLock(m_folder, lockName); i++)
			{
				if (i > 500) throw new IOException("Table is locked: " + m_path);
				Thread.Sleep(10);
			}
			try
			{
				XDocument doc = ReadDoc();
				T result = change(doc);
				string tmp = m_path + ".tmp";
				doc.Save(tmp);
				if (File.Exists(m_path)) File.Delete(m_path);
				File.Move(tmp, m_path);
				return result;
			}
			finally
			{
				Unlock(m_folder, lockName);
			}
		}

		private XDocument ReadDoc()
		{
			if (!File.Exists(m_path)) return new XDocument(new XElement("Rows"));
			for (int i = 0; ; i++)
			{
				try { return XDocument.Load(m_path); }
				catch (IOException) when (i < 50) { Thread.Sleep(10); }
			}
		}

		private static XElement Find(XDocument doc, Dictionary<string, string> original)
		{
			return doc.Root.Elements("Row").FirstOrDefault(e => Same(ToRow(e), original));
		}

		private static bool Same(Dictionary<string, string> row, Dictionary<string, string> match)
		{
			foreach (KeyValuePair<string, string> p in match)
			{
				string v;
				row.TryGetValue(p.Key, out v);
				if ((v ?? "") != (p.Value ?? "")) return false;
			}
			return true;
		}

		private static Dictionary<string, string> ToRow(XElement e)
		{
			return e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
		}

		private static XElement ToElement(Dictionary<string, string> row)
		{
			return new XElement("Row", row.Where(p => p.Value != null).Select(p => new XAttribute(p.Key, p.Value)));
		}

		private static long ReadLong(XElement e, string name)
		{
			long v;
			XAttribute a = e.Attribute(name);
			return a != null && long.TryParse(a.Value, out v) ? v : 0;
		}
	}
}
