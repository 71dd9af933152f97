/*
 * A PlayMaker action that reads one GoogleFu.PropsLevelSetting row by position and copies its row
 * name and three string fields into any bound variables. The index is wrapped into range first,
 * then used for both Rows and rowNames. Reset unbinds every field, and OnEnter finishes at once on
 * every path.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsLevelSetting Database By Index.")]
	public class GetPropsLevelSettingDataByIndex : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsLevelSetting database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _NUMOFRTPROPS in a string variable.")]
		public FsmString _NUMOFRTPROPS;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _TYPEOFRTPROPS in a string variable.")]
		public FsmString _TYPEOFRTPROPS;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _PROPSBAGCAPACITY in a string variable.")]
		public FsmString _PROPSBAGCAPACITY;
				
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			
			_NUMOFRTPROPS = null;
			_TYPEOFRTPROPS = null;
			_PROPSBAGCAPACITY = null;
			
		}

		public override void OnEnter()
		{
			
			if (databaseObj != null && rowIndex != null)
			{
				GoogleFu.PropsLevelSetting Database = databaseObj.Value.GetComponent<GoogleFu.PropsLevelSetting>();
				
				int newIndex = rowIndex.Value;
				
				//Correct Row Index if it is out of range
				int maxRowValue = Database.Rows.Count;				
				// An empty table has no row to read.
				if (maxRowValue == 0) {Finish(); return;}
				// The index wraps modulo the row count: with 4 rows, -1 becomes 3, and 9 becomes 5
				// and then 1. The empty-table return above is what keeps these loops finite.
				while (newIndex < 0 ) {newIndex = newIndex + maxRowValue;}
				while (newIndex > maxRowValue-1 ) {newIndex = newIndex - maxRowValue;}
				
				// Safe to index now, since newIndex is within 0 to Count-1.
				GoogleFu.PropsLevelSettingRow row = Database.Rows[newIndex];
				
				//Get Row Name
				if (rowName != null) {
					// Uses the same index in rowNames, relying on it matching Rows entry for
					// entry.
					rowName.Value = Database.rowNames[newIndex];
				}
								
				//Get _NUMOFRTPROPS
				if (_NUMOFRTPROPS != null) {
					// Unbound outputs are skipped, so only the requested columns are copied.
					_NUMOFRTPROPS.Value = row._NUMOFRTPROPS;
				}
				
				//Get _TYPEOFRTPROPS
				if (_TYPEOFRTPROPS != null) {
					_TYPEOFRTPROPS.Value = row._TYPEOFRTPROPS;
				}
				
				//Get _PROPSBAGCAPACITY
				if (_PROPSBAGCAPACITY != null) {
					_PROPSBAGCAPACITY.Value = row._PROPSBAGCAPACITY;
				}
				
			}
			
			// Called on every path, including when an input is unbound.
			Finish();
		}
	}
}
