/*
 * A PlayMaker action that finds a GoogleFu.SceneLevelParameters row by the name in rowName and
 * copies eleven of its fields into bound variables. The outputs are four strings, five ints and
 * two floats, each matched to the type of its row field. Reset unbinds every field. OnEnter does
 * the lookup once and calls Finish, so any subset of columns can be pulled in a single step.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the SceneLevelParameters Database.")]
	public class GetSceneLevelParametersDataByID : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the SceneLevelParameters database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row name of the entry you wish to retrieve.")]
		public FsmString rowName;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _waves in a int variable.")]
		public FsmInt _waves;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unitsperwave in a int variable.")]
		public FsmInt _unitsperwave;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _totalzombies in a int variable.")]
		public FsmInt _totalzombies;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweenwaves in a float variable.")]
		public FsmFloat _timebetweenwaves;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweeneachzombie in a float variable.")]
		public FsmFloat _timebetweeneachzombie;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombies in a string variable.")]
		public FsmString _zombies;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _playerspawnpoint in a int variable.")]
		public FsmInt _playerspawnpoint;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombiesspawnpoints in a string variable.")]
		public FsmString _zombiesspawnpoints;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reward in a int variable.")]
		public FsmInt _reward;
		
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _scenes in a string variable.")]
		public FsmString _scenes;
				
		public override void Reset()
		{
			databaseObj = null;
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

		public override void OnEnter()
		{
			// A missing rowName variable or an empty name skips the lookup, so every output keeps
			// its previous value.
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				GoogleFu.SceneLevelParameters Database = databaseObj.Value.GetComponent<GoogleFu.SceneLevelParameters>();
				
				// The row is fetched by name through GetRow, not by index.
				GoogleFu.SceneLevelParametersRow row = Database.GetRow(rowName.Value);
				
				//Get _name
				if (_name != null) {
					// Each copy runs only when its variable is bound, letting a state read just
					// the columns it uses.
					_name.Value = row._name;
				}
				
				//Get _waves
				if (_waves != null) {
					_waves.Value = row._waves;
				}
				
				//Get _unitsperwave
				if (_unitsperwave != null) {
					_unitsperwave.Value = row._unitsperwave;
				}
				
				//Get _totalzombies
				if (_totalzombies != null) {
					_totalzombies.Value = row._totalzombies;
				}
				
				//Get _timebetweenwaves
				if (_timebetweenwaves != null) {
					// The two timing fields go into float variables; the counts, the spawn point
					// and the reward go into int variables.
					_timebetweenwaves.Value = row._timebetweenwaves;
				}
				
				//Get _timebetweeneachzombie
				if (_timebetweeneachzombie != null) {
					_timebetweeneachzombie.Value = row._timebetweeneachzombie;
				}
				
				//Get _zombies
				if (_zombies != null) {
					// _zombies, _zombiesspawnpoints and _scenes are copied as plain strings;
					// nothing in this action splits or parses them.
					_zombies.Value = row._zombies;
				}
				
				//Get _playerspawnpoint
				if (_playerspawnpoint != null) {
					_playerspawnpoint.Value = row._playerspawnpoint;
				}
				
				//Get _zombiesspawnpoints
				if (_zombiesspawnpoints != null) {
					_zombiesspawnpoints.Value = row._zombiesspawnpoints;
				}
				
				//Get _reward
				if (_reward != null) {
					_reward.Value = row._reward;
				}
				
				//Get _scenes
				if (_scenes != null) {
					_scenes.Value = row._scenes;
				}
				
			}
			
			// Reached on every path, so the state proceeds in the same frame.
			Finish();
		}
	}
}
