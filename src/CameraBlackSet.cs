using UnityEngine;

public class CameraBlackSet : MonoBehaviour {

    public float ContinueTm;

    /// <summary>
    /// Shows the black camera on enable, then hides it after ContinueTm seconds.
    /// </summary>
    void OnEnable()
    {
        CameraManager.Instance.ShowBlackCamera(true);
        Tool.SetCoroutine(this, delegate()
        {

            CameraManager.Instance.ShowBlackCamera(false);
        }, ContinueTm, false);
    }

    /// <summary>
    /// Hides the black camera at once if the object is disabled before ContinueTm elapses.
    /// </summary>
    void OnDisable()
    {
        CameraManager.Instance.ShowBlackCamera(false);
    }
   
}
