// Stand-in for EZGUI's UIPanelManager (library not available here): brings in its panels by name, index or reference, dismissing the one in before;
// when deactivateAllButInitialAtStart is set, its panels but the initial one are hidden at start.
using UnityEngine;

public class UIPanelManager : MonoBehaviour
{
	public UIPanel initialPanel;
	public bool deactivateAllButInitialAtStart;
	UIPanel curPanel;

	public UIPanel CurrentPanel { get { return curPanel; } }

	void Start()
	{
		if (deactivateAllButInitialAtStart)
			foreach (UIPanel p in GetComponentsInChildren<UIPanel>(true)) if (p != initialPanel && Owns(p)) p.Dismiss();
		if (initialPanel != null && curPanel == null) BringIn(initialPanel);
	}

	// Its panels are the UIPanels below it, active or not, that have no nearer panel manager above them.
	bool Owns(UIPanel p)
	{
		for (Transform t = p.transform.parent; t != null; t = t.parent)
		{
			UIPanelManager m = t.GetComponent<UIPanelManager>();
			if (m != null) return m == this;
		}
		return false;
	}
	UIPanel Find(string panelName)
	{
		foreach (UIPanel p in GetComponentsInChildren<UIPanel>(true)) if (p.name == panelName && Owns(p)) return p;
		Debug.LogError("UIPanelManager " + name + " has no panel named " + panelName);
		return null;
	}
	UIPanel Find(int panelIndex)
	{
		foreach (UIPanel p in GetComponentsInChildren<UIPanel>(true)) if (p.index == panelIndex && Owns(p)) return p;
		Debug.LogError("UIPanelManager " + name + " has no panel with index " + panelIndex);
		return null;
	}

	public void BringIn(UIPanel panel)
	{
		if (panel == null) return;
		if (curPanel != null && curPanel != panel) curPanel.Dismiss();
		curPanel = panel;
		panel.BringIn();
	}
	public void BringIn(string panelName) { BringIn(Find(panelName)); }
	public void BringIn(int panelIndex) { BringIn(Find(panelIndex)); }
	public void BringInImmediate(string panelName) { BringIn(Find(panelName)); }

	public void Dismiss()
	{
		if (curPanel != null) curPanel.Dismiss();
		curPanel = null;
	}
	public void DismissImmediate() { Dismiss(); }
}
