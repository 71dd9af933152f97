/*
 * A PlayMaker action that stores the number of rows in the GoogleFu.PropsAttributes component on
 * databaseObj into rowCount and then finishes at once.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsAttributes Database By Index.")]
	public class GetPropsAttributesCount : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the PropsAttributes database.")]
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
			
			// With no rowCount variable bound nothing is read, but Finish still runs so the state
			// does not stall.
			if (databaseObj != null && rowCount != null)
			{
				GoogleFu.PropsAttributes Database = databaseObj.Value.GetComponent<GoogleFu.PropsAttributes>();
				
				rowCount.Value = Database.Rows.Count;
					
			}
			
			Finish();
		}
	}
}
