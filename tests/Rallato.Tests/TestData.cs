/*
 * Test helper: a fresh data folder per test, a copy of the shipped data/ folder, pointed to by
 * RALLATO_DATA; rows are added by writing table files in the store's XML format.
 */
using System;
using System.IO;

namespace Rallato.Tests
{
	public sealed class TestData : IDisposable
	{
		public readonly string Folder;

		public TestData()
		{
			Folder = Path.Combine(Path.GetTempPath(), "rallato-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			string shipped = Path.Combine(RepoRoot(), "data");
			foreach (string f in Directory.GetFiles(shipped))
				File.Copy(f, Path.Combine(Folder, Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("RALLATO_DATA", Folder);
			// the practice program's dates and amounts are US-formatted, whatever the machine's locale
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
		}

		/// <summary>Writes a table file: each row is the inner attributes text of one Row element.</summary>
		public void Table(string name, params string[] rows)
		{
			File.WriteAllText(Path.Combine(Folder, name + ".xml"), "<Rows>" + string.Concat(Array.ConvertAll(rows, r => "<Row " + r + " />")) + "</Rows>");
		}

		public static string RepoRoot()
		{
			string dir = Path.GetDirectoryName(typeof(TestData).Assembly.Location);
			while (!File.Exists(Path.Combine(dir, "Rallato.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("RALLATO_DATA", null);
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
