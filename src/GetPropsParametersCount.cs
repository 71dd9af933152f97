/*
 * A PlayMaker action that stores the number of rows in the GoogleFu.PropsParameters component on
 * databaseObj into rowCount and then finishes at once.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsParameters Database By Index.")]
	public class GetPropsParametersCount : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsParameters database.")]
		public FsmGameObject databaseObj;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;
				
		public override void Reset()
		{
			databaseObj = null;
			rowCount = null;
			
		}

		public override void OnEnter()
		{
			
			// Without a bound rowCount nothing is read, but Finish still runs so the state
			// continues.
			if (databaseObj != null && rowCount != null)
			{
				GoogleFu.PropsParameters Database = databaseObj.Value.GetComponent<GoogleFu.PropsParameters>();
				
				rowCount.Value = Database.Rows.Count;
					
			}
			
			Finish();
		}
	}
}
