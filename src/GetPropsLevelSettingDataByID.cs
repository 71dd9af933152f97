/*
 * A PlayMaker action that finds a GoogleFu.PropsLevelSetting row by the name in rowName and copies
 * its three fields into any bound string variables. Reset unbinds every field. OnEnter does the
 * lookup once and then calls Finish.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsLevelSetting Database.")]
	public class GetPropsLevelSettingDataByID : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsLevelSetting database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row name of the entry you wish to retrieve.")]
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
			rowName = null;
			
			_NUMOFRTPROPS = null;
			_TYPEOFRTPROPS = null;
			_PROPSBAGCAPACITY = null;
			
		}

		public override void OnEnter()
		{
			// A missing rowName variable or an empty name skips the lookup and leaves the outputs
			// untouched.
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				GoogleFu.PropsLevelSetting Database = databaseObj.Value.GetComponent<GoogleFu.PropsLevelSetting>();
				
				// The lookup goes by name through GetRow, not by position.
				GoogleFu.PropsLevelSettingRow row = Database.GetRow(rowName.Value);
				
				//Get _NUMOFRTPROPS
				if (_NUMOFRTPROPS != null) {
					// Each copy is guarded so that only bound outputs are written.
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
			
			// Runs whether or not a lookup happened, so the state always moves on.
			Finish();
		}
	}
}
