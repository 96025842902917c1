// Stand-in for PlayMaker's FsmVariables and its variable types (library not available here): a variable exists once named; asking again returns the same one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class FsmVariables
	{
		List<NamedVariable> variables = new List<NamedVariable>();

		public FsmBool GetFsmBool(string name) { return Get<FsmBool>(name); }
		public FsmInt GetFsmInt(string name) { return Get<FsmInt>(name); }
		public FsmFloat GetFsmFloat(string name) { return Get<FsmFloat>(name); }
		public FsmGameObject GetFsmGameObject(string name) { return Get<FsmGameObject>(name); }

		T Get<T>(string name) where T : NamedVariable, new()
		{
			foreach (NamedVariable v in variables) if (v is T found && v.Name == name) return found;
			T made = new T { Name = name };
			variables.Add(made);
			return made;
		}

		internal FsmVariables Copy(Func<GameObject, GameObject> map)
		{
			FsmVariables copy = new FsmVariables();
			foreach (NamedVariable v in variables) copy.variables.Add(v.Copy(map));
			return copy;
		}
	}

	public abstract class NamedVariable
	{
		public string Name { get; set; }
		internal virtual NamedVariable Copy(Func<GameObject, GameObject> map) { return (NamedVariable)MemberwiseClone(); }
		public override string ToString() { return Name; }
	}
	public class FsmBool : NamedVariable { public bool Value { get; set; } }
	public class FsmInt : NamedVariable { public int Value { get; set; } }
	public class FsmFloat : NamedVariable { public float Value { get; set; } }
	public class FsmGameObject : NamedVariable
	{
		public GameObject Value { get; set; }
		internal override NamedVariable Copy(Func<GameObject, GameObject> map) { return new FsmGameObject { Name = Name, Value = map(Value) }; }
	}
}
