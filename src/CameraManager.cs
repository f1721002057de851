using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The scene's main camera rig: framing, visibility, blur and shake of MainCamera, and the black
/// camera shown over it.
/// </summary>
public class CameraManager : MonoBehaviour
{
    public static CameraManager Instance;

    public Camera MainCamera;
    public GameObject blackCamera;

    //当前镜头属性
    public float tempWidth;
    public float tempHeigh;
    public float tempDistance;
    public float tempSpeed;

    bool isShake;
    Vector3 shakeOrigin;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Keeps the framing values for whoever restores them and turns the main camera to rotation.
    /// </summary>
    public void SetCameraDepth(float width, float heigh, float distance, float speed, Vector3 rotation)
    {
        tempWidth = width;
        tempHeigh = heigh;
        tempDistance = distance;
        tempSpeed = speed;
        MainCamera.transform.localEulerAngles = rotation;
    }

    public void ShowBlackCamera(bool isShow)
    {
        blackCamera.SetActive(isShow);
    }

    public void setCameraShow(bool isShow)
    {
        MainCamera.enabled = isShow;
    }

    public void ShowCameraBlur(bool isShow)
    {
        MainCamera.GetComponent<MotionBlur>().enabled = isShow;
    }

    /// <summary>
    /// Shakes the main camera by SelectGroundCamera's rule: each round goes to +strength over
    /// duration, to -strength over twice that and back over duration, and the next round is weaker by
    /// attenuation until that change is at or below minStrength. A request while shaking is dropped.
    /// </summary>
    public void CameraShake(CameraShakeType shakeType, float strength, float attenuation, float minStrength, float duration)
    {
        if (!isShake)
        {
            StartCoroutine(Shake(shakeType, Mathf.Abs(strength), Mathf.Abs(attenuation), Mathf.Abs(minStrength), duration));
        }
    }

    IEnumerator Shake(CameraShakeType shakeType, float strength, float attenuation, float minStrength, float duration)
    {
        isShake = true;
        Transform tf = MainCamera.transform;
        shakeOrigin = tf.localPosition;
        int axis = shakeType == CameraShakeType.DepthShark ? 0 : (shakeType == CameraShakeType.VerticalShark ? 1 : 2);
        while (true)
        {
            float[] swings = { strength, -strength, 0 };
            for (int i = 0; i < swings.Length; i++)
            {
                bool isDoMove = true;
                Move(tf, axis, shakeOrigin[axis] + swings[i], i == 1 ? 2 * duration : duration).OnComplete(delegate() { isDoMove = false; });
                while (isDoMove)
                {
                    yield return null;
                }
            }
            if (Mathf.Abs(strength - attenuation * strength) <= minStrength)
            {
                break;
            }
            strength -= attenuation * strength;
        }
        tf.localPosition = shakeOrigin;
        isShake = false;
    }

    /// <summary>
    /// Disabling stops the shake's coroutine, so a running shake ends here, back at its origin,
    /// and the next request is not dropped.
    /// </summary>
    void OnDisable()
    {
        if (isShake)
        {
            MainCamera.transform.DOKill();
            MainCamera.transform.localPosition = shakeOrigin;
            isShake = false;
        }
    }

    static Tweener Move(Transform tf, int axis, float endValue, float duration)
    {
        if (axis == 0)
        {
            return tf.DOLocalMoveX(endValue, duration, false);
        }
        return axis == 1 ? tf.DOLocalMoveY(endValue, duration, false) : tf.DOLocalMoveZ(endValue, duration, false);
    }
}
