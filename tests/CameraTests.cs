/*
 * Tests the camera effect components against a rig built by Scene.CameraRig. Time moves only
 * through Engine.Step and Scene.Steps, and state is checked after each step. Each effect is added
 * through Scene.Add with a setup callback, then checked on enable, over its ContinueTm or
 * duration, and on disable. The shake tests share two helpers: Shake sets the parameters, and
 * Peaks records a position over 200 frames and keeps its positive local maxima, so a decaying
 * shake can be compared as a short list of swing heights.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CameraTests
{
    [Fact]
    public void BlackCameraShowsForContinueTm()
    {
        CameraManager rig = Scene.CameraRig();
        // A black set of 1 s turns the black camera on at once. It is still on at 0.6 s, and off
        // at 1.2 s, once ContinueTm has passed.
        Scene.Add<CameraBlackSet>(b => b.ContinueTm = 1f);
        Assert.True(rig.blackCamera.activeSelf);
        Engine.Step(0.6f);
        Assert.True(rig.blackCamera.activeSelf);
        Engine.Step(0.6f);
        Assert.False(rig.blackCamera.activeSelf);

        // A second set disabled before its time is up hides the black camera at once, so disabling
        // also ends the effect.
        CameraBlackSet cut = Scene.Add<CameraBlackSet>(b => b.ContinueTm = 1f);
        cut.gameObject.SetActive(false);
        Assert.False(rig.blackCamera.activeSelf);
    }

    [Fact]
    public void DepthSetFramesOnEnableAndRestoresOnDisable()
    {
        CameraManager rig = Scene.CameraRig();
        // Width 1, height 2, distance 3, speed 4 and rotation (5, 0, 0) become the rig's framing,
        // which the depth set must give back when disabled.
        rig.SetCameraDepth(1, 2, 3, 4, new Vector3(5, 0, 0));
        CameraDepthSet depth = Scene.Add<CameraDepthSet>(d =>
        {
            d.cameraWidth = 10;
            d.cameraHeigh = 20;
            d.cameraDistance = 30;
            d.cameraRotation = new Vector3(0, 45, 0);
        });
        // Width, height and distance take the set's 10, 20 and 30, and speed keeps the rig's 4.
        Assert.Equal(new[] { 10f, 20, 30, 4 }, new[] { rig.tempWidth, rig.tempHeigh, rig.tempDistance, rig.tempSpeed });
        Assert.Equal(new Vector3(0, 45, 0), rig.MainCamera.transform.localEulerAngles);
        // Disabling restores 1, 2, 3, 4 and the rotation (5, 0, 0).
        depth.gameObject.SetActive(false);
        Assert.Equal(new[] { 1f, 2, 3, 4 }, new[] { rig.tempWidth, rig.tempHeigh, rig.tempDistance, rig.tempSpeed });
        Assert.Equal(new Vector3(5, 0, 0), rig.MainCamera.transform.localEulerAngles);
    }

    [Fact]
    public void DepthSetOnTriggerFramesOnceForThePlayerOnly()
    {
        CameraManager rig = Scene.CameraRig();
        rig.SetCameraDepth(1, 1, 1, 1, Vector3.zero);
        CameraDepthSet depth = Scene.Add<CameraDepthSet>(d =>
        {
            // With isOnTriggle set, enabling does not reframe the rig; only an OnTriggerEnter from
            // the player's collider may.
            d.isOnTriggle = true;
            d.cameraWidth = 10;
        });
        Collider other = new GameObject("Rock").AddComponent<Collider>();
        GameObject player = new GameObject("Player");
        player.AddComponent<Player>();
        Collider playerCollider = player.AddComponent<Collider>();

        // Toggling the object runs disable and enable again, and the width must still be the rig's
        // 1.
        depth.gameObject.SetActive(false);
        depth.gameObject.SetActive(true);
        Assert.Equal(1, rig.tempWidth);
        // A collider on an object without a Player leaves the width at 1.
        depth.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.Equal(1, rig.tempWidth);
        depth.gameObject.SendMessage("OnTriggerEnter", playerCollider);
        Assert.Equal(10, rig.tempWidth);
        // After the rig is reset, a second enter by the player changes nothing, so the set frames
        // only once.
        rig.SetCameraDepth(1, 1, 1, 1, Vector3.zero);
        depth.gameObject.SendMessage("OnTriggerEnter", playerCollider);
        Assert.Equal(1, rig.tempWidth);
    }

    [Fact]
    public void CameraHideHidesTheCameraWhileActive()
    {
        CameraManager rig = Scene.CameraRig();
        CameraHide hide = Scene.Add<CameraHide>(h => { });
        // The main camera is off while the hide object is active and on again once it is disabled.
        Assert.False(rig.MainCamera.enabled);
        hide.gameObject.SetActive(false);
        Assert.True(rig.MainCamera.enabled);
    }

    [Fact]
    public void VisualSetBlursTheChosenCameraForContinueTm()
    {
        CameraManager rig = Scene.CameraRig();
        // The main camera has its own MotionBlur, which must stay off while another camera is
        // chosen.
        MotionBlur mainBlur = rig.MainCamera.GetComponent<MotionBlur>();
        GameObject other = new GameObject("Other Camera");
        MotionBlur otherBlur = other.AddComponent<MotionBlur>();
        otherBlur.enabled = false;

        Scene.Add<CameraVisualSet>(v =>
        {
            // With isOtherCamera set, the blur goes to obj's MotionBlur instead of the main
            // camera's.
            v.isOtherCamera = true;
            v.obj = other;
            v.ContinueTm = 1f;
        });
        Assert.True(otherBlur.enabled);
        Assert.False(mainBlur.enabled);
        // 1.1 s passes the 1 s ContinueTm, so the other camera's blur is off again.
        Engine.Step(1.1f);
        Assert.False(otherBlur.enabled);

        // Without isOtherCamera the main blur turns on, and disabling the set turns it off before
        // ContinueTm runs out.
        CameraVisualSet main = Scene.Add<CameraVisualSet>(v => v.ContinueTm = 1f);
        Assert.True(mainBlur.enabled);
        main.gameObject.SetActive(false);
        Assert.False(mainBlur.enabled);
    }

    [Fact]
    public void ShakeSetShakesEachCamera()
    {
        // myTF points at the camera's own transform, so the shake moves the object whose position
        // is checked.
        SelectGroundCamera selectGround = Scene.Add<SelectGroundCamera>(s => s.myTF = s.transform);
        // A vertical shake must move the select-ground camera off 0 in y within three 0.03 s
        // frames.
        Scene.Add<CameraShakeSet>(s => Shake(s, CameraShakeSet.CameraType.SelectGroundCamera, CameraShakeType.VerticalShark));
        Scene.Steps(3, 0.03f);
        Assert.NotEqual(0, selectGround.transform.localPosition.y);

        CameraManager rig = Scene.CameraRig();
        Scene.Add<CameraShakeSet>(s => Shake(s, CameraShakeSet.CameraType.MainCamera, CameraShakeType.DepthShark));
        // Strength 1 with attenuation 0.5 swings to 1, 0.5 and 0.25 in x. The next swing would be
        // 0.125, below the 0.2 minimum, so the shake stops and the camera rests at zero.
        Assert.Equal(new[] { 1f, 0.5f, 0.25f }, Peaks(() => rig.MainCamera.transform.localPosition.x, i => { }));
        Assert.Equal(Vector3.zero, rig.MainCamera.transform.localPosition);

        // A shake cut short by turning the rig off and on must not linger: a fresh shake still
        // gives the same three peaks and ends at zero.
        rig.CameraShake(CameraShakeType.DepthShark, 1, 0.5f, 0.2f, 0.1f);
        Scene.Steps(2, 0.03f);
        rig.gameObject.SetActive(false);
        rig.gameObject.SetActive(true);
        rig.CameraShake(CameraShakeType.DepthShark, 1, 0.5f, 0.2f, 0.1f);
        Assert.Equal(new[] { 1f, 0.5f, 0.25f }, Peaks(() => rig.MainCamera.transform.localPosition.x, i => { }));
        Assert.Equal(Vector3.zero, rig.MainCamera.transform.localPosition);
    }

    /// <summary>
    /// Start strength 1, each swing scaled by 0.5, stop below 0.2, and durtion 0.1.
    /// </summary>
    static void Shake(CameraShakeSet set, CameraShakeSet.CameraType cameraType, CameraShakeType shakeType)
    {
        set.cameraType = cameraType;
        set.cameraShakeType = shakeType;
        set.shakeNowStrength = 1;
        set.nowAttenuation = 0.5f;
        set.nowMinStrehgth = 0.2f;
        set.durtion = 0.1f;
    }

    /// <summary>
    /// The positive swings that position reaches over 200 frames of 0.03 s; beforeFrame runs before each.
    /// </summary>
    static List<float> Peaks(Func<float> position, Action<int> beforeFrame)
    {
        // The first sample is taken before any frame, so xs ends with 201 values.
        List<float> xs = new List<float> { position() };
        for (int i = 0; i < 200; i++)
        {
            beforeFrame(i);
            Engine.Step(0.03f);
            xs.Add(position());
        }
        List<float> peaks = new List<float>();
        // The two ends are skipped because a peak needs a neighbour on each side. The > on the
        // left and >= on the right count a flat top once, at its first frame.
        for (int i = 1; i < xs.Count - 1; i++)
        {
            if (xs[i] > 0 && xs[i] > xs[i - 1] && xs[i] >= xs[i + 1])
            {
                peaks.Add(xs[i]);
            }
        }
        return peaks;
    }

    [Fact]
    public void SelectGroundShakeSwingsWeakerUntilTheMinimumThenStopsAndDropsAnotherMeanwhile()
    {
        SelectGroundCamera camera = Scene.Add<SelectGroundCamera>(s => s.myTF = s.transform);
        camera.CameraShake(CameraShakeType.DepthShark, 1, 0.5f, 0.2f, 0.1f);
        List<float> peaks = Peaks(() => camera.transform.localPosition.x, i =>
        {
            // At frame 5 a stronger shake of 3 is requested while the first is running. The peaks
            // stay 1, 0.5 and 0.25, so the second request is dropped.
            if (i == 5)
            {
                camera.CameraShake(CameraShakeType.DepthShark, 3, 0.5f, 0.2f, 0.1f);
            }
        });
        Assert.Equal(new[] { 1f, 0.5f, 0.25f }, peaks);
        Assert.Equal(Vector3.zero, camera.transform.localPosition);

        // Disabling mid-shake and re-enabling must leave the camera ready to shake from strength 1
        // again.
        camera.CameraShake(CameraShakeType.DepthShark, 1, 0.5f, 0.2f, 0.1f);
        Scene.Steps(2, 0.03f);
        camera.gameObject.SetActive(false);
        camera.gameObject.SetActive(true);
        camera.CameraShake(CameraShakeType.DepthShark, 1, 0.5f, 0.2f, 0.1f);
        Assert.Equal(new[] { 1f, 0.5f, 0.25f }, Peaks(() => camera.transform.localPosition.x, i => { }));
    }

    [Fact]
    public void EffectAnimationHidesItselfOncePlayedThrough()
    {
        CameraEffectAni effect = Scene.Add<CameraEffectAni>(e =>
        {
            e.animator = e.gameObject.AddComponent<Animator>();
            // One 1 s state: after two 0.5 s steps the effect is still shown, and after the third
            // it has hidden itself.
            e.animator.AddState("Effect", 1f);
        });
        Scene.Steps(2, 0.5f);
        Assert.True(effect.gameObject.activeSelf);
        Engine.Step(0.5f);
        Assert.False(effect.gameObject.activeSelf);
    }
}
