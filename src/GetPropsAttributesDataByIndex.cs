/*
 * A PlayMaker action that reads one GoogleFu.PropsAttributes row by position and copies its row
 * name and eight string fields into whichever FSM variables are bound. The requested index is
 * first wrapped into the table's range. The row is then taken from Rows, and the name from
 * rowNames at the same position. Reset unbinds every field. OnEnter finishes at once, including
 * the early exit for an empty table.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsAttributes Database By Index.")]
	public class GetPropsAttributesDataByIndex : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsAttributes database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _NAME in a string variable.")]
		public FsmString _NAME;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _HEALTHVALUE in a string variable.")]
		public FsmString _HEALTHVALUE;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _BULLETVALUE in a string variable.")]
		public FsmString _BULLETVALUE;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _EXPERIENCEVALUE in a string variable.")]
		public FsmString _EXPERIENCEVALUE;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _FREEZETIME in a string variable.")]
		public FsmString _FREEZETIME;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _SLOWDONWRATE in a string variable.")]
		public FsmString _SLOWDONWRATE;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _SELFEXP in a string variable.")]
		public FsmString _SELFEXP;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _ACBOMB in a string variable.")]
		public FsmString _ACBOMB;
				
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			
			_NAME = null;
			_HEALTHVALUE = null;
			_BULLETVALUE = null;
			_EXPERIENCEVALUE = null;
			_FREEZETIME = null;
			_SLOWDONWRATE = null;
			_SELFEXP = null;
			_ACBOMB = null;
			
		}

		public override void OnEnter()
		{
			
			if (databaseObj != null && rowIndex != null)
			{
				GoogleFu.PropsAttributes Database = databaseObj.Value.GetComponent<GoogleFu.PropsAttributes>();
				
				int newIndex = rowIndex.Value;
				
				//Correct Row Index if it is out of range
				int maxRowValue = Database.Rows.Count;				
				// An empty table has no row to read.
				if (maxRowValue == 0) {Finish(); return;}
				// The index wraps instead of being clamped: with 3 rows, -4 becomes -1 and then 2,
				// and 7 becomes 4 and then 1. Without the empty-table return above, a count of 0
				// would leave these loops unable to move the index.
				while (newIndex < 0 ) {newIndex = newIndex + maxRowValue;}
				while (newIndex > maxRowValue-1 ) {newIndex = newIndex - maxRowValue;}
				
				// By now newIndex lies in 0 to Count-1, so Rows is indexed directly.
				GoogleFu.PropsAttributesRow row = Database.Rows[newIndex];
				
				//Get Row Name
				if (rowName != null) {
					// Assumes rowNames runs parallel to Rows; here rowName receives the ID rather
					// than supplying it.
					rowName.Value = Database.rowNames[newIndex];
				}
								
				//Get _NAME
				if (_NAME != null) {
					// Only bound outputs are written; a null field means the column is not wanted.
					_NAME.Value = row._NAME;
				}
				
				//Get _HEALTHVALUE
				if (_HEALTHVALUE != null) {
					_HEALTHVALUE.Value = row._HEALTHVALUE;
				}
				
				//Get _BULLETVALUE
				if (_BULLETVALUE != null) {
					_BULLETVALUE.Value = row._BULLETVALUE;
				}
				
				//Get _EXPERIENCEVALUE
				if (_EXPERIENCEVALUE != null) {
					_EXPERIENCEVALUE.Value = row._EXPERIENCEVALUE;
				}
				
				//Get _FREEZETIME
				if (_FREEZETIME != null) {
					_FREEZETIME.Value = row._FREEZETIME;
				}
				
				//Get _SLOWDONWRATE
				if (_SLOWDONWRATE != null) {
					_SLOWDONWRATE.Value = row._SLOWDONWRATE;
				}
				
				//Get _SELFEXP
				if (_SELFEXP != null) {
					_SELFEXP.Value = row._SELFEXP;
				}
				
				//Get _ACBOMB
				if (_ACBOMB != null) {
					_ACBOMB.Value = row._ACBOMB;
				}
				
			}
			
			// Called on both the normal path and the no-input path, so the action never waits for
			// a later frame.
			Finish();
		}
	}
}
