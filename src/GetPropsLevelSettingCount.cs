/*
 * A PlayMaker action that writes the row count of the GoogleFu.PropsLevelSetting component on
 * databaseObj into rowCount and finishes immediately.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsLevelSetting Database By Index.")]
	public class GetPropsLevelSettingCount : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsLevelSetting database.")]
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
			
			// An unbound rowCount skips the read entirely, yet Finish below still runs so the
			// state can proceed.
			if (databaseObj != null && rowCount != null)
			{
				GoogleFu.PropsLevelSetting Database = databaseObj.Value.GetComponent<GoogleFu.PropsLevelSetting>();
				
				rowCount.Value = Database.Rows.Count;
					
			}
			
			Finish();
		}
	}
}
