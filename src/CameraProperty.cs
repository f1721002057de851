/*
 * Serializable camera settings: distance, height, width, speed, time scale and wait time.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraProperty
{
    public float distance;
    public float height;
    public float width;
    public float speed;
    public float timeScale;
    public float waitTm;
}
