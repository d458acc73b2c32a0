using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace Capacity
{
	/// <summary>
	/// Summary description for AnalyzeSpace.
	/// </summary>
	public class AnalyzeSpace : System.Windows.Forms.Form
	{
		private string m_strStartPath;
		private System.Windows.Forms.TreeView treeSpace;
		private System.ComponentModel.Container components;
		private readonly System.Collections.ArrayList m_alPaths;


		public AnalyzeSpace()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_alPaths = new System.Collections.ArrayList();
			m_strStartPath = @"C:\";
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			   this.treeSpace = new System.Windows.Forms.TreeView();
			   this.SuspendLayout();
			   // 
			   // treeSpace
			   // 
			   this.treeSpace.Location = new System.Drawing.Point(12, 12);
			   this.treeSpace.Name = "treeSpace";
			   this.treeSpace.Size = new System.Drawing.Size(397, 499);
			   this.treeSpace.TabIndex = 0;
			   // 
			   // AnalyzeSpace
			   // 
			   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			   this.ClientSize = new System.Drawing.Size(424, 527);
			   this.Controls.Add(this.treeSpace);
			   this.MaximizeBox = false;
			   this.MinimizeBox = false;
			   this.Name = "AnalyzeSpace";
			   this.ShowIcon = false;
			   this.ShowInTaskbar = false;
			   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			   this.Text = "Analyze Space";
			   this.Load += new System.EventHandler(this.AnalyzeSpace_Load);
			   this.ResumeLayout(false);
		}
		#endregion

		public void SetStartPath(string strPath)
		{
			m_strStartPath = strPath;
		}

		private void AnalyzeSpace_Load(object sender, System.EventArgs e)
		{
			PopulateDirectory(m_strStartPath);
			m_alPaths.Sort(new sortClass());

			for (int count = 0; count < m_alPaths.Count; count++)
			{
				// Each folder becomes one flat root node of path and byte total; the list is
				// already sorted largest first, so nodes appear in that order.
				treeSpace.Nodes.Add(((Paths)m_alPaths[count]).Path + "  " + ((Paths)m_alPaths[count]).Size);
			}
		}

		/// <summary>
		/// Returns the byte total of this folder including every subfolder, and records one Paths
		/// entry per folder visited. A folder that throws partway is not recorded, and only the
		/// size summed before the throw is returned to its parent.
		/// </summary>
		private long PopulateDirectory(string strPath)
		{

			// We will return the size of the directory
			long dl_Size = 0;
			Paths pathTemp = null;
			string[] strFiles = null;
			FileInfo fi = null;

			// Any failure, such as a folder that cannot be read, is swallowed so one bad folder
			// does not stop the scan.
			try
			{
				// Grab the sizes of all the subdirectories
				for (int count = 0; count < Directory.GetDirectories(strPath).Length; count++)
					dl_Size += PopulateDirectory(Directory.GetDirectories(strPath)[count]);

				// Grab the sizes of all the file in this directory.
				strFiles = Directory.GetFiles(strPath);
				for (int count = 0; count < strFiles.Length; count++)
				{
					fi = new FileInfo(strFiles[count]);
					dl_Size += fi.Length;
				}

				// Add the path and size to the arraylist for later use after sorting.
				pathTemp = new Paths();
				pathTemp.Path = strPath;
				pathTemp.Size = dl_Size;
				// Entries are added children first, since the recursion finishes before the parent
				// is recorded; the later sort decides the display order.
				m_alPaths.Add(pathTemp);

			}
			catch (Exception) { ; }

			// Return the size of this directory.
			return dl_Size;
		}

	}

}

public class Paths
{
	public string Path;
	public long Size;
}

internal class sortClass: System.Collections.IComparer
{
	// Compare the size from highest to lowest.
	int System.Collections.IComparer.Compare( Object x, Object y )  
	{
		// Arguments are swapped so larger sizes sort first: sizes 10 and 30 give 30 then 10.
		return ((Paths)y).Size.CompareTo(((Paths)x).Size);
	}
}
