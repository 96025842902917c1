// Stand-in for PlayMaker's Fsm and FsmState (library not available here): named variables, a record of the events sent, and the active state the host sets.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class Fsm
	{
		internal PlayMakerFSM Owner;
		FsmState activeState;

		public string Name { get; set; } = "FSM";
		public FsmVariables Variables { get; private set; } = new FsmVariables();
		/// Every event sent to this FSM, in order, for the host to read and act on as the state graph would.
		public readonly List<string> EventsSent = new List<string>();

		internal Fsm(PlayMakerFSM owner) { Owner = owner; }

		public void Event(string eventName) { EventsSent.Add(eventName); }

		public FsmState ActiveState { get { return activeState; } }
		/// The current state's name ("" when none); the host sets it as the state graph would.
		public string ActiveStateName
		{
			get { return activeState == null ? "" : activeState.Name; }
			set { activeState = string.IsNullOrEmpty(value) ? null : new FsmState(value); }
		}

		public FsmBool GetFsmBool(string name) { return Variables.GetFsmBool(name); }
		public FsmInt GetFsmInt(string name) { return Variables.GetFsmInt(name); }
		public FsmFloat GetFsmFloat(string name) { return Variables.GetFsmFloat(name); }
		public FsmGameObject GetFsmGameObject(string name) { return Variables.GetFsmGameObject(name); }

		/// Instantiate's copy: the name and variables' values, with objects inside the original's copied hierarchy
		/// mapped to their counterparts; the copy starts with no state and no events, as a new FSM does.
		internal Fsm CopyFor(PlayMakerFSM owner)
		{
			Transform source = Owner == null ? null : Owner.transform, copy = owner.transform;
			while (source != null && copy.parent != null) { source = source.parent; copy = copy.parent; }
			return new Fsm(owner) { Name = Name, Variables = Variables.Copy(go => Counterpart(go, source, copy)) };
		}
		static GameObject Counterpart(GameObject go, Transform source, Transform copy)
		{
			if (go == null || source == null || !go.transform.IsChildOf(source)) return go;
			List<int> path = new List<int>();
			for (Transform t = go.transform; t != source; t = t.parent)
				for (int i = 0; i < t.parent.childCount; i++) if (t.parent.GetChild(i) == t) { path.Insert(0, i); break; }
			foreach (int i in path) { if (i >= copy.childCount) return go; copy = copy.GetChild(i); }
			return copy.gameObject;
		}

		public override string ToString() { return Name; }
	}

	public class FsmState
	{
		public FsmState(string name) { Name = name; }
		public string Name { get; private set; }
	}
}
