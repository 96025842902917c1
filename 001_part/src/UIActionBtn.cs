using UnityEngine;

/// <summary>
/// Button control that activates the UI manager's ray when invoked
/// </summary>
[AddComponentMenu("EZ GUI/Controls/Action Button")]
public class UIActionBtn : UIButton
{
    public override void OnInput(ref POINTER_INFO ptr)
    {
        // A deleted control returns before the base call, so nothing about its state changes.
        if (deleted)
            return;

        // ignore input if disabled or hidden
        if (!m_controlIsEnabled || IsHidden())
        {
            // The base still runs for disabled or hidden controls, so its own handling of them
            // isn't skipped.
            base.OnInput(ref ptr);
            return;
        }

        if (repeat)
        {
            // This is re-evaluated on every input. The ray repeats only while the button is ACTIVE
            // and switches off on the first input where it isn't.
            UIManager.instance.RayActive = (controlState == CONTROL_STATE.ACTIVE) ? UIManager.RAY_ACTIVE_STATE.Constant : UIManager.RAY_ACTIVE_STATE.Inactive;
        }
        else
        {
            // invoke a touch event this frame
            if (ptr.evt == whenToInvoke)
                UIManager.instance.RayActive = UIManager.RAY_ACTIVE_STATE.Momentary;
        }

        // This runs after RayActive is set, so the new ray state is already in place when the base
        // handles this event.
        base.OnInput(ref ptr);
    }

    public static UIActionBtn Create(string name, Vector3 pos)
    {
        // create a new UIActionBtn
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        return (UIActionBtn)go.AddComponent(typeof(UIActionBtn));
    }

    public static UIActionBtn Create(string name, Vector3 pos, Quaternion rotation)
    {
        // create a new UIActionBtn
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        go.transform.rotation = rotation;
        return (UIActionBtn)go.AddComponent(typeof(UIActionBtn));
    }
}
