// Part of the engine stand-in: the host's side of the engine. The example and the tests call it to run frames,
// register scenes and resources, and build objects as a scene load would (Awake after the whole scene is built).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// Which contact message the host delivers: Enter, Stay or Exit.
	public enum ContactPhase { Enter, Stay, Exit }

	public static class UnityHost
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		static readonly Dictionary<string, List<Object>> resources = new Dictionary<string, List<Object>>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static int building;
		static float fixedTime;
		static (string name, bool additive)? pendingLoad;

		/// Exceptions thrown by scripts' callbacks; the engine logs them and goes on, as Unity does.
		public static readonly List<Exception> Errors = new List<Exception>();
		/// Every scene loaded, in order.
		public static readonly List<string> LoadedScenes = new List<string>();
		/// Called after each scene load with the scene's name.
		public static event Action<string> SceneLoaded;

		class Invocation { public MonoBehaviour owner; public string method; public float due; public float repeat; }

		/// Destroys every object and forgets scenes, resources, pending calls and time; PlayerPrefs' file is kept.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear(); pendingAwake.Clear(); pendingDestroy.Clear(); invokes.Clear(); coroutines.Clear();
			scenes.Clear(); sceneOrder.Clear(); resources.Clear(); Errors.Clear(); LoadedScenes.Clear();
			SceneLoaded = null; building = 0; fixedTime = 0f; pendingLoad = null;
			Time.Reset(); Application.Reset(); Screen.Reset(); Input.Reset();
			LightmapSettings.lightmaps = new LightmapData[0]; AudioListener.volume = 1f; AudioListener.pause = false;
		}

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; if (!sceneOrder.Contains(name)) sceneOrder.Add(name); }
		public static void RegisterResource(string path, Object asset)
		{
			if (!resources.TryGetValue(path, out List<Object> list)) resources[path] = list = new List<Object>();
			list.Add(asset);
			if (asset is GameObject go) MarkAsset(go);
		}
		internal static Object[] FindResources(string path, bool all)
		{
			List<Object> found = new List<Object>();
			foreach (KeyValuePair<string, List<Object>> kv in resources)
				if (kv.Key == path || (all && (path == "" || kv.Key.StartsWith(path.TrimEnd('/') + "/")))) found.AddRange(kv.Value);
			return found.ToArray();
		}

		/// Builds objects as a scene load does: Awake and OnEnable run once the builder has made them all.
		public static void Build(Action builder)
		{
			building++;
			try { builder(); }
			finally { building--; }
			if (building == 0) FlushAwake();
		}

		/// Makes a prefab: the object and its children leave the scene, wake never and survive loads.
		public static GameObject MarkAsset(GameObject go)
		{
			go.isAsset = true;
			objects.Remove(go);
			pendingAwake.RemoveAll(c => c.go == go);
			foreach (Transform child in go.transform.children) MarkAsset(child.gameObject);
			return go;
		}

		/// Loads a scene now, as Application.LoadLevel does at the end of a frame.
		public static void LoadScene(string name) { DoLoad(name, false); }

		/// Runs frames for this much game-independent time.
		public static void Run(float seconds, float frameTime = 1f / 30f)
		{
			for (float t = 0f; t < seconds - 1e-4f; t += frameTime) Step(frameTime);
		}

		/// One frame: Start, FixedUpdate, Update, due invokes and coroutines, animations, LateUpdate, then destroys and a pending level load.
		public static void Step(float frameTime = 1f / 30f)
		{
			Time.Advance(frameTime);
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && Runs(mb)) { mb.started = true; Messages.Call(mb, "Start", null, true); }
			fixedTime += Time.deltaTime;
			// Fixed steps catch up on all the game time gathered since the last one, with no limit
			// on how many run in one frame. Unity caps a frame's delta time with
			// Time.maximumDeltaTime, which bounds this.
			while (fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
			{
				fixedTime -= Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) Messages.Call(mb, "FixedUpdate");
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) Messages.Call(mb, "Update");
			RunInvokes();
			RunCoroutines();
			foreach (GameObject go in objects.ToArray())
				if (go.activeSelf && !go.destroyed)
					foreach (Component c in go.components.ToArray()) if (c is Animation a && a.enabled && a.awoken && !a.destroyed) a.Advance(Time.deltaTime);
			foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) Messages.Call(mb, "LateUpdate");
			foreach ((Object obj, float at) d in pendingDestroy.ToArray())
				if (d.at <= Time.time) { pendingDestroy.Remove(d); if (!d.obj.destroyed) DestroyNow(d.obj); }
			if (pendingLoad != null)
			{
				(string name, bool additive) load = pendingLoad.Value;
				pendingLoad = null;
				DoLoad(load.name, load.additive);
			}
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.awoken && mb.go.activeSelf && !mb.go.destroyed; }
		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeSelf && !go.destroyed)
					foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
			return list;
		}
		internal static IEnumerable<GameObject> SceneObjects() { return objects.FindAll(go => !go.destroyed && !go.isAsset); }

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static void ComponentAdded(Component c)
		{
			if (c.go.isAsset) return;
			if (!(c is Behaviour)) { c.awoken = c.go.activeSelf; return; }
			if (building > 0) pendingAwake.Add(c);
			else if (c.go.activeSelf) Wake(c);
		}
		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				Component[] batch = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (Component c in batch) if (!c.destroyed && !c.awoken && c.go.activeSelf && !c.go.isAsset) Wake(c);
			}
		}
		static void Wake(Component c)
		{
			c.awoken = true;
			Messages.Call(c, "Awake");
			if (c is Behaviour b && b.enabled && !c.destroyed && c.go.activeSelf) Messages.Call(c, "OnEnable");
		}
		internal static void ActiveChanged(GameObject go)
		{
			if (go.isAsset || go.destroyed) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed) continue;
				if (go.activeSelf)
				{
					if (!c.awoken) { if (building > 0) { if (!pendingAwake.Contains(c)) pendingAwake.Add(c); } else if (c is Behaviour) Wake(c); else c.awoken = true; }
					else if (c is Behaviour b && b.enabled) Messages.Call(c, "OnEnable");
				}
				else if (c.awoken && c is Behaviour b && b.enabled) Messages.Call(c, "OnDisable");
			}
			if (!go.activeSelf) coroutines.RemoveAll(co => co.owner.go == go);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			obj.destroyPending = true;
			pendingDestroy.Add((obj, Time.time + delay));
		}
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.destroyed = true;
				go.transform.destroyed = true;
				go.transform.DetachRaw();
				objects.Remove(go);
			}
			else if (obj is Component c)
			{
				// Destroying a Transform here destroys its whole object. Unity instead refuses to
				// destroy a Transform and logs an error telling the caller to destroy the game
				// object.
				if (c is Transform) { DestroyNow(c.go); return; }
				if (c.awoken && c is Behaviour b && b.enabled && c.go.activeSelf) Messages.Call(c, "OnDisable");
				if (c.awoken) Messages.Call(c, "OnDestroy");
				c.destroyed = true;
				c.go.components.Remove(c);
				invokes.RemoveAll(i => i.owner == (object)c);
				coroutines.RemoveAll(co => co.owner == (object)c);
			}
			else obj.destroyed = true;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
		}
		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invokes.Exists(i => i.owner == (object)owner && i.method == method);
		}
		static void RunInvokes()
		{
			List<Invocation> due = invokes.FindAll(i => i.due <= Time.time);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Invocation i in due)
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.repeat < 0f) invokes.Remove(i); else i.due += Math.Max(i.repeat, 1e-4f);
				if (!Messages.Has(i.owner, i.method)) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				else Messages.Call(i.owner, i.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e, co.owner, co.name); more = false; }
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			object current = co.routine.Current;
			co.resumeFrame = Time.frameCount + 1;
			co.resumeAt = 0f;
			co.waitFor = null;
			if (current is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
			else if (current is Coroutine other) co.waitFor = other;
			else if (current is IEnumerator nested) co.waitFor = StartCoroutine(co.owner, nested, null);
		}
		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || !coroutines.Contains(co)) continue;
				if (co.owner.destroyed || !co.owner.go.activeSelf) { coroutines.Remove(co); continue; }
				if (co.waitFor != null && !co.waitFor.done) continue;
				if (co.resumeFrame > Time.frameCount || co.resumeAt > Time.time) continue;
				Advance(co);
			}
		}

		/// Delivers a trigger contact between two colliders as the engine does: each side's scripts get OnTriggerEnter,
		/// OnTriggerStay or OnTriggerExit with the other's collider (also those of a rigidbody's object above the collider).
		/// Nothing is delivered if either side is gone, inactive or its collider disabled; returns whether it was delivered.
		public static bool Trigger(Collider a, Collider b, ContactPhase phase)
		{
			if (!Touching(a, b)) return false;
			SendContact(a, "OnTrigger" + phase, b);
			SendContact(b, "OnTrigger" + phase, a);
			return true;
		}

		/// Delivers a collision between two colliders as the engine does: each side's scripts get OnCollisionEnter,
		/// OnCollisionStay or OnCollisionExit with a Collision naming the other collider and the contact point (the point
		/// of the other's bounds nearest to this one's centre).
		public static bool Collide(Collider a, Collider b, ContactPhase phase)
		{
			if (!Touching(a, b)) return false;
			SendContact(a, "OnCollision" + phase, MakeCollision(a, b));
			SendContact(b, "OnCollision" + phase, MakeCollision(b, a));
			return true;
		}

		static bool Touching(Collider a, Collider b)
		{
			foreach (Collider c in new[] { a, b })
				if (Object.IsNull(c) || !c.enabled || c.go.destroyed || !c.go.activeSelf || c.go.isAsset) return false;
			return true;
		}
		static Collision MakeCollision(Collider self, Collider other)
		{
			Bounds ob = other.bounds;
			Vector3 centre = self.bounds.center, point = Vector3.Max(ob.min, Vector3.Min(ob.max, centre));
			Vector3 normal = (centre - point).sqrMagnitude > 0f ? (centre - point).normalized : (centre - ob.center).normalized;
			ContactPoint contact = new ContactPoint { point = point, normal = normal, thisCollider = self, otherCollider = other };
			return new Collision { collider = other, contacts = new[] { contact } };
		}
		static void SendContact(Collider receiver, string message, object argument)
		{
			Messages.Send(receiver.go, message, argument);
			Rigidbody body = receiver.attachedRigidbody;
			if (body != null && body.go != receiver.go && body.go.activeSelf) Messages.Send(body.go, message, argument);
		}

		internal static string SceneName(int index) { return index >= 0 && index < sceneOrder.Count ? sceneOrder[index] : ""; }
		internal static void RequestLoad(string name, bool additive) { pendingLoad = (name, additive); }
		static void DoLoad(string name, bool additive)
		{
			if (!additive)
			{
				foreach (GameObject go in objects.ToArray())
					if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
				pendingDestroy.RemoveAll(d => d.obj.destroyed);
			}
			// A name that was never registered is added to the scene order and loaded as an empty
			// scene, with the old scene still torn down. Unity refuses to load a level missing
			// from the build settings and logs an error.
			if (!sceneOrder.Contains(name)) sceneOrder.Add(name);
			int index = sceneOrder.IndexOf(name);
			Application.loadedLevelName = name;
			Application.loadedLevel = index;
			LoadedScenes.Add(name);
			Time.levelLoaded = Time.time;
			if (scenes.TryGetValue(name, out Action builder)) Build(builder);
			foreach (GameObject go in objects.ToArray())
				if (go.activeSelf && !go.destroyed) Messages.Send(go, "OnLevelWasLoaded", index);
			SceneLoaded?.Invoke(name);
		}

		internal static void Report(Exception e, Object context, string method)
		{
			Errors.Add(e);
			Debug.LogError("Exception in " + (context == null ? "?" : context.GetType().Name) + "." + method + ": " + e);
		}
		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = a.GetType(name);
				if (t != null) break;
			}
			types[name] = t;
			return t;
		}
	}
}
