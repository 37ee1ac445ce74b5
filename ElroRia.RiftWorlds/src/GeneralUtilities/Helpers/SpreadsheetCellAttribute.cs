using System;

namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	public class SpreadsheetCellAttribute : Attribute
	{
		public readonly string CellName;
		public readonly string SubDataCellName;
		public readonly bool Complex;

		///<summary><para>Sets meta data for a savable property</para></summary>
		///<param name="cellName">entry in the header</param>
		public SpreadsheetCellAttribute(string cellName) : this(cellName, false, "")
		{
		}

		///<summary><para>Sets meta data for a savable property</para></summary>
		///<param name="cellName">entry in the header</param>
		///<param name="complex">tells if the data will be in the complex entry format</param>
		public SpreadsheetCellAttribute(string cellName, bool complex, string subDataCellName)
		{
			// Header names are matched without spaces and case, so "Attack Speed" becomes
			// "attackspeed". A null name throws NullReferenceException.
			CellName = cellName.Replace(" ", "").ToLower();
			Complex = complex;
			SubDataCellName = subDataCellName.Replace(" ", "").ToLower();
		}
	}
}
