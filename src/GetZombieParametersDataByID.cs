using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ZombieParameters Database.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ZombieParameters Database.")]
	public class GetZombieParametersDataByID : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ZombieParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ZombieParameters database.")]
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
		/// Store the _speed in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _speed in a float variable.")]
		public FsmFloat _speed;
		
		/// <summary>
		/// Store the _attack in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _attack in a int variable.")]
		public FsmInt _attack;
		
		/// <summary>
		/// Store the _health in a float variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _health in a float variable.")]
		public FsmFloat _health;
		
		/// <summary>
		/// Store the _chancetodrop in a int variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _chancetodrop in a int variable.")]
		public FsmInt _chancetodrop;
		
		/// <summary>
		/// Store the _comment in a string variable.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _comment in a string variable.")]
		public FsmString _comment;
		
		/// <summary>
		/// Clears every field, so only the outputs bound in the editor receive values.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowName = null;
			_name = null;
			_speed = null;
			_attack = null;
			_health = null;
			_chancetodrop = null;
			_comment = null;
		}
		
		/// <summary>
		/// Looks up one zombie row by name and copies its values into the bound outputs.
		/// </summary>
		public override void OnEnter()
		{
			// An empty or unbound name skips the lookup, but the action still finishes.
			if((databaseObj != null) && (rowName != null) && (rowName.Value != string.Empty))
			{
				GoogleFu.ZombieParameters db = databaseObj.Value.GetComponent<GoogleFu.ZombieParameters>();
				// The lookup goes by row name, so the name must match a row name in the generated
				// data.
				GoogleFu.ZombieParametersRow r = db.GetRow(rowName.Value);
				
                // Each value is copied only when its output is bound.
                if(_name != null)
				{
					_name.Value = r._name;
				}
				
				if(_speed != null)
				{
					_speed.Value = r._speed;
				}
				
				if(_attack != null)
				{
					_attack.Value = r._attack;
				}
				
				if(_health != null)
				{
					_health.Value = r._health;
				}
				
				if(_chancetodrop != null)
				{
					_chancetodrop.Value = r._chancetodrop;
				}
				
				if(_comment != null)
				{
					_comment.Value = r._comment;
				}
			}
			
			// Finishes on every path, so this state never stalls here.
			Finish();
		}
	}
}
