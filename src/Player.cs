using UnityEngine;

/// <summary>
/// Marks the player's object, so triggers such as CameraDepthSet can tell it from other colliders.
/// </summary>
public class Player : MonoBehaviour
{
}
