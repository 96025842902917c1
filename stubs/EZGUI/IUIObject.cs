// Stand-in for EZGUI's IUIObject (library not available here): what every interface object exposes.
using UnityEngine;

public interface IUIObject
{
	GameObject gameObject { get; }
	Transform transform { get; }
}
