/*
 * Drives Form1 the way a user would: each test writes files of chosen sizes and dates into a fresh
 * temporary folder, fills in the path, picks move or copy, a sorting criterion and a size option,
 * presses Go! and then checks where the files ended up. SetUp and TearDown give every test its own
 * shown form and folder and dispose or delete both afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Capacity.Tests
{
	/// <summary>
	/// Go! on a temporary folder, through Form1 as the program shows it.
	/// </summary>
	[TestFixture]
	public class GoTests
	{
		private string m_strBase;
		private Form1 m_form;

		[SetUp]
		public void SetUp()
		{
			// The GUID in the name keeps each test's folder apart from other tests and earlier
			// runs.
			m_strBase = Path.Combine(Path.GetTempPath(), "Capacity" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_strBase);
			m_form = new Form1();
			m_form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			m_form.Dispose();
			Directory.Delete(m_strBase, true);
		}

		/// <summary>
		/// Writes a file of nBytes under the base folder, created and modified on dtWhen.
		/// </summary>
		private void WriteFile(string strRelative, int nBytes, DateTime dtWhen)
		{
			string strPath = Path.Combine(m_strBase, strRelative);
			Directory.CreateDirectory(Path.GetDirectoryName(strPath));
			File.WriteAllBytes(strPath, new byte[nBytes]);
			// The times are set after the bytes are written so the write cannot replace them; the
			// month tests sort by these dates.
			File.SetCreationTime(strPath, dtWhen);
			File.SetLastWriteTime(strPath, dtWhen);
		}

		/// <summary>
		/// Chooses the base folder and the named radio buttons, then presses Go!.
		/// </summary>
		private void Go(string strMoveCopy, string strCriterion, string strSizeOption, string strCustomSize)
		{
			// Controls.Find with true searches nested containers and [0] takes the first match, so
			// every name passed here must exist on the form.
			m_form.Controls.Find("txtPath", true)[0].Text = m_strBase;
			((RadioButton)m_form.Controls.Find(strMoveCopy, true)[0]).Checked = true;
			((RadioButton)m_form.Controls.Find(strCriterion, true)[0]).Checked = true;
			((RadioButton)m_form.Controls.Find(strSizeOption, true)[0]).Checked = true;
			// This is filled even when the custom size option is not chosen; the month and type
			// tests pass an empty string.
			m_form.Controls.Find("txtCustomSize", true)[0].Text = strCustomSize;
			((Button)m_form.Controls.Find("btnGo", true)[0]).PerformClick();
		}

		private bool Exists(string strRelative)
		{
			return File.Exists(Path.Combine(m_strBase, strRelative));
		}

		/// <summary>
		/// Fails when a folder under the base folder holds nothing.
		/// </summary>
		private void AssertNoEmptyFolder()
		{
			// Walks every folder under the base, disc and month folders included, and fails on the
			// first empty one, naming it by its path.
			string[] strFolders = Directory.GetDirectories(m_strBase, "*", SearchOption.AllDirectories);
			for (int count = 0; count < strFolders.Length; count++)
				Assert.IsNotEmpty(Directory.GetFileSystemEntries(strFolders[count]), strFolders[count]);
		}

		[Test]
		public void FileSizeMovesIntoDiscsSmallestFirst()
		{
			DateTime dtWhen = new DateTime(2020, 3, 5);
			WriteFile("a.bin", 1000000, dtWhen);
			WriteFile(Path.Combine("sub", "b.bin"), 1000000, dtWhen);
			WriteFile(Path.Combine("sub", Path.Combine("deep", "c.bin")), 1500000, dtWhen);
			WriteFile("d.bin", 3000000, dtWhen);

			// With a custom size of "2", the two 1,000,000-byte files fill Disc 1 together, the
			// 1,500,000-byte file no longer fits and opens Disc 2, and the 3,000,000-byte file
			// gets Disc 3; each file keeps its path relative to the base.
			Go("radioMove", "radioFileSize", "radioCustomSize", "2");

			Assert.IsTrue(Exists(Path.Combine("Disc 1", "a.bin")));
			Assert.IsTrue(Exists(Path.Combine("Disc 1", Path.Combine("sub", "b.bin"))));
			Assert.IsTrue(Exists(Path.Combine("Disc 2", Path.Combine("sub", Path.Combine("deep", "c.bin")))));
			// Bigger than a disc: a disc of its own.
			Assert.IsTrue(Exists(Path.Combine("Disc 3", "d.bin")));
			Assert.IsFalse(Exists("a.bin"));
			// Once its files have moved out, sub and sub/deep must both be gone.
			Assert.IsFalse(Directory.Exists(Path.Combine(m_strBase, "sub")));
			AssertNoEmptyFolder();
		}

		[Test]
		public void MonthCreatedCopiesAndKeepsOriginals()
		{
			WriteFile("a.txt", 10, new DateTime(2020, 3, 5));
			WriteFile(Path.Combine("sub", "b.txt"), 10, new DateTime(2020, 7, 5));

			// A disc size is chosen, but these checks look only at folders named after each file's
			// creation month.
			Go("radioCopy", "radioMonthCreated", "radioCD", "");

			Assert.IsTrue(Exists(Path.Combine("March", "a.txt")));
			Assert.IsTrue(Exists(Path.Combine("July", Path.Combine("sub", "b.txt"))));
			Assert.IsTrue(Exists("a.txt"));
			Assert.IsTrue(Exists(Path.Combine("sub", "b.txt")));
		}

		[Test]
		public void MonthModifiedMovesAndRemovesEmptyFolders()
		{
			WriteFile("a.txt", 10, new DateTime(2020, 12, 5));
			WriteFile(Path.Combine("sub", Path.Combine("deep", "b.txt")), 10, new DateTime(2020, 1, 5));

			Go("radioMove", "radioMonthModified", "radioDVDSize", "");

			Assert.IsTrue(Exists(Path.Combine("December", "a.txt")));
			Assert.IsTrue(Exists(Path.Combine("January", Path.Combine("sub", Path.Combine("deep", "b.txt")))));
			Assert.IsFalse(Directory.Exists(Path.Combine(m_strBase, "sub")));
			AssertNoEmptyFolder();
		}

		[Test]
		public void FileTypeMovesByExtensionAndLeavesFilesWithoutOne()
		{
			// A subfolder whose path holds the base path again: only the leading base is stripped.
			string strNested = m_strBase.TrimStart(Path.DirectorySeparatorChar) + "x";
			DateTime dtWhen = new DateTime(2020, 3, 5);
			WriteFile("a.txt", 10, dtWhen);
			WriteFile(Path.Combine(strNested, "b.jpg"), 10, dtWhen);
			WriteFile("readme", 10, dtWhen);

			// a.txt and b.jpg move under folders named by their extension without the dot, keeping
			// their paths relative to the base.
			Go("radioMove", "radioFileType", "radioCD", "");

			Assert.IsTrue(Exists(Path.Combine("txt", "a.txt")));
			Assert.IsTrue(Exists(Path.Combine("jpg", Path.Combine(strNested, "b.jpg"))));
			Assert.IsTrue(Exists("readme"));
			AssertNoEmptyFolder();
		}
	}
}
