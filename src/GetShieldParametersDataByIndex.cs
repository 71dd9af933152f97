using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ShieldParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ShieldParameters Database By Index.")]
	public class GetShieldParametersDataByIndex : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ShieldParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ShieldParameters database.")]
		public FsmGameObject databaseObj;

		/// <summary>
		/// Row index of the entry you wish to retrieve.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;
		
		/// <summary>
		/// Row ID of the entry.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;
		
		/// <summary>
		/// Store the _name in a string variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;
		
		/// <summary>
		/// Store the _healthmin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _healthmin in a float variable.")]
		public FsmFloat _healthmin;
		
		/// <summary>
		/// Store the _healthmax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _healthmax in a float variable.")]
		public FsmFloat _healthmax;
		
		/// <summary>
		/// Store the _levelsmax in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _levelsmax in a int variable.")]
		public FsmInt _levelsmax;
		
		/// <summary>
		/// Store the _unlocklevel in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlocklevel in a int variable.")]
		public FsmInt _unlocklevel;
		
		/// <summary>
		/// Store the _upgradecoin in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _upgradecoin in a int variable.")]
		public FsmInt _upgradecoin;
		
		/// <summary>
		/// Store the _unlockprice in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlockprice in a int variable.")]
		public FsmInt _unlockprice;
		
		/// <summary>
		/// Clears the inputs and outputs so that only the fields bound in the editor take part.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			_name = null;
			_healthmin = null;
			_healthmax = null;
			_levelsmax = null;
			_unlocklevel = null;
			_upgradecoin = null;
			_unlockprice = null;
		}
		
		/// <summary>
		/// Reads one shield row by wrapped index and fills the bound outputs. Any index wraps
		/// around the table length.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowIndex != null))
			{
				GoogleFu.ShieldParameters db = databaseObj.Value.GetComponent<GoogleFu.ShieldParameters>();
				int index = rowIndex.Value;
				int rowCount = db.Rows.Count;
				// An empty table has no row to read.
				if(rowCount == 0)
				{
					Finish();
					return;
				}
				// Adds the row count until the index is no longer negative. With 4 rows, -1
				// becomes 3.
				while(index < 0)
				{
					index += rowCount;
				}
				// Subtracts the row count until the index is in range. With 4 rows, 9 becomes 1.
				while(index > rowCount-1)
				{
					index -= rowCount;
				}
				GoogleFu.ShieldParametersRow r = db.Rows[index];
				
				// The name is filled in whenever its variable is bound.
				if(rowName != null)
				{
					rowName.Value = db.rowNames[index];
				}
				
				// Outputs are independent: each is copied only if bound.
				if(_name != null)
				{
					_name.Value = r._name;
				}
				
				if(_healthmin != null)
				{
					_healthmin.Value = r._healthmin;
				}
				
				if(_healthmax != null)
				{
					_healthmax.Value = r._healthmax;
				}
				
				if(_levelsmax != null)
				{
					_levelsmax.Value = r._levelsmax;
				}
				
				if(_unlocklevel != null)
				{
					_unlocklevel.Value = r._unlocklevel;
				}
				
				if(_upgradecoin != null)
				{
					_upgradecoin.Value = r._upgradecoin;
				}
				
				if(_unlockprice != null)
				{
					_unlockprice.Value = r._unlockprice;
				}
			}
			
			// Runs on both paths, so the action always completes on entry.
			Finish();
		}
	}
}
