/*
 * Hides the camera through CameraManager while this object is active and shows it again when
 * disabled.
 */
using UnityEngine;

public class CameraHide : MonoBehaviour
{

    void OnEnable()
    {
        CameraManager.Instance.setCameraShow(false);
    }

    void OnDisable()
    {
        CameraManager.Instance.setCameraShow(true);
    }
}
