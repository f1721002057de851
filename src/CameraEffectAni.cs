/*
 * Deactivates its own GameObject once the animator's current state on layer 0 reaches a normalized
 * time of 1 or more.
 */
using UnityEngine;

public class CameraEffectAni : MonoBehaviour 
{
    public Animator animator;

    void Awake()
    {

    }

    void OnEnable()
    {
        EffectStart();
    }

    void Update()
    {
        if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
        {
            EffectEnd();
        }
    }

    void EffectStart()
    {
        
    }

    void EffectEnd()
    {
        gameObject.SetActive(false);
    }
}
