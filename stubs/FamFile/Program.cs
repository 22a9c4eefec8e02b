/*
 * Stand-in for the practice program's Family File (FamFile.exe), which is not part of this
 * project: it only shows which patient it was asked to open (/ID<patient id>).
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FamFile
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			string id = args.Where(a => a.StartsWith("/ID", StringComparison.OrdinalIgnoreCase)).Select(a => a.Substring(3)).FirstOrDefault();
			string text = id != null ? "Family File opened for patient " + id : "Family File opened with no patient";
			Console.WriteLine(text);
			MessageBox.Show(text, "Family File");
		}
	}
}
