/*
 * Like FontResolutionManager, waits one frame, then restyles each assigned label and removes
 * itself, but asks FontManager.instance for the font, so a FontManager must already have run
 * Start.
 */
using UnityEngine;

public class FontSelector : MonoBehaviour 
{
	//-------------------------------------------------------------------------
	#region Inner classes, Enums and fields
	#region Enums
	
	public enum FONT_STYLE
	{
		DESCRIPTION,
		TITLE,
		POPUP,
		POPUP_TITLE,
		ACHIEVEMENT,
		LOADING,
		FEEDBACK,
		BUTTON
	}
	
	#endregion // Enums
	#endregion // Inner classes, Enums and fields

	//-------------------------------------------------------------------------
	
	#region Inspector variables
	public SpriteText[] Label;

	/// <summary>
	/// One style applies to every label in Label.
	/// </summary>
	public FONT_STYLE fontStyle;
	
	#endregion // Inspector variables
	
	#region Member variables
	private SpriteText spriteText;
	
	private Transform myTransform;
	private	Transform myParent;
	
	private int delay =  0; // Needed because of the Poit/Event system getting initialized
	#endregion // member variables
	
	#region Mono
	
	private void LateUpdate () 
	{
		if(delay == 0)
		{
			delay++;
			return;
		}
		
		// An empty Label array still ends with this component removed.
		for(int i = 0; i < Label.Length; i++)
		{
			// Null slots are skipped.
			if(Label[i] != null)
			{
				myTransform = Label[i].transform;
				myParent = myTransform.parent;
				
				Label[i].pixelPerfect = true;
				FontManager.instance.SwitchFont(Label[i], fontStyle);
				
				// Detach, unit scale, reattach: the label ends at world scale one, with its world
				// position kept.
				myTransform.parent = null;
				myTransform.localScale = new Vector3(1,1,1);
				myTransform.parent = myParent;
			}
		}
		
		// Destroy script at finish
		Destroy(this);
	}
	
	#endregion // Mono
	
	#region Methods
	#endregion // Methods
}
