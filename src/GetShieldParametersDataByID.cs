using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ShieldParameters Database.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ShieldParameters Database.")]
	public class GetShieldParametersDataByID : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ShieldParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ShieldParameters database.")]
		public FsmGameObject databaseObj;
		
		/// <summary>
		/// Row name of the entry you wish to retrieve.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("Row name of the entry you wish to retrieve.")]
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
		/// Clears every field, so only the outputs bound in the editor receive values.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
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
		/// Looks up one shield row by its name and copies its values into the bound outputs.
		/// </summary>
		public override void OnEnter()
		{
			// An empty row name is treated like no name at all: nothing is read, and the action
			// still finishes.
			if((databaseObj != null) && (rowName != null) && (rowName.Value != string.Empty))
			{
				GoogleFu.ShieldParameters db = databaseObj.Value.GetComponent<GoogleFu.ShieldParameters>();
				// The row comes from the table's own name lookup, so the name must match a row
				// name in the generated data.
				GoogleFu.ShieldParametersRow r = db.GetRow(rowName.Value);
				
                // Each value is copied only when its output is bound. The rest are left untouched.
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
			
			// Finishes on every path, so the state never waits on this action.
			Finish();
		}
	}
}
