// Stand-in for EZGUI's UIManager (library not available here): the singleton that holds the ray state; no input is polled.
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public enum RAY_ACTIVE_STATE { Inactive, Momentary, Constant }

	public static UIManager instance;
	public RAY_ACTIVE_STATE RayActive = RAY_ACTIVE_STATE.Inactive;

	void Awake() { instance = this; }
	void OnDestroy() { if (instance == this) instance = null; }
}
