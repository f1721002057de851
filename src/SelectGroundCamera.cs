/*
 * Shakes the transform myTF along one local axis with DOTween moves, in a back-and-forth swing
 * that shrinks each round. CameraShake stores the parameters and sets isShake. Update then calls
 * shakeScreen every frame; it starts one tween toward the current target and, once myTF sits
 * exactly on that target, has GetShakeStrength choose the next one. Awake stores this object in
 * the static Instance.
 */
using UnityEngine;
using DG.Tweening;

public class SelectGroundCamera : MonoBehaviour
{
    public Transform myTF;

    public static SelectGroundCamera Instance;

    float shakeNowStrength, nowAttenuation, nowMinStrehgth, durtion, tempDurtion;

    CameraShakeType nowShakeType;
    /// <summary>
    /// isDoMove stays true while a tween runs, so shakeScreen never starts a second tween on the
    /// same axis.
    /// </summary>
    bool isShake, isDoMove;

    float tempStrength;


    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        shakeScreen();
    }

    public void CameraShake(CameraShakeType shakeType, float shakeStrength, float Attenuation, float minStrehgth, float dur)
    {
        // A request made during a running shake is dropped, not queued or merged.
        if (isShake)
        {
            return;
        }

        shakeNowStrength = Mathf.Abs(shakeStrength);

        nowAttenuation = Mathf.Abs(Attenuation);

        nowMinStrehgth = Mathf.Abs(minStrehgth);

        nowShakeType = shakeType;

        tempStrength = Mathf.Abs(shakeStrength);

        durtion = dur;
        tempDurtion = dur;
        isShake = true;
    }

    //屏幕抖动
    void shakeScreen()
    {
        if (isShake)
        {
            switch (nowShakeType)
            {
                case CameraShakeType.DepthShark:
                    if (myTF.localPosition.x == shakeNowStrength)
                    {
                        GetShakeStrength();
                    }
                    else if (!isDoMove)
                    {
                        isDoMove = true;
                        myTF.DOLocalMoveX(shakeNowStrength, tempDurtion, false).OnComplete(delegate() { isDoMove = false; });
                    }
                    break;
                case CameraShakeType.HorizontalShark:
                    if (myTF.localPosition.z == shakeNowStrength)
                    {
                        GetShakeStrength();
                    }
                    else if (!isDoMove)
                    {
                        isDoMove = true;
                        myTF.DOLocalMoveZ(shakeNowStrength, tempDurtion, false).OnComplete(delegate() { isDoMove = false; });
                    }
                    break;
                case CameraShakeType.VerticalShark:
                    if (myTF.localPosition.y == shakeNowStrength)
                    {
                        GetShakeStrength();
                    }
                    else if (!isDoMove)
                    {
                        isDoMove = true;
                        myTF.DOLocalMoveY(shakeNowStrength, tempDurtion, false).OnComplete(delegate() { isDoMove = false; });
                    }
                    break;
            }
        }
    }

    void GetShakeStrength()
    {
        // Example with strength 1, attenuation 0.5 and minimum 0.2: the targets are 1, -1 (with
        // twice the duration), 0, then 0.5, -0.5, 0, then 0.25, -0.25, 0. The next step, 0.25 -
        // 0.125 = 0.125, is at most 0.2, so the shake ends.
        if (shakeNowStrength > 0)
        {
            shakeNowStrength = -tempStrength;
            tempDurtion = 2 * durtion;
        }
        else if (shakeNowStrength == 0)
        {
            // With attenuation 0 the swing never shrinks, so the shake runs until the object is
            // disabled unless the strength is already within nowMinStrehgth.
            if (Mathf.Abs(tempStrength - nowAttenuation * tempStrength) <= nowMinStrehgth)
            {
                tempStrength = 0;
                shakeNowStrength = 0;
                // Resets all three local axes to zero, not only the one that was shaken.
                myTF.localPosition = Vector3.zero;
                isShake = false;
            }
            else
            {
                tempStrength -= nowAttenuation * tempStrength;
                shakeNowStrength = tempStrength;
                tempDurtion = durtion;
            }
        }
        else
        {
            shakeNowStrength = 0;
            tempDurtion = durtion;
        }
    }

    void OnDisable()
    {
        // Kills running tweens so the camera stops moving while disabled. A killed tween never
        // completes, so isDoMove is cleared here.
        myTF.DOKill();
        isShake = false;
        isDoMove = false;
    }
}
