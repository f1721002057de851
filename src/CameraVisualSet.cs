/*
 * When enabled, turns motion blur on for ContinueTm seconds. With isOtherCamera set it uses the
 * MotionBlur component on obj; otherwise it goes through CameraManager.ShowCameraBlur. The
 * delegate passed to Tool.SetCoroutine turns the blur off, and OnDisable turns it off at once if
 * the object is disabled before then.
 */
using UnityEngine;

public class CameraVisualSet : MonoBehaviour
{
    public float ContinueTm;
    public bool isOtherCamera;
    [VisibilityWithBool("isOtherCamera", true)]
    public GameObject obj;
    void OnEnable()
    {
        if (isOtherCamera)
        {
            obj.GetComponent<MotionBlur>().enabled = true;
            Tool.SetCoroutine(this, delegate()
            {

                obj.GetComponent<MotionBlur>().enabled = false;
            }, ContinueTm, false);
        }
        else
        {
            CameraManager.Instance.ShowCameraBlur(true);
            Tool.SetCoroutine(this, delegate()
            {

                CameraManager.Instance.ShowCameraBlur(false);
            }, ContinueTm, false);
        }
    }

    void OnDisable()
    {
        if (isOtherCamera)
        {
            obj.GetComponent<MotionBlur>().enabled = false;
        }
        else
        {
            CameraManager.Instance.ShowCameraBlur(false);
        }
    }
}
