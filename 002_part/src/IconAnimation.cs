/*
 * Plays a one-shot icon effect by moving icons between a far depth and two near depths instead of
 * enabling or disabling them. Start parks the black, white and filled icons at farZ and puts the
 * empty icon at nearZ. StartAnimation then drives Update through three passes: swap in the white
 * and black icons, fade the white icon, then grow and fade the increasing icon. Each pass clears
 * the previous pass's flag, so at most one flag is true and Update acts on that one. Changes are
 * applied per frame, not per second, so the effect's length depends on the frame rate.
 */
using UnityEngine;

public class IconAnimation : MonoBehaviour {

	public Transform blackIcon; // The one that will be visible first
	public Transform whiteIcon; // The white glow icon with an empty icon
	public Transform emptyIcon; // The empty icon - if bought
	public Transform filledIcon; // The full icon that will fade away - if repeated buying
	public Transform increasingIcon; // The icon that will scale as the fade continues
	
	/// <summary>
	/// Subtracted from alpha on each frame, and in pass three also added to the x and y scale.
	/// </summary>
	[SerializeField]
	private float animationScale = 0.07f;
	
	float farZ;
	float nearZ;
	float nearZeffect;
	
	bool animationStarted;
	bool pass1;
	bool pass2;
	bool pass3;
	
	// Use this for initialization
	void Start () {
		farZ = -2000;
		nearZ = 5;
		nearZeffect = 0;
		blackIcon.localPosition = new Vector3(blackIcon.localPosition.x, blackIcon.localPosition.y, farZ);
		whiteIcon.localPosition = new Vector3(whiteIcon.localPosition.x, whiteIcon.localPosition.y, farZ);
		if(emptyIcon != null){
			emptyIcon.localPosition = new Vector3(emptyIcon.localPosition.x, emptyIcon.localPosition.y, nearZ);
		}
		filledIcon.localPosition = new Vector3(filledIcon.localPosition.x, filledIcon.localPosition.y, farZ);
		// The increasing icon starts at the filled icon's position, far depth included, until pass
		// three brings it to nearZeffect.
		increasingIcon.localPosition = filledIcon.localPosition;
		
		animationStarted = false;
		pass1 = false;
		pass2 = false;
		pass3 = false;
		
		// Restores full alpha on the white icon so the pass-two fade starts from 1.
		whiteIcon.renderer.material.color = new Color(whiteIcon.renderer.material.color.r, whiteIcon.renderer.material.color.g, whiteIcon.renderer.material.color.b, 1);
	}
	
	/// <summary>
	/// animationStarted is never reset, so the effect runs at most once per component; later calls
	/// return at once.
	/// </summary>
	public void StartAnimation(){
		if(animationStarted)
			return;
		
		animationStarted = true;
		
		StartPass1();
	}
	
	void StartPass1(){
		if(pass1)
			return;
			
		pass1 = true;
		
		// Switch Z position
		if(emptyIcon != null){
			emptyIcon.localPosition = new Vector3(emptyIcon.localPosition.x, emptyIcon.localPosition.y, farZ);
		}
		
		filledIcon.localPosition = new Vector3(filledIcon.localPosition.x, filledIcon.localPosition.y, farZ);
		whiteIcon.localPosition = new Vector3(whiteIcon.localPosition.x, whiteIcon.localPosition.y, nearZ);
		blackIcon.localPosition = new Vector3(blackIcon.localPosition.x, blackIcon.localPosition.y, nearZeffect);
	}
	
	void StartPass2(){
		if(pass2)
			return;
		
		pass1 = false;
		pass2 = true;
		
		// Switch Z position
		blackIcon.localPosition = new Vector3(blackIcon.localPosition.x, blackIcon.localPosition.y, farZ);
		filledIcon.localPosition = new Vector3(filledIcon.localPosition.x, filledIcon.localPosition.y, nearZ);
		whiteIcon.localPosition = new Vector3(whiteIcon.localPosition.x, whiteIcon.localPosition.y, nearZeffect);
	}
	
	void StartPass3(){
		if(pass3)
			return;
		
		pass2 = false;
		pass3 = true;
		
		// Switch Z position
		increasingIcon.localPosition = new Vector3(increasingIcon.localPosition.x, increasingIcon.localPosition.y, nearZeffect);
	}
	
	// Update is called once per frame
	void Update () {
		if(animationStarted){
			if(pass1){
				// Pass one lasts a single frame: the first Update after StartAnimation moves
				// straight on to pass two.
				StartPass2();
			}else if(pass2){
				// Decreasing alpha
				whiteIcon.renderer.material.color = new Color(whiteIcon.renderer.material.color.r, whiteIcon.renderer.material.color.g, whiteIcon.renderer.material.color.b, whiteIcon.renderer.material.color.a - animationScale);
				// With animationScale 0.07 and alpha starting at 1, alpha is 0.02 after 14 frames
				// and -0.05 after 15, which starts pass three.
				if(whiteIcon.renderer.material.color.a < 0)
					StartPass3();
			}else if(pass3){
				// Decreasing alpha and localscale
				increasingIcon.localScale = new Vector3(increasingIcon.localScale.x + animationScale, increasingIcon.localScale.y + animationScale, increasingIcon.localScale.z);
				increasingIcon.renderer.material.color = new Color(increasingIcon.renderer.material.color.r, increasingIcon.renderer.material.color.g, increasingIcon.renderer.material.color.b, increasingIcon.renderer.material.color.a - animationScale);
				if(increasingIcon.renderer.material.color.a <= 0){
					// Clearing pass3 leaves no pass flag set, so Update stops changing anything
					// and the icon keeps its last scale and alpha.
					pass3 = false;
				}
			}
		}
	}
}
