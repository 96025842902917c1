using UnityEngine;

/// <summary>
/// this control opens a URL once it is invoked
/// </summary>
[AddComponentMenu("EZ GUI/Controls/Weblink Button")]
public class UIBtnWWW : UIButton
{
    public string URL;

    public override void OnInput(ref POINTER_INFO ptr)
    {
        if (deleted)
            return;

        // Unlike the action button, the base runs before the enabled check, so the control's state
        // updates even when the link won't open.
        base.OnInput(ref ptr);

        // ignore input if disabled or hidden
        if (!m_controlIsEnabled || IsHidden())
            return;

        // invoke a touch event this frame
        if (ptr.evt == whenToInvoke)
            Invoke("DoURL", delay);
    }

    /// <summary>
    /// This is reached only by name through Invoke in OnInput, after delay seconds. Renaming it
    /// stops the link from opening without any compile error.
    /// </summary>
    protected void DoURL()
    {
        // open the URL
        Application.OpenURL(URL);
    }

    public override void Copy(SpriteRoot s)
    {
        // The default is a full copy, URL included.
        Copy(s, ControlCopyFlags.All);
    }

    public override void Copy(SpriteRoot s, ControlCopyFlags flags)
    {
        base.Copy(s, flags);

        // Base settings are copied first. URL is taken only from another UIBtnWWW, and only when
        // Settings is set in flags.
        if (!(s is UIBtnWWW))
            return;

        UIBtnWWW src = (UIBtnWWW)s;

        if ((flags & ControlCopyFlags.Settings) == ControlCopyFlags.Settings)
            URL = src.URL;
    }

    public static UIBtnWWW Create(string name, Vector3 pos)
    {
        // create a new UIBtnWWW
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        return (UIBtnWWW)go.AddComponent(typeof(UIBtnWWW));
    }

    public static UIBtnWWW Create(string name, Vector3 pos, Quaternion rotation)
    {
        // create a new UIBtnWWW
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        go.transform.rotation = rotation;
        return (UIBtnWWW)go.AddComponent(typeof(UIBtnWWW));
    }
}
