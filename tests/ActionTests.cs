/*
 * Tests the generated table actions through reflection alone. Each test builds a GameObject whose
 * table has three rows of distinct values, creates an action by name, resets it, binds the
 * database and its variables, and enters it in a one-state Fsm. It then compares the bound
 * variables with the row's columns. Outputs are the action's fields whose names begin with an
 * underscore, matched to the row's fields of the same name. Theories run over the tables in
 * Tables, with PlayerLevelParameters added only for DataByIndex, and two facts drive
 * GotoPreviousState and read its log through a redirected Console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class ActionTests
{
	/// <summary>
	/// Both the actions and the GoogleFu tables are looked up in this assembly, and a type name not
	/// found there gives null, which fails the test at MakeGenericMethod or CreateInstance.
	/// </summary>
	private static readonly Assembly Actions = typeof(GotoPreviousState).Assembly;

	/// <summary>
	/// A GameObject holding the table with rows named ROW0 to ROW2, each column of each row
	/// holding a value of its own.
	/// </summary>
	private static GameObject Database(string table, out IList rows)
	{
		GameObject database = new GameObject();
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(Actions.GetType("GoogleFu." + table));
		object component = add.Invoke(database, null);
		rows = (IList)component.GetType().GetField("Rows").GetValue(component);
		List<string> names = (List<string>)component.GetType().GetField("rowNames").GetValue(component);
		Type rowType = rows.GetType().GetGenericArguments()[0];
		for (int i = 0; i < 3; i++)
		{
			object row = Activator.CreateInstance(rowType);
			// Each row's values start past 100 * i, so they stay distinct across rows; for
			// ZombieParametersRow row 1 they are "v101", 102.5, 103, 104.5, 105 and "v106".
			int value = 100 * i;
			foreach (FieldInfo column in rowType.GetFields())
			{
				value++;
				// Any column that is neither string nor int gets a boxed float, so row classes
				// used here must hold only string, int and float fields.
				column.SetValue(row, column.FieldType == typeof(string) ? "v" + value : column.FieldType == typeof(int) ? value : (object)(value + 0.5f));
			}
			rows.Add(row);
			names.Add("ROW" + i);
		}
		return database;
	}

	/// <summary>
	/// Resets the action as the editor does, binds the database and what bind sets, and enters
	/// the action's state as the host does.
	/// </summary>
	private static FsmStateAction Enter(string actionName, GameObject database, Action<FsmStateAction> bind)
	{
		FsmStateAction action = (FsmStateAction)Activator.CreateInstance(Actions.GetType("HutongGames.PlayMaker.Actions." + actionName));
		action.Reset();
		Set(action, "databaseObj", new FsmGameObject { Value = database });
		bind(action);
		// A new Fsm has no previous state, and SetState runs OnEnter synchronously, so Finished
		// can be checked as soon as it returns.
		new Fsm().SetState(new FsmState(actionName, action));
		// Every action is expected to call Finish within OnEnter, including on empty tables and
		// unmatched names.
		Assert.True(action.Finished);
		return action;
	}

	private static void Set(FsmStateAction action, string field, object variable)
	{
		action.GetType().GetField(field).SetValue(action, variable);
	}

	private static IEnumerable<FieldInfo> Outputs(FsmStateAction action)
	{
		return action.GetType().GetFields().Where(field => field.Name.StartsWith("_"));
	}

	private static void BindOutputs(FsmStateAction action)
	{
		foreach (FieldInfo output in Outputs(action))
		{
			// Each output gets a fresh variable of its declared type, so the default Value it
			// starts with is replaced only if the action writes to it.
			output.SetValue(action, Activator.CreateInstance(output.FieldType));
		}
	}

	/// <summary>
	/// Every output holds the value of the row's column of the same name.
	/// </summary>
	private static void AssertRead(FsmStateAction action, object row)
	{
		foreach (FieldInfo output in Outputs(action))
		{
			object variable = output.GetValue(action);
			// Boxed values are compared with Equals, so each output's variable type must match its
			// column's type; a float column read into an FsmInt would never compare equal.
			Assert.Equal(row.GetType().GetField(output.Name).GetValue(row), variable.GetType().GetProperty("Value").GetValue(variable));
		}
	}

	/// <summary>
	/// The tables that have a Count, a DataByID and a DataByIndex action.
	/// </summary>
	public static readonly TheoryData<string> Tables = new TheoryData<string>
	{
		"PropsAttributes", "PropsLevelSetting", "PropsParameters", "SceneLevelParameters",
		"ShieldParameters", "WeaponsParameters", "ZombieParameters"
	};

	[Theory]
	[MemberData(nameof(Tables))]
	public void CountStoresTheRowCount(string table)
	{
		FsmInt rowCount = new FsmInt();
		Enter("Get" + table + "Count", Database(table, out _), action => Set(action, "rowCount", rowCount));
		// Database always adds exactly three rows.
		Assert.Equal(3, rowCount.Value);
	}

	[Theory]
	[MemberData(nameof(Tables))]
	public void DataByIDReadsTheNamedRow(string table)
	{
		GameObject database = Database(table, out IList rows);
		FsmStateAction read = Enter("Get" + table + "DataByID", database, action =>
		{
			Set(action, "rowName", new FsmString { Value = "ROW1" });
			BindOutputs(action);
		});
		AssertRead(read, rows[1]);
	}

	[Theory]
	[InlineData("PlayerLevelParameters")]
	[MemberData(nameof(Tables))]
	public void DataByIndexReadsTheRowAndItsName(string table)
	{
		GameObject database = Database(table, out IList rows);
		// Holds the name of the row that an earlier run read.
		FsmString rowName = new FsmString { Value = "ROW0" };
		FsmStateAction read = Enter("Get" + table + "DataByIndex", database, action =>
		{
			Set(action, "rowIndex", new FsmInt { Value = 2 });
			Set(action, "rowName", rowName);
			BindOutputs(action);
		});
		AssertRead(read, rows[2]);
		// rowName starts as "ROW0", so this checks that the action overwrites it with the name of
		// the row it read.
		Assert.Equal("ROW2", rowName.Value);
	}

	[Theory]
	[InlineData(-1, 2)]
	[InlineData(4, 1)]
	public void DataByIndexWrapsAnIndexOutOfRange(int index, int wrapped)
	{
		GameObject database = Database("ZombieParameters", out IList rows);
		FsmString rowName = new FsmString();
		FsmStateAction read = Enter("GetZombieParametersDataByIndex", database, action =>
		{
			Set(action, "rowIndex", new FsmInt { Value = index });
			Set(action, "rowName", rowName);
			BindOutputs(action);
		});
		AssertRead(read, rows[wrapped]);
		Assert.Equal("ROW" + wrapped, rowName.Value);
	}

	[Theory]
	[InlineData("PlayerLevelParameters")]
	[MemberData(nameof(Tables))]
	public async Task DataByIndexOnAnEmptyTableReadsNothingAndFinishes(string table)
	{
		GameObject database = Database(table, out IList rows);
		// Only Rows is cleared while rowNames keeps its three names, so the test checks that an
		// empty Rows alone leaves rowName untouched.
		rows.Clear();
		FsmString rowName = new FsmString();
		// Racing the run against a five-second delay fails the test when OnEnter never returns,
		// instead of hanging the whole run; the later await rethrows any exception the run threw.
		Task entering = Task.Run(() => Enter("Get" + table + "DataByIndex", database, action =>
		{
			Set(action, "rowIndex", new FsmInt { Value = 1 });
			Set(action, "rowName", rowName);
		}));
		Assert.Same(entering, await Task.WhenAny(entering, Task.Delay(TimeSpan.FromSeconds(5))));
		await entering;
		Assert.Equal(string.Empty, rowName.Value);
	}

	[Fact]
	public void DataByIndexWithNoRowNameStillReads()
	{
		GameObject database = Database("ZombieParameters", out IList rows);
		FsmStateAction unbound = Enter("GetZombieParametersDataByIndex", database, action =>
		{
			Set(action, "rowIndex", new FsmInt { Value = 0 });
			BindOutputs(action);
		});
		AssertRead(unbound, rows[0]);
	}

	[Fact]
	public void DataByIDWithAnEmptyRowNameReadsNothing()
	{
		FsmString name = new FsmString { Value = "before" };
		Enter("GetZombieParametersDataByID", Database("ZombieParameters", out _), action =>
		{
			// An empty row name matches none of ROW0 to ROW2, so the bound _name must keep
			// "before".
			Set(action, "rowName", new FsmString());
			Set(action, "_name", name);
		});
		Assert.Equal("before", name.Value);
	}

	[Fact]
	public void UnboundOutputsAreLeftAlone()
	{
		FsmString name = new FsmString();
		GetZombieParametersDataByID read = (GetZombieParametersDataByID)Enter("GetZombieParametersDataByID", Database("ZombieParameters", out _), action =>
		{
			Set(action, "rowName", new FsmString { Value = "ROW1" });
			Set(action, "_name", name);
		});
		Assert.Equal("v101", name.Value);
		// Outputs never bound stay null after Reset and the read, so the action must skip them
		// rather than write to them.
		Assert.Null(read._speed);
		Assert.Null(read._comment);
	}

	[Fact]
	public void GotoPreviousStateReturnsToThePreviousState()
	{
		StringWriter log = new StringWriter();
		// Log writes through Console.WriteLine, so redirecting Console.Out captures what the
		// action logs; the redirect stays in place after the test ends.
		Console.SetOut(log);
		GotoPreviousState goBack = new GotoPreviousState();
		goBack.Reset();
		FsmState reading = new FsmState("Reading");
		Fsm fsm = new Fsm();
		fsm.SetState(reading);
		// Entering Returning records Reading as the previous state; goBack moves the FSM back to
		// it, and SetState then stops running Returning's actions because ActiveState has changed.
		fsm.SetState(new FsmState("Returning", goBack));
		Assert.Same(reading, fsm.ActiveState);
		Assert.True(goBack.Finished);
		Assert.Equal("Goto Previous State: Reading", log.ToString().Trim());
	}

	[Fact]
	public void GotoPreviousStateWithNoPreviousStateOnlyFinishes()
	{
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		GotoPreviousState goBack = new GotoPreviousState();
		goBack.Reset();
		FsmState only = new FsmState("Only", goBack);
		Fsm fsm = new Fsm();
		// With no previous state, goBack is expected only to finish: it logs nothing and leaves
		// Only active.
		fsm.SetState(only);
		Assert.Same(only, fsm.ActiveState);
		Assert.True(goBack.Finished);
		Assert.Equal(string.Empty, log.ToString());
	}
}
