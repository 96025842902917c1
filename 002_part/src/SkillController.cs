/*
 * Manages a hero's four skill slots through parallel arrays of skill objects, levels, maximum
 * levels, icons and states. Awake binds to the HUD slot objects by their scene names.
 * StartSkillController then replaces each prefab with an instance placed far away, and it must run
 * before UseSkill or StartMe. Level-up is gated on hero level and skill points. UseSkill hands a
 * ready slot to Skill.UseSkill. skillState is shared with Skill, which writes Anticipation and
 * Ready into it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillController : MonoBehaviour {

	public enum state {Ready, Anticipation, Using, InCooldown};
	private string skillName;
	
	/// <summary>
	/// Holds the prefabs until StartSkillController runs, and after that the instance objects that
	/// carry Skill.
	/// </summary>
	public GameObject[] skill = new GameObject[4];
	public int[] skillLevels = new int[4];
	public int[] maxSkillLevels = new int[4];

	private Texture2D[] normalIcons = new Texture2D[4];
	private Texture2D[] grayIcons = new Texture2D[4];
	public List<GameObject> cancelIcon = new List<GameObject>();
	public bool[] inGray = new bool[4];
	private GameObject newSkillLevel;
	private Skill tmpSkill;

	public bool isSecondTap;
	private AttributesController attributes;
	private Material[] skillIcons;

	/// <summary>
	/// Not allocated here, so it must have at least four entries before any loop below runs.
	/// </summary>
	public state[] skillState;

	private const string SKILL = "Skill";
	private const string USE_SKILL = "UseSkill";

	void OnDestroy() {		
		cancelIcon.Clear();
		for (int i = 0; i < 4; i++) {

		skill[i] = null;
		skillIcons[i] = null;
		normalIcons[i] = null;
		grayIcons[i] = null;
		}
	}

	/// <summary>
	/// Needs scene objects named Skill01Slot to Skill04Slot, each with Icon and Cancel children.
	/// Renderer.material gives each icon its own material, so texture swaps change one slot only.
	/// </summary>
	void Awake(){
		skillIcons = new Material[4];
		skillIcons[0] = GameObject.Find("Skill01Slot").transform.FindChild("Icon").GetComponent<Renderer>().material;
		skillIcons[1] = GameObject.Find("Skill02Slot").transform.FindChild("Icon").GetComponent<Renderer>().material;
		skillIcons[2] = GameObject.Find("Skill03Slot").transform.FindChild("Icon").GetComponent<Renderer>().material;
		skillIcons[3] = GameObject.Find("Skill04Slot").transform.FindChild("Icon").GetComponent<Renderer>().material;
		attributes = gameObject.GetComponent<AttributesController>();

		cancelIcon.Add(GameObject.Find("Skill01Slot/Cancel"));
		cancelIcon.Add(GameObject.Find("Skill02Slot/Cancel"));
		cancelIcon.Add(GameObject.Find("Skill03Slot/Cancel"));
		cancelIcon.Add(GameObject.Find("Skill04Slot/Cancel"));
		foreach(GameObject go in cancelIcon) {
			go.active = true;
		}
	}

	/// <summary>
	/// A level of 0 or below is treated as 1, so indexLevel becomes 0. A level of 3 gives
	/// indexLevel 2.
	/// </summary>
	public void StartSkillController() {
		//w8 skillvisual
		for ( int i=0;i<skillLevels.Length; i++) {
			int level;
			if (skillLevels[i] <= 0)
				level = 1;
			else
				level = skillLevels[i];
			skill[i] = (GameObject)Instantiate(skill[i], new Vector3(5000,0,0), Quaternion.identity); // spawna skills em altitude inaccessivel
			Skill tmpSkill = skill[i].transform.GetComponentInChildren<Skill>();
			tmpSkill.indexLevel = level - 1; // define indexLevel de acordo com a referencia da variável externa "skillLevels". TONS, level, id.
			skill[i] = tmpSkill.gameObject;
			skill[i].GetComponent<Skill>().hero = gameObject; // define useHero pra gameObject aqui (olha skillPosition, usehero = hero)
			normalIcons[i] = attributes.heroStats.skillPicture[i];
			grayIcons[i] = attributes.heroStats.sepiaSkillPicture[i];
			if (i==3) maxSkillLevels[i] = Constants.MAX_SKILL_ULTIMATE_LEVEL;
			else maxSkillLevels[i] = Constants.MAX_SKILL_LEVEL;
		}
	}

	/// <summary>
	/// Looks up the Skill objects again and refreshes the icons and maximum levels without creating
	/// new instances.
	/// </summary>
	public void UpdateSkillController() {
		//w8 skillvisual
		for ( int i=0;i<skillLevels.Length; i++) {

			Skill tmpSkill = skill[i].transform.GetComponentInChildren<Skill>();
			skill[i] = tmpSkill.gameObject;

			normalIcons[i] = attributes.heroStats.skillPicture[i];
			grayIcons[i] = attributes.heroStats.sepiaSkillPicture[i];
			if (i==3) maxSkillLevels[i] = Constants.MAX_SKILL_ULTIMATE_LEVEL;
			else maxSkillLevels[i] = Constants.MAX_SKILL_LEVEL;
		}
	}

	/// <summary>
	/// The ultimate slot 3 needs a hero level of at least 5 × (skill level + 1): 5 for the first
	/// rank, then 10. The other slots need at least 2 × skill level + 1: 1, then 3, then 5. Every
	/// slot also needs a skill point and a level below its maximum.
	/// </summary>
	public bool CheckLevelUp (int skillIndex) {
		if (attributes.skillPoints <=0)
			return false;
		if (skillIndex == 3) {
			if (attributes.levelCurrent >= 5 * (skillLevels[skillIndex] + 1) && skillLevels[skillIndex] < Constants.MAX_SKILL_ULTIMATE_LEVEL && attributes.skillPoints >0) 
				return true;
		}else if (attributes.levelCurrent >= 2 * (skillLevels[skillIndex]) + 1 && skillLevels[skillIndex] < Constants.MAX_SKILL_LEVEL && attributes.skillPoints > 0)
			return true;
		return false;
	}

	/// <summary>
	/// Uses the same rules as CheckLevelUp. It spends one point and announces the remaining points
	/// only when some are left. It keeps the Skill's indexLevel in step, and for the ultimate it
	/// moves nextUltimateSkill forward by 5.
	/// </summary>
	public void LevelUpSkill (int skillIndex) {
		if (attributes.skillPoints <=0)
			return;
		if (skillIndex == 3) {
			if (attributes.levelCurrent >= 5 * (skillLevels[skillIndex] + 1) && skillLevels[skillIndex] < Constants.MAX_SKILL_ULTIMATE_LEVEL && attributes.skillPoints >0) {
				attributes.skillPoints --;
				if (attributes.isPlayer && attributes.skillPoints > 0)
					SceneInitializer.instance.ShowMessage (attributes.skillPoints + Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL);
				skillLevels[skillIndex]++;
				skill[skillIndex].GetComponent<Skill>().indexLevel = skillLevels[skillIndex] - 1;
				attributes.nextUltimateSkill += 5;
			}
		}else if (attributes.levelCurrent >= 2 * (skillLevels[skillIndex])+1 && skillLevels[skillIndex] < Constants.MAX_SKILL_LEVEL && attributes.skillPoints > 0){
			attributes.skillPoints --;
			if (attributes.isPlayer && attributes.skillPoints > 0)
				SceneInitializer.instance.ShowMessage (attributes.skillPoints + Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL);
			skillLevels[skillIndex]++;
			skill[skillIndex].GetComponent<Skill>().indexLevel = skillLevels[skillIndex] - 1;
		}
	}
	
	/// <summary>
	/// Sets isSecondTap when any slot is in Anticipation; it is not cleared here.
	/// </summary>
	private void CheckDoubleTap() {
		for (int i=0;i<4;i++) {
			if (skillState[i] == state.Anticipation)
				isSecondTap = true;
		}
	}

	/// <summary>
	/// Asks slots in the Using or Anticipation state to reset, but only where attributes.resetSkill
	/// allows it for that slot.
	/// </summary>
	public void ResetSkills() {		
		for (int i=0; i<4; i++) {
			if (skillState[i] == state.Using || skillState[i] == state.Anticipation) {
				if(attributes.resetSkill[i])
				skill[i].SendMessage("ResetScript");
			}
		}
	}
	
	/// <summary>
	/// Broadcasts to each skill's parent so that Skill.StartMe and its sibling components set up
	/// their feedback.
	/// </summary>
	public void StartMe() {
		foreach (GameObject go in skill) {
			go.transform.parent.BroadcastMessage("StartMe",SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Returns without acting on a non-Ready slot, an unlearned skill, a blocking FSM state or
	/// disabled skills. Any exception is caught and logged with the hero's name and the slot index.
	/// </summary>
	public void UseSkill(int index) {
		if (skillState[index] != state.Ready)
			return;
		if (skillLevels[index]<=0)
			return;
		if (attributes.behavior.ActiveStateName == "Dead" || attributes.behavior.ActiveStateName == "Zero HP"  || attributes.behavior.ActiveStateName == "Stun")
			return;
		if (skillState[index] == state.InCooldown || skillState[index] ==  state.Using) 
			return;
		if (attributes.disableSkills)
			return;
		try{
			if (skillState[index] == state.Ready && attributes.behavior.ActiveStateName != SKILL) {
				KeyValuePair<GameObject,int> tmpArgs = new KeyValuePair<GameObject, int>(this.gameObject, index);
				// AI slots are reset and marked Anticipation before the call, because
				// Skill.UseSkill only marks the slot itself for the player.
				if (!attributes.isPlayer){
					skill[index].GetComponentInChildren<Skill>().ResetScriptz(); //Workaround de estado indefinido.
					skillState[index] = state.Anticipation;
				}
				skill[index].GetComponent<Skill>().UseSkill(tmpArgs);
			}
		}catch (System.Exception e) {
			Debug.Log("ERRO OLHAR AQUI" +attributes.gameObject.name + index + "     " +e);
			Debug.Log(attributes.behavior);
			Debug.Log(attributes.behavior.Fsm);
		}
	}
	
	/// <summary>
	/// The gray flag is recorded for every hero, but the HUD textures change only for the player.
	/// </summary>
	public void Grayscale(int index, bool setGray) {
		inGray[index] = setGray;

		if (!attributes.isPlayer)
			return;

		if (setGray) {
			skillIcons[index].SetTexture ("_MainTex", grayIcons[index]);
		} else {
			skillIcons[index].SetTexture ("_MainTex", normalIcons[index]);
		}
	}

	/// <summary>
	/// Turns off the cancel icons' renderers while the objects stay active.
	/// </summary>
	public void ForceHideCancel () {
		foreach (GameObject go in cancelIcon) {
			go.renderer.enabled = false;
		}

	}
}
