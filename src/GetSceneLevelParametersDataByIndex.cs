using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the SceneLevelParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the SceneLevelParameters Database By Index.")]
	public class GetSceneLevelParametersDataByIndex : FsmStateAction
	{
		/// <summary>
		/// The object that contains the SceneLevelParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the SceneLevelParameters database.")]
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
		/// Store the _waves in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _waves in a int variable.")]
		public FsmInt _waves;
		
		/// <summary>
		/// Store the _unitsperwave in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unitsperwave in a int variable.")]
		public FsmInt _unitsperwave;
		
		/// <summary>
		/// Store the _totalzombies in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _totalzombies in a int variable.")]
		public FsmInt _totalzombies;
		
		/// <summary>
		/// Store the _timebetweenwaves in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweenwaves in a float variable.")]
		public FsmFloat _timebetweenwaves;
		
		/// <summary>
		/// Store the _timebetweeneachzombie in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweeneachzombie in a float variable.")]
		public FsmFloat _timebetweeneachzombie;
		
		/// <summary>
		/// Store the _zombies in a string variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombies in a string variable.")]
		public FsmString _zombies;
		
		/// <summary>
		/// Store the _playerspawnpoint in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _playerspawnpoint in a int variable.")]
		public FsmInt _playerspawnpoint;
		
		/// <summary>
		/// Store the _zombiesspawnpoints in a string variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombiesspawnpoints in a string variable.")]
		public FsmString _zombiesspawnpoints;
		
		/// <summary>
		/// Store the _reward in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reward in a int variable.")]
		public FsmInt _reward;
		
		/// <summary>
		/// Store the _scenes in a string variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _scenes in a string variable.")]
		public FsmString _scenes;
		
		/// <summary>
		/// Clears every field to null so each output is skipped until it is bound to a variable in
		/// the editor.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			_name = null;
			_waves = null;
			_unitsperwave = null;
			_totalzombies = null;
			_timebetweenwaves = null;
			_timebetweeneachzombie = null;
			_zombies = null;
			_playerspawnpoint = null;
			_zombiesspawnpoints = null;
			_reward = null;
			_scenes = null;
		}
		
		/// <summary>
		/// Reads one row, chosen by wrapped index, into whichever outputs are bound, then finishes
		/// in the same frame.
		/// </summary>
		public override void OnEnter()
		{
			// Without a database object or an index nothing is read, but the action still finishes
			// so the state never stalls.
			if((databaseObj != null) && (rowIndex != null))
			{
				GoogleFu.SceneLevelParameters db = databaseObj.Value.GetComponent<GoogleFu.SceneLevelParameters>();
				int index = rowIndex.Value;
				int rowCount = db.Rows.Count;
				// An empty table has no row to read.
				if(rowCount == 0)
				{
					Finish();
					return;
				}
				// Wraps the index into 0..rowCount-1 by whole table lengths. With 5 rows, -1
				// becomes 4 and -6 becomes 4.
				while(index < 0)
				{
					index += rowCount;
				}
				// Counts down from the top in the same way. With 5 rows, 7 becomes 2 and 12
				// becomes 2.
				while(index > rowCount-1)
				{
					index -= rowCount;
				}
				GoogleFu.SceneLevelParametersRow r = db.Rows[index];
				
				// The row name is written back whenever its variable is bound.
				if(rowName != null)
				{
					// rowNames shares its ordering with Rows, so the wrapped index picks the name
					// of the row just read.
					rowName.Value = db.rowNames[index];
				}
				
				// Each output is copied only when bound. Unbound ones keep their values and do not
				// stop the other copies.
				if(_name != null)
				{
					_name.Value = r._name;
				}
				
				if(_waves != null)
				{
					_waves.Value = r._waves;
				}
				
				if(_unitsperwave != null)
				{
					_unitsperwave.Value = r._unitsperwave;
				}
				
				if(_totalzombies != null)
				{
					_totalzombies.Value = r._totalzombies;
				}
				
				if(_timebetweenwaves != null)
				{
					_timebetweenwaves.Value = r._timebetweenwaves;
				}
				
				if(_timebetweeneachzombie != null)
				{
					_timebetweeneachzombie.Value = r._timebetweeneachzombie;
				}
				
				if(_zombies != null)
				{
					_zombies.Value = r._zombies;
				}
				
				if(_playerspawnpoint != null)
				{
					_playerspawnpoint.Value = r._playerspawnpoint;
				}
				
				if(_zombiesspawnpoints != null)
				{
					_zombiesspawnpoints.Value = r._zombiesspawnpoints;
				}
				
				if(_reward != null)
				{
					_reward.Value = r._reward;
				}
				
				if(_scenes != null)
				{
					_scenes.Value = r._scenes;
				}
			}
			
			// Finish is reached on both paths, so the state machine moves on whether or not a row
			// was read.
			Finish();
		}
	}
}
