using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the WeaponsParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the WeaponsParameters Database By Index.")]
	public class GetWeaponsParametersCount : FsmStateAction
	{
		/// <summary>
		/// The object that contains the WeaponsParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the WeaponsParameters database.")]
		public FsmGameObject databaseObj;

		/// <summary>
		/// Row Count of the database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;
		
		/// <summary>
		/// Both fields start unbound, so nothing is written until a variable is assigned.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowCount = null;
		}
		
		/// <summary>
		/// Stores the weapon table's row count. The description speaks of an entry, but only the
		/// count is produced.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowCount != null))
			{
				GoogleFu.WeaponsParameters db = databaseObj.Value.GetComponent<GoogleFu.WeaponsParameters>();
				
				rowCount.Value = db.Rows.Count;

			}
			
			// Completes at once after the single read.
			Finish();
		}
	}
}
