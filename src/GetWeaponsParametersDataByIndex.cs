using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the WeaponsParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the WeaponsParameters Database By Index.")]
	public class GetWeaponsParametersDataByIndex : FsmStateAction
	{
		/// <summary>
		/// The object that contains the WeaponsParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the WeaponsParameters database.")]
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
		/// Store the _fireratemin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _fireratemin in a float variable.")]
		public FsmFloat _fireratemin;
		
		/// <summary>
		/// Store the _fireratemax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _fireratemax in a float variable.")]
		public FsmFloat _fireratemax;
		
		/// <summary>
		/// Store the _clipsizemin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _clipsizemin in a float variable.")]
		public FsmFloat _clipsizemin;
		
		/// <summary>
		/// Store the _clipsizemax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _clipsizemax in a float variable.")]
		public FsmFloat _clipsizemax;
		
		/// <summary>
		/// Store the _reloadingspeedmin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reloadingspeedmin in a float variable.")]
		public FsmFloat _reloadingspeedmin;
		
		/// <summary>
		/// Store the _reloadingspeedmax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reloadingspeedmax in a float variable.")]
		public FsmFloat _reloadingspeedmax;
		
		/// <summary>
		/// Store the _damagemin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _damagemin in a float variable.")]
		public FsmFloat _damagemin;
		
		/// <summary>
		/// Store the _damagemax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _damagemax in a float variable.")]
		public FsmFloat _damagemax;
		
		/// <summary>
		/// Store the _accuracymin in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _accuracymin in a float variable.")]
		public FsmFloat _accuracymin;
		
		/// <summary>
		/// Store the _accuracymax in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _accuracymax in a float variable.")]
		public FsmFloat _accuracymax;
		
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
		/// Store the _bulletprice in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _bulletprice in a int variable.")]
		public FsmInt _bulletprice;
		
		/// <summary>
		/// Clears the index and the outputs so that only the bindings made in the editor apply.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			_name = null;
			_fireratemin = null;
			_fireratemax = null;
			_clipsizemin = null;
			_clipsizemax = null;
			_reloadingspeedmin = null;
			_reloadingspeedmax = null;
			_damagemin = null;
			_damagemax = null;
			_accuracymin = null;
			_accuracymax = null;
			_levelsmax = null;
			_unlocklevel = null;
			_upgradecoin = null;
			_unlockprice = null;
			_bulletprice = null;
		}
		
		/// <summary>
		/// Reads one weapon row by wrapped index into the bound outputs, and can also report that
		/// row's name.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowIndex != null))
			{
				GoogleFu.WeaponsParameters db = databaseObj.Value.GetComponent<GoogleFu.WeaponsParameters>();
				int index = rowIndex.Value;
				int rowCount = db.Rows.Count;
				// An empty table has no row to read.
				if(rowCount == 0)
				{
					Finish();
					return;
				}
				// Wraps negative indices upward by the table length. With 6 rows, -2 becomes 4.
				while(index < 0)
				{
					index += rowCount;
				}
				// Wraps large indices downward. With 6 rows, 6 becomes 0 and 13 becomes 1.
				while(index > rowCount-1)
				{
					index -= rowCount;
				}
				GoogleFu.WeaponsParametersRow r = db.Rows[index];
				
				// The name is written whenever its variable is bound.
				if(rowName != null)
				{
					rowName.Value = db.rowNames[index];
				}
				
				// Each field is copied only if its output is bound.
				if(_name != null)
				{
					_name.Value = r._name;
				}
				
				if(_fireratemin != null)
				{
					_fireratemin.Value = r._fireratemin;
				}
				
				if(_fireratemax != null)
				{
					_fireratemax.Value = r._fireratemax;
				}
				
				if(_clipsizemin != null)
				{
					_clipsizemin.Value = r._clipsizemin;
				}
				
				if(_clipsizemax != null)
				{
					_clipsizemax.Value = r._clipsizemax;
				}
				
				if(_reloadingspeedmin != null)
				{
					_reloadingspeedmin.Value = r._reloadingspeedmin;
				}
				
				if(_reloadingspeedmax != null)
				{
					_reloadingspeedmax.Value = r._reloadingspeedmax;
				}
				
				if(_damagemin != null)
				{
					_damagemin.Value = r._damagemin;
				}
				
				if(_damagemax != null)
				{
					_damagemax.Value = r._damagemax;
				}
				
				if(_accuracymin != null)
				{
					_accuracymin.Value = r._accuracymin;
				}
				
				if(_accuracymax != null)
				{
					_accuracymax.Value = r._accuracymax;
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
				
				if(_bulletprice != null)
				{
					_bulletprice.Value = r._bulletprice;
				}
			}
			
			// Always reached, so the action completes on the frame it is entered.
			Finish();
		}
	}
}
