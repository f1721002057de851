// Stand-in for the Standard Assets MotionBlur image effect: a component the game switches on and off.
// It renders nothing here.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
