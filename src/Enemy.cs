using UnityEngine;

/// <summary>
/// A normal enemy. Its Animator sits on a child object, whose state behaviours look the Enemy up on
/// their Animator's parent and drive it through the members below.
/// </summary>
public class Enemy : MonoBehaviour
{
    public enum StateType
    {
        Back,
        Defense,
        DizzinessOver,
        Dead,
    }

    public StateType curStateType;
    public int curHp;
    public AudioClip deadAC;
    public bool IsLookRight;
    public bool isCollideWall;

    public Animator animator;
    public GameObject deadEffect;

    private Vector3 force;

    /// <summary>
    /// Sets the state and plays the Animator state of the same name.
    /// </summary>
    public void ChangeState(StateType state)
    {
        curStateType = state;
        animator.Play(state.ToString());
    }

    public void AddForce(Vector3 force)
    {
        this.force = force;
    }

    /// <summary>
    /// Moves the enemy by the force for this frame.
    /// </summary>
    public void DoForceMove()
    {
        transform.localPosition += force * Time.deltaTime;
    }

    public void SetBack()
    {
        ChangeState(StateType.Back);
    }

    /// <summary>
    /// Shows the death effect and hides the enemy.
    /// </summary>
    public void SetDeadEffect()
    {
        deadEffect.SetActive(true);
        gameObject.SetActive(false);
    }
}
