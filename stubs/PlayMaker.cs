// Stand-in for PlayMaker's runtime (namespace HutongGames.PlayMaker), which runs inside Unity:
// only what the actions call, and a plain Fsm that enters states and runs their actions.
// Not PlayMaker itself.
using System;

namespace HutongGames.PlayMaker
{
	public abstract class FsmStateAction
	{
		public Fsm Fsm { get; set; }

		public bool Finished { get; private set; }

		public virtual void Reset()
		{
		}

		public virtual void OnEnter()
		{
		}

		public void Finish()
		{
			Finished = true;
		}

		public void Log(string text)
		{
			Console.WriteLine(text);
		}
	}

	public class FsmState
	{
		public FsmState(string name, params FsmStateAction[] actions)
		{
			Name = name;
			Actions = actions;
		}

		public string Name { get; }

		public FsmStateAction[] Actions { get; }
	}

	public class Fsm
	{
		public FsmState ActiveState { get; private set; }

		public FsmState PreviousActiveState { get; private set; }

		/// <summary>
		/// Makes the state active and runs its actions' OnEnter in order, stopping when one of
		/// them has moved the FSM to another state.
		/// </summary>
		public void SetState(FsmState state)
		{
			PreviousActiveState = ActiveState;
			ActiveState = state;
			foreach (FsmStateAction action in state.Actions)
			{
				action.Fsm = this;
				action.OnEnter();
				if (ActiveState != state)
				{
					return;
				}
			}
		}

		public void GotoPreviousState()
		{
			SetState(PreviousActiveState);
		}
	}

	public class FsmGameObject
	{
		public UnityEngine.GameObject Value { get; set; }
	}

	public class FsmString
	{
		public string Value { get; set; } = string.Empty;
	}

	public class FsmInt
	{
		public int Value { get; set; }
	}

	public class FsmFloat
	{
		public float Value { get; set; }
	}

	public enum ActionCategory
	{
		StateMachine
	}

	public enum UIHint
	{
		Variable
	}

	public class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(string category)
		{
		}

		public ActionCategoryAttribute(ActionCategory category)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text)
		{
		}
	}

	public class UIHintAttribute : Attribute
	{
		public UIHintAttribute(UIHint hint)
		{
		}
	}

	public class RequiredFieldAttribute : Attribute
	{
	}
}
