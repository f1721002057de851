/*
 * Ends the dizziness-over animation by moving the enemy to the Back state. The Enemy is looked up
 * from the animator's parent, and updates are ignored unless the enemy is currently in
 * DizzinessOver.
 */
using UnityEngine;
public class DizzinessOverNormalEnemy : StateMachineBehaviour
{
    protected Enemy target;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            target =
                   animator.transform.parent.GetComponent<Enemy>();
        }
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        if (null == target)
        {
            OnStateEnter(animator, stateInfo, layerIndex);
            return;
        }

        if ( target.curStateType != Enemy.StateType.DizzinessOver )
        {
            return;
        }

        // This fires once the clip has fully played; subclasses can override AfterDizziness to
        // pick another follow-up.
        if (stateInfo.normalizedTime >= 1)
        {
            AfterDizziness(animator, stateInfo, layerIndex);
        }
    }

    protected virtual void AfterDizziness(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        target.ChangeState(Enemy.StateType.Back);
    }
}
