/*
 * Builds a temporary folder tree with files of 10, 20, 40 and 30 bytes, points AnalyzeSpace at it
 * and shows the form, then checks that its tree lists each folder with the bytes of everything
 * beneath it, largest first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Capacity.Tests
{
	/// <summary>
	/// Analyze Space on a temporary folder of known sizes.
	/// </summary>
	[TestFixture]
	public class AnalyzeSpaceTests
	{
		[Test]
		public void ListsEachFolderWithItsTotalLargestFirst()
		{
			string strBase = Path.Combine(Path.GetTempPath(), "Capacity" + Guid.NewGuid().ToString("N"));
			string strSub = Path.Combine(strBase, "sub");
			string strDeep = Path.Combine(strSub, "deep");
			string strOther = Path.Combine(strBase, "other");
			Directory.CreateDirectory(strDeep);
			Directory.CreateDirectory(strOther);
			File.WriteAllBytes(Path.Combine(strBase, "a"), new byte[10]);
			File.WriteAllBytes(Path.Combine(strSub, "b"), new byte[20]);
			File.WriteAllBytes(Path.Combine(strDeep, "c"), new byte[40]);
			File.WriteAllBytes(Path.Combine(strOther, "d"), new byte[30]);
			AnalyzeSpace frmAnalyze = new AnalyzeSpace();
			try
			{
				frmAnalyze.SetStartPath(strBase);
				frmAnalyze.Show();

				TreeNodeCollection tnNodes = ((TreeView)frmAnalyze.Controls.Find("treeSpace", true)[0]).Nodes;
				Assert.AreEqual(4, tnNodes.Count);
				// Totals include subfolders: the base holds 10+20+40+30 = 100 and sub holds its
				// own 20 plus deep's 40 = 60, so the order is 100, 60, 40, 30, each shown as the
				// path, two spaces, then the total.
				Assert.AreEqual(strBase + "  100", tnNodes[0].Text);
				Assert.AreEqual(strSub + "  60", tnNodes[1].Text);
				Assert.AreEqual(strDeep + "  40", tnNodes[2].Text);
				Assert.AreEqual(strOther + "  30", tnNodes[3].Text);
			}
			finally
			{
				frmAnalyze.Dispose();
				Directory.Delete(strBase, true);
			}
		}
	}
}
