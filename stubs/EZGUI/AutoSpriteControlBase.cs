// Stand-in for EZGUI's AutoSpriteControlBase (library not available here): a control sprite that takes input and can be enabled, disabled or deleted.
using UnityEngine;

public class AutoSpriteControlBase : SpriteRoot, IUIObject
{
	[SerializeField] protected bool m_controlIsEnabled = true;
	protected bool deleted;

	public virtual void OnInput(ref POINTER_INFO ptr) { }

	public override void Copy(SpriteRoot s) { Copy(s, ControlCopyFlags.All); }

	public virtual void Copy(SpriteRoot s, ControlCopyFlags flags)
	{
		if ((flags & ControlCopyFlags.Appearance) == ControlCopyFlags.Appearance) base.Copy(s);
		if ((flags & ControlCopyFlags.State) == ControlCopyFlags.State && s is AutoSpriteControlBase c) m_controlIsEnabled = c.m_controlIsEnabled;
	}

	protected virtual void OnDestroy() { deleted = true; }
}
