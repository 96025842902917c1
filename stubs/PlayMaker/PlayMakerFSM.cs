// Stand-in for PlayMaker's PlayMakerFSM component (library not available here): holds its Fsm (name, variables, events sent, active state); the state graph is editor data and does not run.
using UnityEngine;
using HutongGames.PlayMaker;

public class PlayMakerFSM : MonoBehaviour
{
	HutongGames.PlayMaker.Fsm fsm;

	/// The FSM; an Instantiate copy shares the original's until here it takes its own copy, references inside the copied objects pointed at the copy.
	public HutongGames.PlayMaker.Fsm Fsm
	{
		get
		{
			if (fsm == null) fsm = new HutongGames.PlayMaker.Fsm(this);
			else if (fsm.Owner != this) fsm = fsm.CopyFor(this);
			return fsm;
		}
	}
	public string FsmName { get { return Fsm.Name; } set { Fsm.Name = value; } }
	public FsmVariables FsmVariables { get { return Fsm.Variables; } }
	public string ActiveStateName { get { return Fsm.ActiveStateName; } }

	void Awake() { fsm = Fsm; }
}
