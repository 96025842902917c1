/*
 * One frame after it starts running, sets every assigned label to a font chosen by screen height,
 * nudges some labels upward, resets their scale, logs which object did it, and removes itself.
 */
using UnityEngine;


[AddComponentMenu("EZ GUI/Melrolia/Font Resolution Manager")]
public class FontResolutionManager : MonoBehaviour 
{
    public SpriteText[] Label;
	
	public Material standardFontMaterial;
	public TextAsset standardFontAsset;
	
	public Material wvgaFontMaterial;
	public TextAsset wvgaFontAsset;
	
	public Material hDFontMaterial;
	public TextAsset hDFontAsset;
	
	int delay =  0;					// Needed because of the Poit/Event system getting initialized
	
	// Local variables
	Transform myTransform;
	Transform myParent;
	
	void LateUpdate () 
	{
		// The first LateUpdate only counts; the work happens on the second.
		if(delay == 0)
		{
			delay++;
			return;
		}
		
		if(gameObject.transform.parent != null && gameObject.transform.parent.parent != null)
			Debug.Log (gameObject.name + ": " + gameObject.transform.parent.parent.name);
		else if(gameObject.transform.parent != null)
			Debug.Log (gameObject.name + ": " + gameObject.transform.parent.name);
		else
			Debug.Log (gameObject.name);
		
		for(int i = 0; i < Label.Length; i++)
		{
			if(Label[i] != null)
			{
				myTransform = Label[i].transform;
				myParent = myTransform.parent;
				
				Label[i].pixelPerfect = true;
				if(Screen.height >= 500)
				{
					Label[i].SetFont(hDFontAsset, hDFontMaterial);
				}
				else if(Screen.height >= 400)
				{
                    Label[i].SetFont(wvgaFontAsset, wvgaFontMaterial);
                    
                    // At 400 to 499 pixels, only a medium asset whose name contains "verdana" is
                    // raised by 0.7 local units; below 400 every label is raised by 0.2.
                    if(wvgaFontAsset.name.Contains("verdana"))
    					myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + 0.7f, myTransform.localPosition.z);
				}
				else
				{
					Label[i].SetFont(standardFontAsset, standardFontMaterial);
					myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + 0.2f, myTransform.localPosition.z);
				}
				
				// Unparenting makes localScale the world scale; setting it to one and reparenting,
				// which keeps world scale, leaves the label at unit world size under its old
				// parent.
				myTransform.parent = null;
				myTransform.localScale = new Vector3(1,1,1);
				myTransform.parent = myParent;
			}
		}
		
		// Destroy script at finish
		Destroy(this);
	}
}
