/*
 * Serializable per-level configuration: chapter, goals, music, racing and pet flags, recommended
 * power, plus optional camera and strength settings.
 */
using UnityEngine;
using System;

[System.Serializable]
public class LevelInfor
{
    public ChapterType chapterType;
    public LevelGoal[] levelGoals;
    public int ChapterLevel;
    public string chapterName;
    public bool bePlayerOnPet;
    public bool IsRacingMode;
    public bool isHaveCameraProperty;
    /// <summary>
    /// Paired with the isHaveCameraProperty flag through VisibilityWithBool.
    /// </summary>
    [VisibilityWithBool("isHaveCameraProperty", true)]
    public CameraProperty cameraProperty;
    public AudioClip level_bgfight;
    public bool isStrongPlayer;
    /// <summary>
    /// Paired with isStrongPlayer the same way.
    /// </summary>
    [VisibilityWithBool("isStrongPlayer", true)]
    public float strongMultiple;
    public int[] RecommendPower;
}
