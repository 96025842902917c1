// Stand-in for EZGUI's UIListItemContainer (library not available here): a list item that holds other controls.
using UnityEngine;

public class UIListItemContainer : MonoBehaviour, IUIListObject
{
	[SerializeField] int index;

	public int Index { get { return index; } set { index = value; } }
}
