/*
 * A PlayMaker action that, when its state is entered, reads one row of the
 * GoogleFu.PlayerLevelParameters component on databaseObj by position. It copies that row's name
 * and its _exp, _reward and _health values into whichever FSM variables are bound. Reset unbinds
 * every field. OnEnter does the whole lookup at once and calls Finish on every path, so the action
 * never stays running across frames.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PlayerLevelParameters Database By Index.")]
	public class GetPlayerLevelParametersDataByIndex : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PlayerLevelParameters database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _exp in a int variable.")]
		public FsmInt _exp;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reward in a int variable.")]
		public FsmInt _reward;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _health in a int variable.")]
		public FsmInt _health;
				
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			
			_exp = null;
			_reward = null;
			_health = null;
			
		}

		public override void OnEnter()
		{
			
			if (databaseObj != null && rowIndex != null)
			{
				GoogleFu.PlayerLevelParameters Database = databaseObj.Value.GetComponent<GoogleFu.PlayerLevelParameters>();
				
				int newIndex = rowIndex.Value;
				
				//Correct Row Index if it is out of range
				int maxRowValue = Database.Rows.Count;				
				// An empty table has no row to read.
				if (maxRowValue == 0) {Finish(); return;}
				// The index wraps instead of being clamped: with 5 rows, -2 becomes 3, and 12
				// becomes 7 and then 2. The zero-row return above keeps these loops from spinning
				// forever, since adding or subtracting 0 never moves the index.
				while (newIndex < 0 ) {newIndex = newIndex + maxRowValue;}
				while (newIndex > maxRowValue-1 ) {newIndex = newIndex - maxRowValue;}
				
				GoogleFu.PlayerLevelParametersRow row = Database.Rows[newIndex];
				
				//Get Row Name
				if (rowName != null) {
					// Relies on rowNames lining up with Rows, so the same wrapped index gives this
					// row's ID; rowName is an output here, not a search key.
					rowName.Value = Database.rowNames[newIndex];
				}
								
				//Get _exp
				if (_exp != null) {
					// Each output is written only when a variable is bound; unbound (null) outputs
					// are skipped and keep their old values.
					_exp.Value = row._exp;
				}
				
				//Get _reward
				if (_reward != null) {
					_reward.Value = row._reward;
				}
				
				//Get _health
				if (_health != null) {
					_health.Value = row._health;
				}
				
			}
			
			Finish();
		}
	}
}
