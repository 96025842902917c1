// Stand-in for EZGUI's UIButton (library not available here): Tap() delivers a press and a release to OnInput, which invokes methodToInvoke on scriptWithMethodToInvoke by name.
using UnityEngine;

public class UIButton : AutoSpriteControlBase
{
	public enum CONTROL_STATE { NORMAL, OVER, ACTIVE, DISABLED }

	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	public float delay;
	public bool repeat;
	[SerializeField] CONTROL_STATE m_ctrlState = CONTROL_STATE.NORMAL;

	public CONTROL_STATE controlState { get { return m_ctrlState; } }

	// A disabled state also stops the control taking input; any other state enables it.
	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
		m_controlIsEnabled = s != CONTROL_STATE.DISABLED;
	}

	// A finger touching and lifting on the button: PRESS, then TAP (RELEASE when the button invokes on release).
	// An inactive object can't be touched.
	public void Tap()
	{
		if (deleted || !gameObject.active) return;
		POINTER_INFO ptr = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.PRESS };
		OnInput(ref ptr);
		ptr.evt = whenToInvoke == POINTER_INFO.INPUT_EVENT.RELEASE ? POINTER_INFO.INPUT_EVENT.RELEASE : POINTER_INFO.INPUT_EVENT.TAP;
		OnInput(ref ptr);
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		if (deleted) return;
		base.OnInput(ref ptr);
		if (!m_controlIsEnabled || IsHidden()) return;

		switch (ptr.evt)
		{
			case POINTER_INFO.INPUT_EVENT.PRESS:
			case POINTER_INFO.INPUT_EVENT.DRAG:
				m_ctrlState = CONTROL_STATE.ACTIVE;
				break;
			case POINTER_INFO.INPUT_EVENT.TAP:
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
				m_ctrlState = CONTROL_STATE.NORMAL;
				break;
		}

		// A repeating button fires while it is held down; any other fires on its whenToInvoke event.
		bool fire = repeat ? ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS : ptr.evt == whenToInvoke;
		if (fire && scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
			scriptWithMethodToInvoke.Invoke(methodToInvoke, delay);
	}

	public override void Copy(SpriteRoot s, ControlCopyFlags flags)
	{
		base.Copy(s, flags);
		UIButton b = s as UIButton;
		if (b == null) return;
		if ((flags & ControlCopyFlags.Invocation) == ControlCopyFlags.Invocation)
		{
			scriptWithMethodToInvoke = b.scriptWithMethodToInvoke;
			methodToInvoke = b.methodToInvoke;
			whenToInvoke = b.whenToInvoke;
			delay = b.delay;
		}
		if ((flags & ControlCopyFlags.Settings) == ControlCopyFlags.Settings) repeat = b.repeat;
		if ((flags & ControlCopyFlags.State) == ControlCopyFlags.State) m_ctrlState = b.m_ctrlState;
	}
}
