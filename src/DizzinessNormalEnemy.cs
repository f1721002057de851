/*
 * Animator behaviour for the dizziness state that only caches the Enemy from the animator's
 * parent.
 */
using DG.Tweening;
using UnityEngine;

public class DizzinessNormalEnemy : StateMachineBehaviour
{
    private Enemy target;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            target =
                   animator.transform.parent.GetComponent<Enemy>();
        }
    }
}
