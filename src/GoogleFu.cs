/*
 * Keeps the game's sheet tables as components on a GameObject: a table holds its rows in Rows and
 * their names in rowNames at matching positions, and GetRow turns a name into its position and
 * takes the row at that same position. Eight table classes close the generic class over their row
 * type, and each row class is a plain set of public fields, one per column. The example fills both
 * lists directly, and the tests fill them through reflection on the Rows and rowNames fields, so
 * those field names must stay as they are.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	/// <summary>
	/// A table of the game's sheet, as a component on a GameObject. The scene fills Rows and
	/// rowNames, the sheet's row names, in the same order.
	/// </summary>
	public abstract class GoogleFuTable<TRow> : MonoBehaviour where TRow : class
	{
		/// <summary>
		/// Nothing ties this list to rowNames, so whoever fills the table must add a row and its
		/// name together to keep the two lists the same length and in step.
		/// </summary>
		public List<TRow> Rows = new List<TRow>();
		public List<string> rowNames = new List<string>();

		/// <summary>
		/// Returns the row of that name, or null when no row has it.
		/// </summary>
		public TRow GetRow(string name)
		{
			// List.IndexOf uses ordinal, case-sensitive string equality and returns the first
			// match, so a duplicated name always finds its first row and a null name matches only
			// a null entry.
			int index = rowNames.IndexOf(name);
			// For example, with names WALKER, RUNNER, BRUTE, "RUNNER" gives index 1 and so
			// Rows[1], and "runner" gives -1 and so null; a name whose position lies past the end
			// of Rows throws ArgumentOutOfRangeException.
			return index < 0 ? null : Rows[index];
		}
	}

	public class PlayerLevelParameters : GoogleFuTable<PlayerLevelParametersRow> {}
	public class PropsAttributes : GoogleFuTable<PropsAttributesRow> {}
	public class PropsLevelSetting : GoogleFuTable<PropsLevelSettingRow> {}
	public class PropsParameters : GoogleFuTable<PropsParametersRow> {}
	public class SceneLevelParameters : GoogleFuTable<SceneLevelParametersRow> {}
	public class ShieldParameters : GoogleFuTable<ShieldParametersRow> {}
	public class WeaponsParameters : GoogleFuTable<WeaponsParametersRow> {}
	public class ZombieParameters : GoogleFuTable<ZombieParametersRow> {}

	/// <summary>
	/// System.Serializable lets Unity's serializer store the public fields of these rows with the
	/// component that holds them.
	/// </summary>
	[System.Serializable]
	public class PlayerLevelParametersRow
	{
		public int _exp;
		public int _reward;
		public int _health;
	}

	/// <summary>
	/// Every column of this row and of PropsLevelSettingRow is a string, so numbers in those sheets
	/// are kept as text.
	/// </summary>
	[System.Serializable]
	public class PropsAttributesRow
	{
		public string _NAME;
		public string _HEALTHVALUE;
		public string _BULLETVALUE;
		public string _EXPERIENCEVALUE;
		public string _FREEZETIME;
		public string _SLOWDONWRATE;
		public string _SELFEXP;
		public string _ACBOMB;
	}

	[System.Serializable]
	public class PropsLevelSettingRow
	{
		public string _NUMOFRTPROPS;
		public string _TYPEOFRTPROPS;
		public string _PROPSBAGCAPACITY;
	}

	[System.Serializable]
	public class PropsParametersRow
	{
		public string _name;
		public float _grademin;
		public float _grademax;
		public int _levelsmax;
		public int _unlocklevel;
		public int _upgradecoin;
		public int _unlockprice;
		public int _price;
	}

	[System.Serializable]
	public class SceneLevelParametersRow
	{
		public string _name;
		public int _waves;
		public int _unitsperwave;
		public int _totalzombies;
		public float _timebetweenwaves;
		public float _timebetweeneachzombie;
		public string _zombies;
		public int _playerspawnpoint;
		public string _zombiesspawnpoints;
		public int _reward;
		public string _scenes;
	}

	[System.Serializable]
	public class ShieldParametersRow
	{
		public string _name;
		public float _healthmin;
		public float _healthmax;
		public int _levelsmax;
		public int _unlocklevel;
		public int _upgradecoin;
		public int _unlockprice;
	}

	[System.Serializable]
	public class WeaponsParametersRow
	{
		public string _name;
		public float _fireratemin;
		public float _fireratemax;
		public float _clipsizemin;
		public float _clipsizemax;
		public float _reloadingspeedmin;
		public float _reloadingspeedmax;
		public float _damagemin;
		public float _damagemax;
		public float _accuracymin;
		public float _accuracymax;
		public int _levelsmax;
		public int _unlocklevel;
		public int _upgradecoin;
		public int _unlockprice;
		public int _bulletprice;
	}

	[System.Serializable]
	public class ZombieParametersRow
	{
		public string _name;
		public float _speed;
		public int _attack;
		public float _health;
		public int _chancetodrop;
		public string _comment;
	}
}
