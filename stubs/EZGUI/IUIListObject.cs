// Stand-in for EZGUI's IUIListObject (library not available here): an item of a UIScrollList, with its place in the list.
public interface IUIListObject : IUIObject
{
	int Index { get; set; }
}
