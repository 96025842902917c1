// Stand-in for EZGUI's UIScrollList (library not available here): makes items (Instantiate, parented under the list), inserts, removes and hands them back in order with their Index; scrolling snaps at once.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
	public Vector2 viewableArea;
	public bool touchScroll = true;
	List<IUIListObject> items = new List<IUIListObject>();
	IUIListObject snappedItem;

	public int Count { get { return items.Count; } }
	public IUIListObject SnappedItem { get { return snappedItem; } }

	public IUIListObject GetItem(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

	public IUIListObject CreateItem(GameObject prefab) { return CreateItem(prefab, items.Count); }

	// The copy's own list object is the item; a prefab without one gets a plain container.
	public IUIListObject CreateItem(GameObject prefab, int position)
	{
		if (prefab == null)
		{
			Debug.LogError("UIScrollList " + name + ": CreateItem was given no prefab");
			return null;
		}
		GameObject go = (GameObject)Instantiate(prefab);
		IUIListObject item = (IUIListObject)go.GetComponent(typeof(IUIListObject)) ?? go.AddComponent<UIListItemContainer>();
		Insert(item, position);
		return item;
	}

	public void AddItem(IUIListObject item) { Insert(item, items.Count); }

	void Insert(IUIListObject item, int position)
	{
		if (item == null) return;
		items.Remove(item);
		item.transform.parent = transform;
		items.Insert(Mathf.Clamp(position, 0, items.Count), item);
		Reindex();
	}

	public void RemoveItem(IUIListObject item, bool destroy) { RemoveItem(items.IndexOf(item), destroy); }

	public void RemoveItem(int index, bool destroy)
	{
		if (index < 0 || index >= items.Count) return;
		IUIListObject item = items[index];
		items.RemoveAt(index);
		Reindex();
		if (snappedItem == item) snappedItem = items.Count > 0 ? items[Mathf.Min(index, items.Count - 1)] : null;
		if (destroy) Destroy(item.gameObject);
		else item.transform.parent = null;
	}

	// Scrolling past either end stops at the first or last item.
	public void ScrollToItem(int index, float scrollTime)
	{
		if (items.Count == 0) return;
		index = Mathf.Clamp(index, 0, items.Count - 1);
		snappedItem = items[index];
	}
	public void ScrollToItem(IUIListObject item, float scrollTime)
	{
		int index = items.IndexOf(item);
		if (index >= 0) ScrollToItem(index, scrollTime);
	}

	// pos runs from 0 (the first item) to 1 (the last).
	public void ScrollListTo(float pos)
	{
		if (items.Count > 0) snappedItem = items[Mathf.RoundToInt(Mathf.Clamp01(pos) * (items.Count - 1))];
	}

	public void SetViewableAreaPixelDimensions(Camera cam, int width, int height)
	{
		float unit = EZScreen.UnitsPerPixel(cam, transform.position);
		viewableArea = new Vector2(width * unit, height * unit);
	}

	void Reindex()
	{
		for (int i = 0; i < items.Count; i++) items[i].Index = i;
	}
}
