// Stand-in for EZGUI's UIBtnChangePanel (library not available here): a button that, when it invokes, brings in or dismisses a panel of its panel manager.
using UnityEngine;

public class UIBtnChangePanel : UIButton
{
	public enum ChangeType { BringIn, BringInImmediate, Dismiss, DismissImmediate }

	public UIPanelManager panelManager;
	public string panel = "";
	public ChangeType changeType = ChangeType.BringIn;

	public override void OnInput(ref POINTER_INFO ptr)
	{
		base.OnInput(ref ptr);
		if (deleted || !m_controlIsEnabled || IsHidden() || ptr.evt != whenToInvoke || panelManager == null) return;
		switch (changeType)
		{
			case ChangeType.BringIn: panelManager.BringIn(panel); break;
			case ChangeType.BringInImmediate: panelManager.BringInImmediate(panel); break;
			case ChangeType.Dismiss: panelManager.Dismiss(); break;
			case ChangeType.DismissImmediate: panelManager.DismissImmediate(); break;
		}
	}
}
