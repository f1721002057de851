/*
 * Moves the main camera to a set width, height, distance and rotation while this object is active.
 * Without isOnTriggle this happens on enable; with it, it happens the first time a Player enters
 * the trigger. SetCameraDepth saves CameraManager's current values before it applies the new ones,
 * and OnDisable hands the saved values back.
 */
using UnityEngine;

public class CameraDepthSet : MonoBehaviour 
{
    public bool isOnTriggle;

    private bool isIn;

    public float cameraWidth;
    public float cameraHeigh;
    public float cameraDistance;
    public Vector3 cameraRotation;

    private float oriWidth;
    private float oriHeigh;
    private float oriDistance;
    private float oriSpeed;
    private Vector3 oriRotation;

    void OnEnable()
    {
        if (!isOnTriggle)
        {
            SetCameraDepth();
        }
    }

    void OnDisable()
    {
        // Puts back the framing that SetCameraDepth saved; in trigger mode only once it has run.
        if (!isOnTriggle || isIn)
        {
            CameraManager.Instance.SetCameraDepth(oriWidth, oriHeigh, oriDistance, oriSpeed, oriRotation);
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (!isOnTriggle)
            return;

        if (other.GetComponent<Player>() != null && !isIn)
        {
            SetCameraDepth();

            // Set after the switch, so a later Player entry does not overwrite the saved framing
            // with this object's own values.
            isIn = true;
        }
    }

    void SetCameraDepth()
    {
        //保存当前镜头属性
        oriWidth = CameraManager.Instance.tempWidth;
        oriHeigh = CameraManager.Instance.tempHeigh;
        oriDistance = CameraManager.Instance.tempDistance;
        oriSpeed = CameraManager.Instance.tempSpeed;
        oriRotation = CameraManager.Instance.MainCamera.transform.localEulerAngles;

        //设置镜头属性
        CameraManager.Instance.SetCameraDepth(cameraWidth, cameraHeigh, cameraDistance, oriSpeed, cameraRotation);
    }
}
