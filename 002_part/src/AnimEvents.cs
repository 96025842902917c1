using UnityEngine;

public class AnimEvents : MonoBehaviour {

	// Use this for initialization
	
	private SkillController skillController;
	void Start ()
	{
		skillController = transform.parent.GetComponent<SkillController>();
	}
	
	/// <summary>
	/// Called by animation events; i indexes the skill array of the parent's SkillController and
	/// must be in range.
	/// </summary>
	void SkillPass1(int i)
	{
		// enviar mensagem para o filho
		skillController.skill[i].BroadcastMessage("SkillPass1");
	}
	
	void SkillPass2(int i)
	{
		// enviar mensagem para o filho
		skillController.skill[i].BroadcastMessage("SkillPass2");
	}
	
}
