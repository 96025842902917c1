/*
 * Plain data for one skill slot on a hero card: picture, name, description and level.
 */
using UnityEngine;

public class SkillTemplate
{
	public Texture2D sPicture;
	
	public string sName;
	public string sDescription;
	
	public int sLevel;

}
