using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
// ReSharper disable once CheckNamespace
	/// <summary>
	/// Gets the specified entry in the ZombieParameters Database By Index.
	/// </summary>
	[ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the ZombieParameters Database By Index.")]
	public class GetZombieParametersDataByIndex : FsmStateAction
	{
		/// <summary>
		/// The object that contains the ZombieParameters database.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ZombieParameters database.")]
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
		/// Clears the index and the outputs. Fields that stay unbound are skipped.
		/// </summary>
		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			rowName = null;
			_name = null;
			_speed = null;
			_attack = null;
			_health = null;
			_chancetodrop = null;
			_comment = null;
		}
		
		/// <summary>
		/// Reads one zombie row by wrapped index and fills the bound outputs.
		/// </summary>
		public override void OnEnter()
		{
			if((databaseObj != null) && (rowIndex != null))
			{
				GoogleFu.ZombieParameters db = databaseObj.Value.GetComponent<GoogleFu.ZombieParameters>();
				int index = rowIndex.Value;
				int rowCount = db.Rows.Count;
				// An empty table has no row to read.
				if(rowCount == 0)
				{
					Finish();
					return;
				}
				// Negative indices count back from the end. With 3 rows, -1 becomes 2.
				while(index < 0)
				{
					index += rowCount;
				}
				// Indices past the end wrap to the start. With 3 rows, 4 becomes 1.
				while(index > rowCount-1)
				{
					index -= rowCount;
				}
				GoogleFu.ZombieParametersRow r = db.Rows[index];
				
				// The row name is filled in whenever its variable is bound.
				if(rowName != null)
				{
					rowName.Value = db.rowNames[index];
				}
				
				// Each output is independent and copied only if bound.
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
			
			// Always finishes, whether or not a row was read.
			Finish();
		}
	}
}
