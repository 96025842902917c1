/*
 * Holds a hero's setup as plain data: per-skill levels, character level, id, alternative name and
 * whether its skills are random.
 */
using UnityEngine;
	

public class HeroConfig
{
	public int[] skillsLevel;
	public int level;
		
	public string id = "";
	public string altName = "";

	public bool isRandomSkill = true;
		
	public HeroConfig(int[] levels, int charLevel, string id, string alternativeName, bool isRandomSkill)
	{
		skillsLevel = levels;
		level = charLevel;
		this.id = id;
		altName = alternativeName;
		this.isRandomSkill = isRandomSkill;
	}
}
