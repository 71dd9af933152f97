// Does the host's part with the stand-ins in stubs/: a scene object holding the ZombieParameters
// table, and an FSM whose states hold the actions, entered in order.
using System;
using GoogleFu;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

GameObject database = new GameObject();
ZombieParameters zombies = database.AddComponent<ZombieParameters>();
// These row names, not the _name column, are what GetRow matches, case-sensitively, and
// rowNames[i] names Rows[i], so "RUNNER" finds the row whose _name is "Runner".
zombies.rowNames.AddRange(new[] { "WALKER", "RUNNER", "BRUTE" });
zombies.Rows.Add(new ZombieParametersRow { _name = "Walker", _speed = 1.5f, _attack = 10, _health = 100f, _chancetodrop = 20, _comment = "slow" });
zombies.Rows.Add(new ZombieParametersRow { _name = "Runner", _speed = 4f, _attack = 8, _health = 60f, _chancetodrop = 10, _comment = "fast" });
zombies.Rows.Add(new ZombieParametersRow { _name = "Brute", _speed = 1f, _attack = 30, _health = 400f, _chancetodrop = 50, _comment = "tough" });

FsmGameObject databaseObj = new FsmGameObject { Value = database };
FsmInt rowCount = new FsmInt();
FsmString byIdName = new FsmString();
FsmFloat byIdHealth = new FsmFloat();
// ActionTests expects an index of -1 to wrap to the last of three rows, which here is the BRUTE
// row.
FsmInt rowIndex = new FsmInt { Value = -1 };
FsmString byIndexRowName = new FsmString();
FsmString byIndexName = new FsmString();
FsmInt byIndexAttack = new FsmInt();

GetZombieParametersCount count = new GetZombieParametersCount();
// Each action is reset before its variables are bound, the same order ActionTests.Enter uses, so
// nothing Reset assigns can replace the bindings that follow.
count.Reset();
count.databaseObj = databaseObj;
count.rowCount = rowCount;

GetZombieParametersDataByID byId = new GetZombieParametersDataByID();
byId.Reset();
byId.databaseObj = databaseObj;
byId.rowName = new FsmString { Value = "RUNNER" };
// Only _name and _health are bound, and UnboundOutputsAreLeftAlone expects the other outputs to
// stay null and be skipped.
byId._name = byIdName;
byId._health = byIdHealth;

GetZombieParametersDataByIndex byIndex = new GetZombieParametersDataByIndex();
byIndex.Reset();
byIndex.databaseObj = databaseObj;
byIndex.rowIndex = rowIndex;
byIndex.rowName = byIndexRowName;
byIndex._name = byIndexName;
byIndex._attack = byIndexAttack;

GotoPreviousState goBack = new GotoPreviousState();
goBack.Reset();

// Fsm.SetState runs these actions' OnEnter in the listed order on the calling thread, so every
// variable is filled by the time SetState returns and the lines below can print it.
FsmState reading = new FsmState("Read Zombies", count, byId, byIndex);
FsmState returning = new FsmState("Return", goBack);
Fsm fsm = new Fsm();

fsm.SetState(reading);
Console.WriteLine("Row count: " + rowCount.Value);
Console.WriteLine("By ID RUNNER: name " + byIdName.Value + ", health " + byIdHealth.Value);
Console.WriteLine("By index " + rowIndex.Value + ": row " + byIndexRowName.Value + ", name " + byIndexName.Value + ", attack " + byIndexAttack.Value);

// Entering "Return" makes "Read Zombies" the previous state, and goBack moves the FSM back to it,
// which runs its three reads again and leaves "Read Zombies" active.
fsm.SetState(returning);
Console.WriteLine("Active state: " + fsm.ActiveState.Name);
