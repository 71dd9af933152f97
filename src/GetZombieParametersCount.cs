using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ZombieParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ZombieParameters Database By Index.")]
	public class GetZombieParametersCount : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ZombieParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ZombieParameters database.")]
		public FsmGameObject databaseObj;

		/// <summary>
		/// Row Count of the database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;
		
		/// <summary>
		/// Both fields start unbound, so nothing is stored until a variable is assigned.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowCount = null;
		}
		
		/// <summary>
		/// Stores the zombie table's row count. The description speaks of an entry, but only the
		/// count is produced.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowCount != null))
			{
				GoogleFu.ZombieParameters db = databaseObj.Value.GetComponent<GoogleFu.ZombieParameters>();
				
				rowCount.Value = db.Rows.Count;

			}
			
			// Completes at once after the single read.
			Finish();
		}
	}
}
