/*
 * A PlayMaker action that finds a GoogleFu.PropsAttributes row by the name held in rowName and
 * copies eight of its fields into any bound string variables. Each row field is assigned straight
 * to an FsmString value, with no conversion in this action. Reset unbinds every field. OnEnter
 * runs the lookup once and calls Finish on every path.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsAttributes Database.")]
	public class GetPropsAttributesDataByID : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsAttributes database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row name of the entry you wish to retrieve.")]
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
			// A missing rowName variable or an empty name skips the lookup, so every output keeps
			// its previous value; Finish still follows.
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				GoogleFu.PropsAttributes Database = databaseObj.Value.GetComponent<GoogleFu.PropsAttributes>();
				
				// The row is fetched by name through the component's GetRow rather than by
				// position, so rowName is an input here, unlike in the by-index action.
				GoogleFu.PropsAttributesRow row = Database.GetRow(rowName.Value);
				
				//Get _NAME
				if (_NAME != null) {
					// Each copy runs only if its variable is bound, so a state can pull just the
					// columns it needs.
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
			
			// Reached on every path, so the state moves on in the same frame.
			Finish();
		}
	}
}
