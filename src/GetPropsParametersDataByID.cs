/*
 * A PlayMaker action that finds a GoogleFu.PropsParameters row by the name in rowName and copies
 * eight of its fields into bound variables. The outputs mix types: one string, two floats and five
 * ints, each matched to its row field. Reset unbinds every field. OnEnter does the lookup once and
 * calls Finish.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsParameters Database.")]
	public class GetPropsParametersDataByID : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsParameters database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row name of the entry you wish to retrieve.")]
		public FsmString rowName;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _grademin in a float variable.")]
		public FsmFloat _grademin;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _grademax in a float variable.")]
		public FsmFloat _grademax;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _levelsmax in a int variable.")]
		public FsmInt _levelsmax;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlocklevel in a int variable.")]
		public FsmInt _unlocklevel;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _upgradecoin in a int variable.")]
		public FsmInt _upgradecoin;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlockprice in a int variable.")]
		public FsmInt _unlockprice;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _price in a int variable.")]
		public FsmInt _price;
				
		public override void Reset()
		{
			databaseObj = null;
			rowName = null;
			
			_name = null;
			_grademin = null;
			_grademax = null;
			_levelsmax = null;
			_unlocklevel = null;
			_upgradecoin = null;
			_unlockprice = null;
			_price = null;
			
		}

		public override void OnEnter()
		{
			// A missing rowName variable or an empty name skips the lookup, leaving every output
			// with its previous value.
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				GoogleFu.PropsParameters Database = databaseObj.Value.GetComponent<GoogleFu.PropsParameters>();
				
				// Rows are located by name via GetRow, so rowName is an input to this action.
				GoogleFu.PropsParametersRow row = Database.GetRow(rowName.Value);
				
				//Get _name
				if (_name != null) {
					// Each output is filled only when its variable is bound.
					_name.Value = row._name;
				}
				
				//Get _grademin
				if (_grademin != null) {
					// _grademin and _grademax go into float variables, and the remaining numeric
					// fields go into int variables, so each bound variable must be of the matching
					// kind.
					_grademin.Value = row._grademin;
				}
				
				//Get _grademax
				if (_grademax != null) {
					_grademax.Value = row._grademax;
				}
				
				//Get _levelsmax
				if (_levelsmax != null) {
					_levelsmax.Value = row._levelsmax;
				}
				
				//Get _unlocklevel
				if (_unlocklevel != null) {
					_unlocklevel.Value = row._unlocklevel;
				}
				
				//Get _upgradecoin
				if (_upgradecoin != null) {
					_upgradecoin.Value = row._upgradecoin;
				}
				
				//Get _unlockprice
				if (_unlockprice != null) {
					_unlockprice.Value = row._unlockprice;
				}
				
				//Get _price
				if (_price != null) {
					_price.Value = row._price;
				}
				
			}
			
			// Reached on both paths, so the state advances without waiting.
			Finish();
		}
	}
}
