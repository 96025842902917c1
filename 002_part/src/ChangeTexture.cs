/*
 * Once at Start, puts one of two textures on the material, sizes the SimpleSprite pixel-perfectly
 * to it, then removes this component.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour 
{
	public Texture iPhoneTexture;
	public Texture iPadTexture;
	
	Texture actualTexture;
	
	Renderer myRenderer;
	SimpleSprite sprite;
	
	// Use this for initialization
	void Start () 
	{
		sprite = gameObject.GetComponent<SimpleSprite>();
		myRenderer = renderer;
		
		// The width must be strictly over 1000, so 1024 picks iPadTexture while 1000 or 960 pick
		// iPhoneTexture.
		if(Screen.width > 1000)
			actualTexture = iPadTexture;
		else
			actualTexture = iPhoneTexture;
		
		myRenderer.material.SetTexture("_MainTex", actualTexture);
		
		sprite.pixelPerfect = true;
		sprite.Setup(1,1, Vector2.zero, new Vector2(actualTexture.width, actualTexture.height));
		Destroy(this);
	}
}
