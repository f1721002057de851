/*
 * On enable, starts one camera shake with the set type, strength, attenuation, minimum strength
 * and duration. cameraType decides whether it goes to the CameraManager or to the
 * SelectGroundCamera. Nothing happens if the chosen Instance is null, and SelectGroundCamera
 * ignores the request while a shake is still running.
 */
using UnityEngine;

public class CameraShakeSet : MonoBehaviour
{
    public enum CameraType
    {
        MainCamera,
        SelectGroundCamera,
    }
    public CameraType cameraType;

    public CameraShakeType cameraShakeType;
    public float shakeNowStrength;
    public float nowAttenuation;
    public float nowMinStrehgth;
    public float durtion;

    void OnEnable()
    {
        switch (cameraType)
        {
            case CameraType.MainCamera:
                if (CameraManager.Instance != null)
                {
                    CameraManager.Instance.CameraShake(cameraShakeType, shakeNowStrength, nowAttenuation, nowMinStrehgth, durtion);
                }
                break;
            case CameraType.SelectGroundCamera:
                if (SelectGroundCamera.Instance != null)
                {
                    SelectGroundCamera.Instance.CameraShake(cameraShakeType, shakeNowStrength, nowAttenuation, nowMinStrehgth, durtion);
                }
                break;
        }
    }
}
