using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ShieldParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ShieldParameters Database By Index.")]
	public class GetShieldParametersCount : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ShieldParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ShieldParameters database.")]
		public FsmGameObject databaseObj;

		/// <summary>
		/// Row Count of the database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;
		
		/// <summary>
		/// Both fields start unbound, so the count is stored only once a variable is assigned.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowCount = null;
		}
		
		/// <summary>
		/// Stores the number of rows in the shield table. The action does no lookup, despite what
		/// its description says.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowCount != null))
			{
				GoogleFu.ShieldParameters db = databaseObj.Value.GetComponent<GoogleFu.ShieldParameters>();
				
				rowCount.Value = db.Rows.Count;

			}
			
			// Finishes at once, so this action does its work only when the state is entered.
			Finish();
		}
	}
}
