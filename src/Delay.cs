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
        gameObject.SetActive(true);
    }
}
