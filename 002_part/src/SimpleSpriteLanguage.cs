/*
 * Caches the object's SimpleSprite component and renderer at Start, next to inspector-set
 * materials and pixel sizes for English and Portuguese variants.
 */
using UnityEngine;

public class SimpleSpriteLanguage : MonoBehaviour {

	private SimpleSprite mySimpleSprite;
	public Material english;
	public Vector2 englishPixelDimensions;
	public Material portuguese;
	public Vector2 portuguesePixelDimensions;
	private Renderer myRenderer;

	// Use this for initialization
	void Start () {
		StartMe ();
	}

	public void StartMe(){
		mySimpleSprite = GetComponent<SimpleSprite> ();
		myRenderer = renderer;
	}
}
