// Stand-in for EZGUI's UIPanel (library not available here): a group of controls that is brought in (activated) or dismissed (deactivated) at once; no transitions are played.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int index;

	public void BringIn() { gameObject.SetActiveRecursively(true); }
	public void Dismiss() { gameObject.SetActiveRecursively(false); }
}
