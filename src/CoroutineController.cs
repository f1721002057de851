/*
 * Gives one component instance that persists across scene loads, created on first access through
 * mInstance.
 */
using UnityEngine;

public class CoroutineController : DDOLSingleton<CoroutineController> {
	

}
