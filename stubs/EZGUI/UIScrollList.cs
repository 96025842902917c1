// Stand-in for EZGUI's UIScrollList (library not available here).
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
}
