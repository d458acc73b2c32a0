/*
 * Holds the facts about one file that the sorting criteria read, and serves as the comparer that
 * orders such records by FileSize ascending.
 */
using System;
using System.Collections;

namespace FileDataSpace
{
	// File data class
	public class FileData : System.Collections.IComparer
	{
		public string Path;
		public DateTime CreatedDate;
		public DateTime ModifiedDate;
		/// <summary>
		/// Measured in units of 1,000,000 bytes, as PopulateArray sets it.
		/// </summary>
		public double FileSize;
		public string Extension;

		// Compare based on file size.
		public virtual int Compare(object x, object y)
		{
			if (((FileData)x).FileSize < ((FileData)y).FileSize)
				return -1;
			else if (((FileData)x).FileSize > ((FileData)y).FileSize)
				return 1;
			else
				return 0;
		}
	}


}
