// Stand-in for the engine's physics (engine not available here): colliders hold their shape and rigidbodies what is set
// on them; nothing is simulated. A raycast tests the bounds of the colliders of the scene's active objects; contacts
// are delivered by the host (UnityHost.Trigger, UnityHost.Collide).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; }
				return null;
			}
		}
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
				return new Bounds(transform.TransformPoint(center), new Vector3(r * 2f, r * 2f, r * 2f));
			}
		}
	}
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider thisCollider;
		public Collider otherCollider;
	}

	/// What OnCollisionEnter/Stay/Exit receive: the other object's collider and where the two touch.
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts = new ContactPoint[0];
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (Collider c in Colliders(layerMask))
			{
				Bounds b = c.bounds;
				if (!b.IntersectRay(ray, out float d) || d < 0f || d > distance || (found && d >= hitInfo.distance)) continue;
				hitInfo = MakeHit(c, b, ray, d);
				found = true;
			}
			return found;
		}

		static RaycastHit MakeHit(Collider c, Bounds b, Ray ray, float d)
		{
			Vector3 p = ray.GetPoint(d), rel = p - b.center, n = Vector3.zero;
			int axis = 0;
			float best = -1f;
			for (int i = 0; i < 3; i++)
			{
				float f = b.extents[i] > 0f ? Mathf.Abs(rel[i]) / b.extents[i] : 0f;
				if (f > best) { best = f; axis = i; }
			}
			n[axis] = rel[axis] >= 0f ? 1f : -1f;
			return new RaycastHit { point = p, normal = n, distance = d, collider = c };
		}

		/// The enabled colliders of the scene's active objects whose layer is in the mask.
		static List<Collider> Colliders(int layerMask)
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in UnityHost.SceneObjects())
			{
				if (!go.activeSelf || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components) if (c is Collider col && !col.destroyed && col.enabled) found.Add(col);
			}
			return found;
		}
	}
}
