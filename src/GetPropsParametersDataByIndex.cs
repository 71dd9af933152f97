/*
 * A PlayMaker action that reads one GoogleFu.PropsParameters row by position and copies its row
 * name and eight typed fields into any bound variables. Of those fields, one is a string, two are
 * floats and five are ints. The requested index is wrapped into range and then used for both Rows
 * and rowNames. Reset unbinds every field. OnEnter finishes at once on every path.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsParameters Database By Index.")]
	public class GetPropsParametersDataByIndex : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsParameters database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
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
			rowIndex = null;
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
			
			if (databaseObj != null && rowIndex != null)
			{
				GoogleFu.PropsParameters Database = databaseObj.Value.GetComponent<GoogleFu.PropsParameters>();
				
				int newIndex = rowIndex.Value;
				
				//Correct Row Index if it is out of range
				int maxRowValue = Database.Rows.Count;				
				// An empty table has no row to read.
				if (maxRowValue == 0) {Finish(); return;}
				// The index wraps rather than clamps: with 6 rows, -7 becomes -1 and then 5, and
				// 13 becomes 7 and then 1. The empty-table return above prevents an endless loop
				// when the count is 0.
				while (newIndex < 0 ) {newIndex = newIndex + maxRowValue;}
				while (newIndex > maxRowValue-1 ) {newIndex = newIndex - maxRowValue;}
				
				// newIndex is now within 0 to Count-1, so direct indexing is in range.
				GoogleFu.PropsParametersRow row = Database.Rows[newIndex];
				
				//Get Row Name
				if (rowName != null) {
					// rowName is written here, taken from rowNames at the same position as the
					// row.
					rowName.Value = Database.rowNames[newIndex];
				}
								
				//Get _name
				if (_name != null) {
					// Only bound outputs receive values; null fields are skipped.
					_name.Value = row._name;
				}
				
				//Get _grademin
				if (_grademin != null) {
					// The grade fields feed float variables, while the level, coin and price
					// fields feed int variables.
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
			
			// Called whether or not the inputs were bound, so the action completes in one frame.
			Finish();
		}
	}
}
