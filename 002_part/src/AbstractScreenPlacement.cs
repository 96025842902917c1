/*
 * Sizes and places EZ GUI objects from screen fractions, mostly in a single pass at startup. Start
 * can resize a sibling UIScrollList's viewable area and box collider. If AdjustPosition is set, it
 * then finds or adds an EZScreenPlacement, copies the alignment enums into it and positions the
 * object. LateUpdate applies a one-time height-based shrink and can grow a sprite until its
 * collider covers the screen. It then removes this component unless DebugMode or InvokeDestroy
 * keeps it. In DebugMode, Update recomputes position and scroll area every frame so inspector
 * edits show live.
 */
using UnityEngine;

[AddComponentMenu("EZ GUI/Maya/Abstract Screen Placement")]
public class AbstractScreenPlacement : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start only when AdjustPosition is true; Update reads it in DebugMode only under
	/// that same flag.
	/// </summary>
	private EZScreenPlacement screenPlacement;
	
	public Camera GUICamera;
	
	/// <summary>
	/// Start maps each value to the same-named EZScreenPlacement.HORIZONTAL_ALIGN member;
	/// VerticalAlignment is handled the same way.
	/// </summary>
	public enum HorizontalAlignment
	{
		NONE = 0,
		LEFT = 1,
		CENTER = 2,
		RIGHT = 3,
		OBJECT = 4,
	}
		
	public enum VerticalAlignment
	{
		NONE = 0,
		TOP = 1,
		CENTER = 2,
		BOTTOM = 3,
		OBJECT = 4,
	}

	public bool AutoScale;
	public bool FullScreen;
	
	public bool AdjustPosition = false;

	public bool ignoreZ;
	
	// ignored when object is not GUI
	public HorizontalAlignment horizontalAlignment = HorizontalAlignment.NONE;
	public VerticalAlignment verticalAlignment = VerticalAlignment.NONE;
	public Transform relativeObject;
	// ignored when object is not GUI
	
	// position on viewport
	public Vector3 AbstractPosition = Vector3.forward;
	
	// scroll area
	public bool AdjustScrollArea = false;
	/// <summary>
	/// Fractions of screen width and height; a zero on either axis keeps the list's current
	/// viewableArea on that axis. Example: x 0.5 on an 800 px wide screen gives 400 px.
	/// </summary>
	public Vector2 scrollViewArea;

	// debug
	public bool DebugMode = false;
	public bool InvokeDestroy = false;
	// debug
	
	// effects
	public bool reduceItemSpace = false;
	public int reduceValue = 0;

    public bool alwaysRecursive = true;
	
    // temporaries
    private float tmpX, tmpY;
    /// <summary>
    /// Stops the AutoScale shrink in LateUpdate from compounding, since in DebugMode LateUpdate
    /// keeps running every frame.
    /// </summary>
    private bool scaled = false;

	void Start ()
	{
		// process scroll area
		if (AdjustScrollArea && GetComponent<UIScrollList>() != null)
		{
			UIScrollList list = GetComponent<UIScrollList>();
			
			if (AutoScale && Screen.height < Constants.INTERFACE_RESOLUTION_HEIGHT)
			{
				// When the screen is shorter than the reference height, dividing by
				// height/reference enlarges the size to offset the localScale shrink in
				// LateUpdate. Example: at half the reference height the factor is 2, so x 0.5 on
				// 800 px gives 800; tmpY always works out to y times the reference height.
				tmpX = scrollViewArea.x * Screen.width * (1/((float)Screen.height/Constants.INTERFACE_RESOLUTION_HEIGHT));
				tmpY = scrollViewArea.y * Screen.height * (1/((float)Screen.height/Constants.INTERFACE_RESOLUTION_HEIGHT));
			}
			else
			{
				tmpX = scrollViewArea.x * Screen.width;
				tmpY = scrollViewArea.y * Screen.height;
			}
			
			if (GUICamera == null)
			{
				// Uses an object named "GUICamera" if one exists, otherwise Camera.main.
				if (GUICamera == null && GameObject.Find("GUICamera") != null)
				{
					GUICamera = GameObject.Find("GUICamera").camera;
				}
				else
				{
					GUICamera = Camera.main;
				}
			}

			// A zero fraction produces zero pixels, so the list's existing size is kept instead of
			// collapsing.
			if (tmpX == 0)
			{
				tmpX = list.viewableArea.x;
			}
			if (tmpY == 0)
			{
				tmpY = list.viewableArea.y;
			}

			// The list receives the pixel size both through the camera-based setter and directly
			// in viewableArea.
			list.SetViewableAreaPixelDimensions(GUICamera, (int)tmpX, (int)tmpY);
			list.viewableArea = new Vector2(tmpX, tmpY);
			
			// change scroll list collider
			BoxCollider collider = list.GetComponent<BoxCollider>();
			if (collider != null)
			{
				// The collider's x and y are set to half the pixel figures, and its z depth is
				// kept.
				collider.size = new Vector3(tmpX / 2, tmpY / 2, collider.size.z);	
			}
		}
	
		// This step runs after the scroll step, so GUICamera may already be resolved; if it is
		// still null, RenderCamera is left as it was.
		if (AdjustPosition)
		{
			if (GetComponent<EZScreenPlacement>() != null)
			{
				screenPlacement = GetComponent<EZScreenPlacement>();
			}
			else
			{
				screenPlacement = gameObject.AddComponent<EZScreenPlacement>();
			}
			
			screenPlacement.ignoreZ = ignoreZ;
			
			if (relativeObject != null)
			{
				screenPlacement.relativeObject = relativeObject;
			}			
			
			if (GUICamera != null)
			{
				screenPlacement.RenderCamera = GUICamera;
			}
			
			// x and y are screen fractions, and z passes through unchanged. Example: (0.25, 0.1)
			// on a 1024x768 screen gives screenPos (256, -76.8, z), because y is negated below.
			tmpX = Screen.width * AbstractPosition.x;
			tmpY = Screen.height * AbstractPosition.y;
						
			// vertical
			switch (verticalAlignment)
			{
			case VerticalAlignment.NONE:
				screenPlacement.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.NONE;
				break;
			case VerticalAlignment.TOP:
				screenPlacement.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.TOP;
				break;
			case VerticalAlignment.CENTER:
				screenPlacement.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.CENTER;
				break;
			case VerticalAlignment.BOTTOM:
				screenPlacement.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.BOTTOM;
				break;
			case VerticalAlignment.OBJECT:
				screenPlacement.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.OBJECT;
				break;
			default:
				break;
			}
			
			// horizontal
			switch (horizontalAlignment)
			{
			case HorizontalAlignment.NONE:
				screenPlacement.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.NONE;
				break;
			case HorizontalAlignment.LEFT:
				screenPlacement.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.LEFT;
				break;
			case HorizontalAlignment.CENTER:
				screenPlacement.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.CENTER;
				break;
			case HorizontalAlignment.RIGHT:
				screenPlacement.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.RIGHT;
				break;
			case HorizontalAlignment.OBJECT:
				screenPlacement.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.OBJECT;
				break;
			default:
				break;
			}
			
			// position
			screenPlacement.screenPos = new Vector3(tmpX, (-tmpY), AbstractPosition.z);
            // alwaysRecursive is copied only after this first recursive placement.
            screenPlacement.PositionOnScreenRecursively();

            screenPlacement.alwaysRecursive = alwaysRecursive;
		}
		
		
		if (InvokeDestroy)
		{
			// DestroyThis removes both EZScreenPlacement and this component after 0.25 s. With
			// InvokeDestroy set, LateUpdate leaves this component in place.
			Invoke("DestroyThis", 0.25f);
		}
	}
	
	void DestroyThis()
	{
		if (GetComponent<EZScreenPlacement>() != null)
		{
			Destroy(GetComponent<EZScreenPlacement>());
		}
		
		Destroy(this);
	}
	
	/// <summary>
	/// Unless DebugMode or InvokeDestroy is set, this destroys the component at the end of its
	/// first call, so everything here normally happens once.
	/// </summary>
	void LateUpdate()
	{
		// teste totalmente empirico, porem funcional
		if (AutoScale && !scaled)
		{
			// teste totalmente empirico, porem funcional
			if (AutoScale && Screen.height < Constants.INTERFACE_RESOLUTION_HEIGHT)
		    	gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x*((float)Screen.height/Constants.INTERFACE_RESOLUTION_HEIGHT), gameObject.transform.localScale.y*((float)Screen.height/Constants.INTERFACE_RESOLUTION_HEIGHT), gameObject.transform.localScale.z);
			
			// Set even when the screen is tall enough, so the height check runs only once.
			scaled = true;
		}
		
        // testes para deixar a tela usada no fullscreen preenchida
        if(FullScreen)
        {
            // Requires a SimpleSprite and this GameObject's collider, whose bounds drive the fill
            // loop.
            if ( GetComponent<SimpleSprite>() != null && collider != null)
            {
				if (GUICamera == null)
				{
					GUICamera = Camera.main;
				}
				
				// Screen points of the collider's right edge and top edge, each taken through the
				// bounds center.
				Vector3 linhaTeste1 = GUICamera.WorldToScreenPoint(new Vector3(collider.bounds.center.x + collider.bounds.extents.x, collider.bounds.center.y, collider.bounds.center.z));
				Vector3 linhaTeste2 = GUICamera.WorldToScreenPoint(new Vector3(collider.bounds.center.x, collider.bounds.center.y + collider.bounds.extents.y, collider.bounds.center.z));
				
				Vector3 incrementoWidth = new Vector3(0.05f, 0f, 0f);
				Vector3 incrementoHeigth = new Vector3(0f, 0.05f, 0f);
				
				// Each pass adds 0.05 to localScale x, y or both until both edges reach the
				// screen's right and top. The loop runs inside one frame and relies on the bounds
				// reflecting each scale change immediately.
				while(linhaTeste2.y < Screen.height || linhaTeste1.x < Screen.width )
				{
					if(linhaTeste1.x < Screen.width)
						this.transform.localScale = this.transform.localScale + incrementoWidth;
					
					if(linhaTeste2.y < Screen.height)
						this.transform.localScale = this.transform.localScale + incrementoHeigth;

					
					linhaTeste1 = GUICamera.WorldToScreenPoint(new Vector3(collider.bounds.center.x + collider.bounds.extents.x, collider.bounds.center.y, collider.bounds.center.z));
					linhaTeste2 = GUICamera.WorldToScreenPoint(new Vector3(collider.bounds.center.x, collider.bounds.center.y + collider.bounds.extents.y, collider.bounds.center.z));

				}
				// Once the collider is removed, later DebugMode frames skip the fill step.
				Destroy(collider);	
            }
        }
        
		if (!DebugMode && !InvokeDestroy)
		{
			Destroy(this);
		}
	}

	/// <summary>
	/// Only DebugMode does anything here. The scroll size skips the AutoScale correction and the
	/// collider resize, and a null camera falls straight back to Camera.main.
	/// </summary>
	void Update()
	{
		if (DebugMode)
		{
			if (AdjustPosition)
			{
				tmpX = Screen.width * AbstractPosition.x;
				tmpY = Screen.height * AbstractPosition.y;
				screenPlacement.screenPos = new Vector3(tmpX, (-tmpY), AbstractPosition.z);
                // Each frame uses the non-recursive placement, whereas Start uses
                // PositionOnScreenRecursively.
                screenPlacement.PositionOnScreen();
			}
			
			// process scroll area
			if (AdjustScrollArea && GetComponent<UIScrollList>() != null)
			{
				UIScrollList list = GetComponent<UIScrollList>();
				
				tmpX = scrollViewArea.x * Screen.width;
				tmpY = scrollViewArea.y * Screen.height;

				if (GUICamera == null)
				{
					GUICamera = Camera.main;
				}
				
				if (tmpX == 0)
				{
					tmpX = list.viewableArea.x;
				}
				if (tmpY == 0)
				{
					tmpY = list.viewableArea.y;
				}
				
				list.SetViewableAreaPixelDimensions(GUICamera, (int)tmpX, (int)tmpY);
				list.viewableArea = new Vector2(tmpX, tmpY);
			}
		}
	}
}
