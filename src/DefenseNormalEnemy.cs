/*
 * Handles an enemy's defense animation state. On entry it pushes the enemy along z against its
 * facing: -20 when looking right, +20 otherwise. During the first 15% of the clip it keeps moving
 * by that force until it touches a wall. Once the clip has fully played, AfterDefense runs on each
 * update while the enemy is still in Defense.
 */
using DG.Tweening;
using UnityEngine;

public class DefenseNormalEnemy : StateMachineBehaviour {
    protected Enemy target;
    private bool isMoveOnce;
    private Vector3 force = Vector3.zero;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            target =
                   animator.transform.parent.GetComponent<Enemy>();
        }

        isMoveOnce = false;
        if (target.IsLookRight)
        {
            force = new Vector3(0, 0, -20);
        }
        else
        {
            force = new Vector3(0, 0, 20);
        }
        target.AddForce(force);
        StateEnter(animator, stateInfo, layerIndex);
    }

    protected virtual void StateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
       
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            OnStateEnter(animator, stateInfo, layerIndex);
            return;
        }
        if (target.curStateType != Enemy.StateType.Defense)
        {
            return;
        }

        // For example, at normalizedTime 0.1 the enemy moves, at 0.5 nothing happens, and at 1.0
        // AfterDefense runs.
        if (stateInfo.normalizedTime <= 0.15f && !isMoveOnce)
        {
            if (!target.isCollideWall)
            {
                target.DoForceMove();
            }
            else
            {
                // Hitting a wall sets this flag, so movement stays stopped for the rest of this
                // entry.
                isMoveOnce = true;
            }
        }
        else if(stateInfo.normalizedTime >= 1)
        {
            AfterDefense(animator, stateInfo, layerIndex);
        }
    }

    /// <summary>
    /// An enemy at zero or negative HP goes to Dead; any other enemy gets SetBack. Subclasses may
    /// override this.
    /// </summary>
    protected virtual void AfterDefense(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (target.curHp <= 0)
        {
            target.ChangeState(Enemy.StateType.Dead);
        }
        else
        {
            target.SetBack();
        }
    }
}
