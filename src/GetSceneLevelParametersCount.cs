/*
 * A PlayMaker action that writes the row count of the GoogleFu.SceneLevelParameters component on
 * databaseObj into rowCount and finishes immediately.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the SceneLevelParameters Database By Index.")]
	public class GetSceneLevelParametersCount : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the SceneLevelParameters database.")]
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
			
			// If rowCount is unbound the read is skipped, but Finish still runs so the state does
			// not hang.
			if (databaseObj != null && rowCount != null)
			{
				GoogleFu.SceneLevelParameters Database = databaseObj.Value.GetComponent<GoogleFu.SceneLevelParameters>();
				
				rowCount.Value = Database.Rows.Count;
					
			}
			
			Finish();
		}
	}
}
