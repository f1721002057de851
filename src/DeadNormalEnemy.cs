/*
 * Drives an enemy's death animation state. On entry it finds the Enemy on the animator's parent,
 * clears the effect flag, records timing and plays the death sound if one is set. Each update
 * while the enemy is Dead, it applies force movement until the clip finishes, then triggers the
 * death effect once. Subclasses extend entry through StateEnter.
 */
using DG.Tweening;
using UnityEngine;

public class DeadNormalEnemy : StateMachineBehaviour
{
    private Enemy target;
    private bool isShowEffect;
    private float clipLength;
    private float enterTime;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            // The Enemy sits on the animator's parent, and the lookup is cached across later
            // entries.
            target =
                   animator.transform.parent.GetComponent<Enemy>();
        }
        isShowEffect = false;
        clipLength = stateInfo.length + 0.2f;
        enterTime = Time.time;
        if(target.deadAC)
        {
            SoundManager.self.SetPlaySpeakAC(target.deadAC);
        }
        StateEnter(animator, stateInfo, layerIndex);
    }

    protected virtual void StateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == target)
        {
            // If no Enemy was found yet, entry logic runs first and this frame is skipped.
            OnStateEnter(animator, stateInfo, layerIndex);
            return;
        }
        if(target.curStateType != Enemy.StateType.Dead)
        {
            return;
        }
        // After the effect has fired, both movement and the effect stop for the rest of this
        // entry.
        if(isShowEffect)
        {
            return;
        }
        target.DoForceMove();

        // normalizedTime reaches 1 at the end of the first full play, so the effect fires on that
        // frame.
        if (stateInfo.normalizedTime >= 1)
        {
            isShowEffect = true;
            target.SetDeadEffect();
        }
        
    }

}
