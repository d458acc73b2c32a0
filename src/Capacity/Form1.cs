/*
 * Form1 lets the user pick a folder and then rearranges every file beneath it into new subfolders
 * of that same folder. The subfolders can be numbered disc folders filled up to a size limit,
 * month folders by creation or modification date, or one folder per extension. btnGo_Click drives
 * the work. PopulateArray walks the tree recursively into FileData records and tree nodes. The
 * records are sorted by size. Each file is then given a target, DetermineSubDirectory recreates
 * its relative folders there, and the file is moved or copied. After a move,
 * RemoveEmptyDirectories prunes the emptied folders. Analyze Space passes the same path to the
 * AnalyzeSpace dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FileDataSpace;


namespace Capacity
{
	/// <summary>
	/// Summary description for capacity.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{		
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Button btnAnalyze;
		private System.Windows.Forms.FolderBrowserDialog folderBrowse;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.RadioButton radioMove;
		private System.Windows.Forms.RadioButton radioCopy;
		private System.Windows.Forms.GroupBox groupMoveCopy;
		private System.Windows.Forms.GroupBox groupCriteria;
		private System.Windows.Forms.RadioButton radioFileSize;
		private System.Windows.Forms.RadioButton radioMonthCreated;
		private System.Windows.Forms.RadioButton radioFileType;
		private System.Windows.Forms.TreeView treePaths;
		private System.Windows.Forms.GroupBox groupFileSizeOptions;
		private System.Windows.Forms.RadioButton radioCustomSize;
		private System.Windows.Forms.RadioButton radioCD;
		private System.Windows.Forms.RadioButton radioDVDSize;
		private System.Windows.Forms.TextBox txtCustomSize;
		private System.Windows.Forms.RadioButton radioMonthModified;
		private System.Windows.Forms.LinkLabel linkCapacity;
		private System.Windows.Forms.Label lblDonation;
		
		/// <summary>
		/// Stays null because InitializeComponent never assigns it, which is why Dispose checks for
		/// null.
		/// </summary>
		private System.ComponentModel.Container components;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.btnGo = new System.Windows.Forms.Button();
			this.btnAnalyze = new System.Windows.Forms.Button();
			this.folderBrowse = new System.Windows.Forms.FolderBrowserDialog();
			this.lblPath = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.radioMove = new System.Windows.Forms.RadioButton();
			this.radioCopy = new System.Windows.Forms.RadioButton();
			this.groupMoveCopy = new System.Windows.Forms.GroupBox();
			this.groupCriteria = new System.Windows.Forms.GroupBox();
			this.radioMonthModified = new System.Windows.Forms.RadioButton();
			this.groupFileSizeOptions = new System.Windows.Forms.GroupBox();
			this.txtCustomSize = new System.Windows.Forms.TextBox();
			this.radioCustomSize = new System.Windows.Forms.RadioButton();
			this.radioCD = new System.Windows.Forms.RadioButton();
			this.radioDVDSize = new System.Windows.Forms.RadioButton();
			this.radioFileType = new System.Windows.Forms.RadioButton();
			this.radioFileSize = new System.Windows.Forms.RadioButton();
			this.radioMonthCreated = new System.Windows.Forms.RadioButton();
			this.treePaths = new System.Windows.Forms.TreeView();
			this.linkCapacity = new System.Windows.Forms.LinkLabel();
			this.lblDonation = new System.Windows.Forms.Label();
			this.groupMoveCopy.SuspendLayout();
			this.groupCriteria.SuspendLayout();
			this.groupFileSizeOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnGo
			// 
			this.btnGo.Location = new System.Drawing.Point(233, 202);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(79, 23);
			this.btnGo.TabIndex = 5;
			this.btnGo.Text = "&Go!";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// btnAnalyze
			// 
			this.btnAnalyze.Location = new System.Drawing.Point(318, 202);
			this.btnAnalyze.Name = "btnAnalyze";
			this.btnAnalyze.Size = new System.Drawing.Size(90, 23);
			this.btnAnalyze.TabIndex = 9;
			this.btnAnalyze.Text = "&Analyze Space";
			this.btnAnalyze.UseVisualStyleBackColor = true;
			this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(12, 12);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(32, 13);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "&Path:";
			// 
			// txtPath
			// 
			this.txtPath.BackColor = System.Drawing.Color.White;
			this.txtPath.ForeColor = System.Drawing.Color.Black;
			this.txtPath.Location = new System.Drawing.Point(50, 9);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(395, 20);
			this.txtPath.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(451, 6);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(79, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// radioMove
			// 
			this.radioMove.AutoSize = true;
			this.radioMove.Checked = true;
			this.radioMove.Location = new System.Drawing.Point(7, 19);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(76, 17);
			this.radioMove.TabIndex = 0;
			this.radioMove.TabStop = true;
			this.radioMove.Text = "Mo&ve Files";
			this.radioMove.UseVisualStyleBackColor = true;
			// 
			// radioCopy
			// 
			this.radioCopy.AutoSize = true;
			this.radioCopy.Location = new System.Drawing.Point(98, 19);
			this.radioCopy.Name = "radioCopy";
			this.radioCopy.Size = new System.Drawing.Size(73, 17);
			this.radioCopy.TabIndex = 1;
			this.radioCopy.Text = "Co&py Files";
			this.radioCopy.UseVisualStyleBackColor = true;
			// 
			// groupMoveCopy
			// 
			this.groupMoveCopy.Controls.Add(this.radioMove);
			this.groupMoveCopy.Controls.Add(this.radioCopy);
			this.groupMoveCopy.Location = new System.Drawing.Point(15, 37);
			this.groupMoveCopy.Name = "groupMoveCopy";
			this.groupMoveCopy.Size = new System.Drawing.Size(515, 46);
			this.groupMoveCopy.TabIndex = 3;
			this.groupMoveCopy.TabStop = false;
			this.groupMoveCopy.Text = "Move or copy target files?";
			// 
			// groupCriteria
			// 
			this.groupCriteria.Controls.Add(this.radioMonthModified);
			this.groupCriteria.Controls.Add(this.groupFileSizeOptions);
			this.groupCriteria.Controls.Add(this.radioFileType);
			this.groupCriteria.Controls.Add(this.radioFileSize);
			this.groupCriteria.Controls.Add(this.radioMonthCreated);
			this.groupCriteria.Location = new System.Drawing.Point(15, 90);
			this.groupCriteria.Name = "groupCriteria";
			this.groupCriteria.Size = new System.Drawing.Size(515, 106);
			this.groupCriteria.TabIndex = 4;
			this.groupCriteria.TabStop = false;
			this.groupCriteria.Text = "Select sorting critera";
			// 
			// radioMonthModified
			// 
			this.radioMonthModified.AutoSize = true;
			this.radioMonthModified.Location = new System.Drawing.Point(214, 20);
			this.radioMonthModified.Name = "radioMonthModified";
			this.radioMonthModified.Size = new System.Drawing.Size(113, 17);
			this.radioMonthModified.TabIndex = 4;
			this.radioMonthModified.Text = "By Month Modi&fied";
			this.radioMonthModified.UseVisualStyleBackColor = true;
			// 
			// groupFileSizeOptions
			// 
			this.groupFileSizeOptions.Controls.Add(this.txtCustomSize);
			this.groupFileSizeOptions.Controls.Add(this.radioCustomSize);
			this.groupFileSizeOptions.Controls.Add(this.radioCD);
			this.groupFileSizeOptions.Controls.Add(this.radioDVDSize);
			this.groupFileSizeOptions.Location = new System.Drawing.Point(26, 48);
			this.groupFileSizeOptions.Name = "groupFileSizeOptions";
			this.groupFileSizeOptions.Size = new System.Drawing.Size(463, 48);
			this.groupFileSizeOptions.TabIndex = 3;
			this.groupFileSizeOptions.TabStop = false;
			this.groupFileSizeOptions.Text = "File Size Options";
			// 
			// txtCustomSize
			// 
			this.txtCustomSize.Location = new System.Drawing.Point(381, 17);
			this.txtCustomSize.Name = "txtCustomSize";
			this.txtCustomSize.Size = new System.Drawing.Size(75, 20);
			this.txtCustomSize.TabIndex = 3;
			// 
			// radioCustomSize
			// 
			this.radioCustomSize.AutoSize = true;
			this.radioCustomSize.Location = new System.Drawing.Point(267, 18);
			this.radioCustomSize.Name = "radioCustomSize";
			this.radioCustomSize.Size = new System.Drawing.Size(108, 17);
			this.radioCustomSize.TabIndex = 2;
			this.radioCustomSize.Text = "Cu&stom Size (MB)";
			this.radioCustomSize.UseVisualStyleBackColor = true;
			// 
			// radioCD
			// 
			this.radioCD.AutoSize = true;
			this.radioCD.Checked = true;
			this.radioCD.Location = new System.Drawing.Point(9, 18);
			this.radioCD.Name = "radioCD";
			this.radioCD.Size = new System.Drawing.Size(109, 17);
			this.radioCD.TabIndex = 0;
			this.radioCD.TabStop = true;
			this.radioCD.Text = "&CD Size (700 MB)";
			this.radioCD.UseVisualStyleBackColor = true;
			// 
			// radioDVDSize
			// 
			this.radioDVDSize.AutoSize = true;
			this.radioDVDSize.Location = new System.Drawing.Point(134, 18);
			this.radioDVDSize.Name = "radioDVDSize";
			this.radioDVDSize.Size = new System.Drawing.Size(113, 17);
			this.radioDVDSize.TabIndex = 1;
			this.radioDVDSize.Text = "&DVD Size (4.7 GB)";
			this.radioDVDSize.UseVisualStyleBackColor = true;
			// 
			// radioFileType
			// 
			this.radioFileType.AutoSize = true;
			this.radioFileType.Location = new System.Drawing.Point(333, 20);
			this.radioFileType.Name = "radioFileType";
			this.radioFileType.Size = new System.Drawing.Size(83, 17);
			this.radioFileType.TabIndex = 2;
			this.radioFileType.Text = "By File &Type";
			this.radioFileType.UseVisualStyleBackColor = true;
			// 
			// radioFileSize
			// 
			this.radioFileSize.AutoSize = true;
			this.radioFileSize.Checked = true;
			this.radioFileSize.Location = new System.Drawing.Point(7, 20);
			this.radioFileSize.Name = "radioFileSize";
			this.radioFileSize.Size = new System.Drawing.Size(79, 17);
			this.radioFileSize.TabIndex = 0;
			this.radioFileSize.TabStop = true;
			this.radioFileSize.Text = "By File Si&ze";
			this.radioFileSize.UseVisualStyleBackColor = true;
			this.radioFileSize.CheckedChanged += new System.EventHandler(this.radioFileSize_CheckedChanged);
			// 
			// radioMonthCreated
			// 
			this.radioMonthCreated.AutoSize = true;
			this.radioMonthCreated.Location = new System.Drawing.Point(98, 20);
			this.radioMonthCreated.Name = "radioMonthCreated";
			this.radioMonthCreated.Size = new System.Drawing.Size(110, 17);
			this.radioMonthCreated.TabIndex = 1;
			this.radioMonthCreated.Text = "By &Month Created";
			this.radioMonthCreated.UseVisualStyleBackColor = true;
			// 
			// treePaths
			// 
			this.treePaths.Location = new System.Drawing.Point(15, 232);
			this.treePaths.Name = "treePaths";
			this.treePaths.Size = new System.Drawing.Size(515, 256);
			this.treePaths.TabIndex = 6;
			this.treePaths.Visible = false;
			// 
			// linkCapacity
			// 
			this.linkCapacity.AutoSize = true;
			this.linkCapacity.Location = new System.Drawing.Point(204, 258);
			this.linkCapacity.Name = "linkCapacity";
			this.linkCapacity.Size = new System.Drawing.Size(136, 13);
			this.linkCapacity.TabIndex = 7;
			this.linkCapacity.TabStop = true;
			this.linkCapacity.Text = "http://capacity.example";
			this.linkCapacity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCapacity_LinkClicked);
			// 
			// lblDonation
			// 
			this.lblDonation.AutoSize = true;
			this.lblDonation.Location = new System.Drawing.Point(71, 243);
			this.lblDonation.Name = "lblDonation";
			this.lblDonation.Size = new System.Drawing.Size(403, 13);
			this.lblDonation.TabIndex = 8;
			this.lblDonation.Text = "Have you found this program useful?  If so, please make a donation to the author " +
    "at:";
			// 
			// Form1
			// 
			this.AcceptButton = this.btnGo;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(544, 283);
			this.Controls.Add(this.lblDonation);
			this.Controls.Add(this.linkCapacity);
			this.Controls.Add(this.treePaths);
			this.Controls.Add(this.groupCriteria);
			this.Controls.Add(this.groupMoveCopy);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.btnAnalyze);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Capacity ©";
			this.groupMoveCopy.ResumeLayout(false);
			this.groupMoveCopy.PerformLayout();
			this.groupCriteria.ResumeLayout(false);
			this.groupCriteria.PerformLayout();
			this.groupFileSizeOptions.ResumeLayout(false);
			this.groupFileSizeOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Main module.  Display browse folder, and get ready to work.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The path changes only when the dialog is confirmed, so cancelling keeps the earlier
			// choice.
			if (folderBrowse.ShowDialog() == DialogResult.OK)
				txtPath.Text = folderBrowse.SelectedPath;
		}

		/// <summary>
		/// Move or copy every file under the chosen folder into new folders by the chosen criterion,
		/// keeping each file's path below the chosen folder.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			ArrayList alData = null;
			FileData itemData = null;
			string strTarget = null;
			string strDestination = null;
			double dCapacity = 0;
			double dDiscSize = 0;
			int nDisc = 0;

			// txtPath is read-only, so an empty path means Browse was never confirmed; every
			// target path below is built from txtPath.Text.
			if (txtPath.Text == "")
			{
				MessageBox.Show("Please browse to a folder first.", "Capacity");
				return;
			}

			// The disc size in MB, the same unit as FileData.FileSize.
			if (radioCD.Checked == true)
				dCapacity = 700;
			else if (radioDVDSize.Checked == true)
				dCapacity = 4700;
			else if (radioFileSize.Checked == true && double.TryParse(txtCustomSize.Text, out dCapacity) == false)
			{
				// Reached when neither CD nor DVD is checked, file size is the criterion, and the
				// text does not parse; TryParse has then set dCapacity to 0.
				MessageBox.Show("Please enter the custom size as a number of MB.", "Capacity");
				return;
			}

			// The tree is cleared and rooted at the chosen folder so that PopulateArray can hang
			// subfolder nodes under that root.
			alData = new ArrayList();
			treePaths.Nodes.Clear();
			PopulateArray(alData, txtPath.Text, treePaths.Nodes.Add(txtPath.Text));
			// FileData is its own comparer and orders by FileSize ascending, so the smallest files
			// come first and fill the earliest discs.
			alData.Sort(new FileData());

			for (int count = 0; count < alData.Count; count++)
			{
				itemData = (FileData)alData[count];
				// Reset for each file so that a file matching no criterion is skipped rather than
				// sent to the previous file's target.
				strTarget = null;
				if (radioFileSize.Checked == true)
				{
					// Start a new disc when this file would pass the current one's capacity, so a
					// file bigger than a disc gets one to itself.
					if (nDisc == 0 || dDiscSize + itemData.FileSize > dCapacity)
					{
						nDisc++;
						dDiscSize = 0;
					}
					// Example with 700 MB and sizes 300, 300, 200: the first file opens disc 1,
					// the second brings it to 600, and 600 + 200 = 800 exceeds 700, so the third
					// opens disc 2.
					dDiscSize += itemData.FileSize;
					// Disc folders sit directly inside the chosen folder as "Disc 1", "Disc 2" and
					// so on.
					strTarget = txtPath.Text + "\\" + "Disc " + nDisc;
					if (Directory.Exists(strTarget) == false)
						Directory.CreateDirectory(strTarget);
				}
				else if (radioMonthCreated.Checked == true)
					strTarget = DetermineMonthPath(itemData.CreatedDate.Month);
				else if (radioMonthModified.Checked == true)
					strTarget = DetermineMonthPath(itemData.ModifiedDate.Month);
				else if (itemData.Extension != "")
					strTarget = DetermineExtensionPath(itemData.Extension);

				// A file with no extension stays where it is.
				if (strTarget != null)
				{
					// Must run before the move or copy, which throw if the destination folder does
					// not exist.
					DetermineSubDirectory(strTarget, itemData.Path);
					// Keeps the path relative to the chosen folder: with base C:\Temp and file
					// C:\Temp\A\b.doc going to disc 1, the + 1 skips the separator and gives
					// C:\Temp\Disc 1\A\b.doc.
					strDestination = strTarget + "\\" + itemData.Path.Substring(txtPath.Text.Length + 1);
					if (radioMove.Checked == true)
						File.Move(itemData.Path, strDestination);
					else
						File.Copy(itemData.Path, strDestination);
				}
			}

			// Only a move empties source folders; the pruning never deletes the chosen folder
			// itself.
			if (radioMove.Checked == true)
				RemoveEmptyDirectories(txtPath.Text);
		}

		/// <summary>
		/// Show each folder under the chosen folder with its byte total, largest first.
		/// </summary>
		private void btnAnalyze_Click(object sender, System.EventArgs e)
		{
			// The dialog scans C:\ unless SetStartPath runs before ShowDialog, because its Load
			// handler does the scan.
			AnalyzeSpace frmAnalyze = new AnalyzeSpace();
			frmAnalyze.SetStartPath(txtPath.Text);
			frmAnalyze.ShowDialog(this);
		}


		/// <summary>
		/// Populate the ArrayList with all of the relavent file information.
		/// </summary>
		private void PopulateArray(ArrayList alData, string strPath, TreeNode tnParent)
		{
			// Populate the arraylist with:
			// Path, last modifed & created, file size, file extention,
			FileData itemData = null;
			FileInfo fi = null;

			// Recursivly get the files from this directories subdirectories.
			for (int count = 0; count < Directory.GetDirectories(strPath).Length; count++)
			{
				// Each subfolder's node is added before the recursive call fills it, so the tree
				// mirrors the folder nesting, and deeper files enter the list before this folder's
				// own files.
				TreeNode tn = tnParent.Nodes.Add(Directory.GetDirectories(strPath)[count]);
				PopulateArray(alData, Directory.GetDirectories(strPath)[count], tn);
			}

			// Process each file in this directory.
			for (int count = 0; count < Directory.GetFiles(strPath).Length; count++)
			{
				// Get the file info.
				itemData = new FileData();
				itemData.Path = Directory.GetFiles(strPath)[count];
				fi = new FileInfo(itemData.Path);
				// The date is converted to a string and parsed back, which keeps only the day; the
				// month criteria read only the month from it.
				itemData.CreatedDate = DateTime.Parse((fi.CreationTime.Date).ToString());
				itemData.ModifiedDate = DateTime.Parse((fi.LastWriteTime.Date).ToString());
				// Sizes are in units of 1,000,000 bytes, so a 1,500,000-byte file gives 1.5, the
				// same unit as the 700 and 4700 capacities.
				itemData.FileSize = ((fi.Length) / 1000000.0);   //Convert to MB
				// A file without an extension gets an empty string, and btnGo_Click leaves such a
				// file in place under the type criterion.
				itemData.Extension = fi.Extension.Replace(".", "");		//  Remove leading period

				// Add the file data object to our arraylist.
				alData.Add(itemData);
			}
			
		}

		// This returns the path of a given month number in the format of the month folder.
		// In the case that the folder does not exist, it is created.
		// Example: 3 produces "March"
		private string DetermineMonthPath(int nMonth)
		{
			string strPath = null;
			strPath = txtPath.Text;  // This is the base path.
			// A month outside 1 to 12 matches no branch and returns the base path itself without
			// creating a folder.
			if (nMonth == 1)
			{
				strPath += "\\" + "January";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 2)
			{
				strPath += "\\" + "February";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 3)
			{
				strPath += "\\" + "March";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 4)
			{
				strPath += "\\" + "April";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 5)
			{
				strPath += "\\" + "May";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 6)
			{
				strPath += "\\" + "June";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 7)
			{
				strPath += "\\" + "July";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 8)
			{
				strPath += "\\" + "August";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 9)
			{
				strPath += "\\" + "September";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 10)
			{
				strPath += "\\" + "October";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 11)
			{
				strPath += "\\" + "November";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			else if (nMonth == 12)
			{
				strPath += "\\" + "December";
				if (Directory.Exists(strPath) == false)
					Directory.CreateDirectory(strPath);
			}
			return strPath;
		}

		private string DetermineExtensionPath(string strExtension)
		{
			string strReturn = null;
			// The extension becomes a folder directly under the chosen folder, so "doc" gives
			// <base>\doc; it is created here so that callers need not do it.
			strReturn = txtPath.Text + @"\" + strExtension;
			if (Directory.Exists(strReturn) == false)
				Directory.CreateDirectory(strReturn);
			
			return strReturn;
		}

		private bool RemoveEmptyDirectories(string strPath)
		{
			bool bReturn = false;

			// When a child is deleted, the next child moves into its index, so count steps back to
			// avoid skipping that child.
			for (int count= 0; count < Directory.GetDirectories(strPath).Length; count++)
			{
				// Recursive to kill all child empty folders.
				if (RemoveEmptyDirectories(Directory.GetDirectories(strPath)[count]))
					count--;
			}

			// After we delete all subdirectories, we have three checks.
			if (Directory.GetFiles(strPath).Length == 0 && strPath != txtPath.Text &&
				Directory.GetDirectories(strPath).Length == 0)
				{
					// The three checks mean only an empty folder other than the chosen root
					// reaches this non-recursive delete.
					Directory.Delete(strPath);
					bReturn = true;
				}
			
			return bReturn;
		}

		// This goes through a file path, and makes a duplicate structure to where you want to move the file.
		private void DetermineSubDirectory(string strTargetPath, string strFilePath)
		{
			// Grab all the real files up to the extention.
			// C:\Temp\Really Long\Path\To\Helo.doc, should return Really Long\Path\To\
			string strTemp = null;
			string strBase = null;
			string strLast = null;
			// Assumes strFilePath starts with the base path; Substring(1) drops the separator left
			// behind.
			strTemp = strFilePath.Substring(txtPath.Text.Length).Substring(1);
			strBase = strTargetPath;
			strLast = "";
			// Each pass removes one folder name from the front of the relative path and creates it
			// under the target; the file name after the last separator is never created. For
			// A\B\f.txt and target T, it creates T\A and then T\A\B.
			while(strTemp.IndexOf(Path.DirectorySeparatorChar) != -1 )
			{
				strLast = strTemp.Substring(0, strTemp.IndexOf(Path.DirectorySeparatorChar));
				strTemp = strTemp.Substring(strTemp.IndexOf(Path.DirectorySeparatorChar) + 1);
				strBase += "\\" + strLast;
				if (Directory.Exists(strBase) == false)
					Directory.CreateDirectory(strBase);
			}
		}

		private void radioFileSize_CheckedChanged(object sender, System.EventArgs e)
		{
			// The size options matter only for the file-size criterion, so they are disabled for
			// the other criteria.
			if (radioFileSize.Checked == true)
				groupFileSizeOptions.Enabled = true;
			else
				groupFileSizeOptions.Enabled = false;
		}

		private void linkCapacity_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the link with the system's default handler.
			System.Diagnostics.Process.Start("http://capacity.example");
		}

		private void linkQuabevo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.maker.example");
		}


	}
}
