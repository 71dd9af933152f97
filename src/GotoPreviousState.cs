/*
 * A PlayMaker action that, on entering its state, sends the state machine back to the previously
 * active state, if one is recorded.
 */
namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.StateMachine)]
    [Tooltip("Immediately return to the previously active state.")]
// ReSharper disable once CheckNamespace
    public class GotoPreviousState : FsmStateAction
    {
        public override void Reset()
        {

        }

        public override void OnEnter()
        {
            if (Fsm.PreviousActiveState != null)
            {
                Log("Goto Previous State: " + Fsm.PreviousActiveState.Name);
                Fsm.GotoPreviousState();
            }

            // Finish runs on both paths, so the action also completes when there is no previous
            // state.
            Finish();
        }
    }
}
