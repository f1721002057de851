using UnityEngine;

/// <summary>
/// Hides its object when enabled, then shows it again after delayTime seconds.
/// </summary>
public class Delay : MonoBehaviour {

    public float delayTime = 1.0f;
	
	private void OnEnable()
    {
        gameObject.SetActive(false);

        Invoke("DelayFunc", delayTime);
    }
	
	private void DelayFunc()
    {
        // Disabled first, so showing the object doesn't run OnEnable and hide it again.
        enabled = false;
        gameObject.SetActive(true);
    }
}
