/*
 * Marks an object with one of seven named pivot positions.
 */
using UnityEngine;

public class AnchorPivot : MonoBehaviour 
{
   public enum PivotPosition{top,head,rip,feet,cameraTarget,cameraPivot,attackPivot}
   public PivotPosition pivotPosition;
}
