/*
 * Fills a result panel for one hero: big icon and level from postHero, and an XP label that moves
 * from startHero's XP to postHero's.
 */
using UnityEngine;

public class CharacterStatus : MonoBehaviour 
{
	public SimpleSprite character;
	public SpriteText levelLabel;
	public SpriteText xpLabel;
	
	#region Methods
	public void SetCharacterStatus(AttributesController startHero, AttributesController postHero)
	{
		// Needs a scene object named GUICamera.
		character.RenderCamera = GameObject.Find("GUICamera").camera;
		character.renderer.material.SetTexture("_MainTex",  postHero.iconBig);
		
		levelLabel.Text = postHero.levelCurrent.ToString();
		xpLabel.GetComponent<GradualTextUpdate>().SetValues(startHero.xpCurrent, postHero.xpCurrent);
	}
	#endregion
}
