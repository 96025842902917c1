// Stand-in for UnityEngine's Plane (engine not available here): real arithmetic.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Plane, this has no Raycast, GetSide or ClosestPointOnPlane.
    /// </summary>
    [Serializable]
    public struct Plane
    {
        public Vector3 normal;
        public float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }

        public float GetDistanceToPoint(Vector3 inPt) { return Vector3.Dot(normal, inPt) + distance; }

        public override string ToString() { return "(normal:" + normal + ", distance:" + distance.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ")"; }
    }
}
