/*
 * Holds one Patient List row as five public strings, each set to an empty string on construction
 * so that a row begins blank rather than null.
 */
using System.Collections.Generic;

namespace RptDailyHuddle{
	public class ColumnData{

		public string column1;
		///<summary>Holds second column string for table</summary>
		public string column2;
		//<summary>Holds third column string for table</summary>
		public string column3;
		///<summary>Holds fourth column string for table</summary>
		public string column4;
		///<summary>Holds fith column string for table</summary>
		public string column5;
		///<summary>Creates a simple object to hold the five strings used to make a Patient List row</summary>
		
		public ColumnData(){
			// Starting from empty strings lets a caller fill only the columns a layout uses and
			// leave the rest blank.
			column1="";
			column2="";
			column3="";
			column4="";
			column5="";
		}
	}
}
