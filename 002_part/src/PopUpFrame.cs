/*
 * Builds and shows a resizable popup card. Awake finds the title, text, buttons, background, black
 * overlay and eight frame pieces under child names prefixed by Pivot. CreatePopUp or
 * CreatePopUpButtons then measures the text, picks a width and height, and calls CreateFrame to
 * stretch and place the frame before positioning the content for the chosen anchor. Pixel values
 * become world units through localUnitsPerPixel, read from the render camera at the popup's depth.
 * Button handlers play sounds through popUpManager and bring in or dismiss the panel through
 * PanelManager, and OnSelect does nothing until created is set.
 */
using UnityEngine;

public class PopUpFrame : MonoBehaviour
{
	/// <summary>
	/// Extra vertical shift for the text, set from the textOffset argument of CreatePopUpButtons
	/// and added to each text placement there.
	/// </summary>
	private float TEXT_OFFSET;
	
	public UIPanelManager PanelManager;
	public PopUpManager popUpManager;
	public UIPanel PopUpPanel;
	public bool AutoScale;
	
	private SimpleSprite background;
	private UIButton blackScreen;
	
	// card frame
	private UIButton upperLeft;
	private UIButton upperRight;
	private UIButton bottomLeft;
	private UIButton bottomRight;
	
	private SimpleSprite upper;
	private SimpleSprite bottom;
	private SimpleSprite left;
	private SimpleSprite right;
	
	public enum PopUpAnchor {
		CENTER,
		UPPER_CENTER
	}
	/// <summary>
	/// Spacing in pixels. Each Create method multiplies it by localUnitsPerPixel on entry and
	/// divides it back before leaving, so it must be restored on every exit or the next call would
	/// scale it twice.
	/// </summary>
	private float SPACE = 40;
	
	/// <summary>
	/// When true, Awake rewires the SelectButton to call OnDismissClickSound on this component.
	/// </summary>
	public bool forceButton = true;
	
	private UIButton closeBtn;
	
	// popup frame
	private GameObject buttonsParent;
	private UIButton[] buttons;
	
	private SpriteText popUpName;
	private SpriteText text;
	
	private Transform myTransform;
	private Transform card;
	
	private int charactersPerLine;
	private char[] textArray;
	private int lines;
	private float height;
	
	public bool created;
	
	private Transform[] textTranforms;
	
	/// <summary>
	/// Pixel and world sizes of the edge sprites, shared by every PopUpFrame. The first Awake that
	/// finds a zero value records it from its own sprites, and CreateFrame reads the pixel values
	/// to keep edge thickness while stretching edge length.
	/// </summary>
	public static Vector2 upperPixel = Vector2.zero;
	public static Vector2 upperDimensions = Vector2.zero;
	public static Vector2 bottomPixel = Vector2.zero;
	public static Vector2 bottomDimensions = Vector2.zero;
	private static Vector2 leftPixel = Vector2.zero;
	public static Vector2 rightPixel = Vector2.zero;
	public static Vector2 rightDimensions = Vector2.zero;
	
	private float scaling;
	private Vector3 vectorScaling;
	private int ScreenWidth;
	private int ScreenHeight;
	
	/// <summary>
	/// World units covered by one screen pixel at this popup's distance from the render camera. It
	/// is recomputed at the start of each Create method.
	/// </summary>
	private float localUnitsPerPixel = 1.0f;
	
	/// <summary>
	/// Objects removed in Awake when the build is the NO_PREMIUM version.
	/// </summary>
	public GameObject[] notInPremium;
	
	public bool confirmed;
	
	public PopUpAnchor anchor = PopUpAnchor.CENTER;
	public float Ipad2XOffset;
	public float Ipad2YOffset;
	
	/// <summary>
	/// Prefix added to the child names Awake searches for (Buttons, Name, Text, SelectButton,
	/// Card), so several layouts can share one hierarchy.
	/// </summary>
	public string Pivot = string.Empty;
	
	public bool useBlackScreen = true;
	
	private TapJoy tapjoy;
	
	public SpriteText okText;
	public SpriteText cancelText;
	public SpriteText freeText;
	public SpriteText buyText;
	
	/// <summary>
	/// Total button row width computed in CreatePopUpButtons. If it exceeds the requested width, it
	/// becomes the frame width.
	/// </summary>
	public float tempWidth;
	
	private void Awake()
	{	
		// DestroyImmediate removes the objects at once, so nothing later in this Awake finds them.
		if(Constants.VERSION == Constants.VERSIONS.NO_PREMIUM)
		{
			for(int i=0;i<notInPremium.Length;i++)
			{
				DestroyImmediate(notInPremium[i]);
			}
		}
		if(GameObject.Find("TapjoyManager") != null)
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		// get device resolution
		ScreenWidth = Screen.width;
		ScreenHeight = Screen.height;
		myTransform = transform;
		// Buttons are optional. Without them buttonsParent stays null and CreatePopUpButtons
		// returns early.
		if(myTransform.FindChild(Pivot+"Buttons") != null)
		{
			buttonsParent = myTransform.FindChild(Pivot+"Buttons").gameObject;
			buttons = buttonsParent.GetComponentsInChildren<UIButton>();
		}
		
		// The Name, Text and Card children are required, because they are dereferenced without
		// checks.
		popUpName = myTransform.FindChild(Pivot+"Name").GetComponent<SpriteText>();
		text = myTransform.FindChild(Pivot+"Text").GetComponent<SpriteText>();
		if(myTransform.FindChild(Pivot+"SelectButton") != null)
		{
			closeBtn = myTransform.FindChild(Pivot+"SelectButton").GetComponent<UIButton>();
			if(forceButton)
			{
				closeBtn.scriptWithMethodToInvoke = gameObject.GetComponent<PopUpFrame>();
				closeBtn.methodToInvoke = "OnDismissClickSound";
			}
		}
		
		card = myTransform.FindChild(Pivot+"Card");
		background = card.FindChild("Background").GetComponent<SimpleSprite>();
		blackScreen = background.transform.FindChild("BlackScreen").GetComponent<UIButton>();
		if(useBlackScreen)
		{
			blackScreen.enabled = true;
			blackScreen.renderer.enabled = true;
		}
		else
		{
			blackScreen.enabled = false;
			blackScreen.renderer.enabled = false;
		}
		upperLeft = card.FindChild("UpperLeft").GetComponent<UIButton>();
		upperRight = card.FindChild("UpperRight").GetComponent<UIButton>();
		bottomLeft = card.FindChild("BottomLeft").GetComponent<UIButton>();
		bottomRight = card.FindChild("BottomRight").GetComponent<UIButton>();
		upper = card.FindChild("Upper").GetComponent<SimpleSprite>();
		// Only the first frame that reaches Awake with zero cached values records them. Later
		// frames reuse those numbers even if their own sprites differ.
		if(upperPixel == Vector2.zero)
		{
			upperPixel = new Vector2(upper.pixelDimensions.x,upper.pixelDimensions.y);
			upperDimensions = new Vector2(upper.width,upper.height);
		}
		bottom = card.FindChild("Bottom").GetComponent<SimpleSprite>();
		if(bottomPixel == Vector2.zero)
		{
			bottomPixel = new Vector2(bottom.pixelDimensions.x,bottom.pixelDimensions.y);
			bottomDimensions = new Vector2(bottom.width,bottom.height);
		}
		left = card.FindChild("Left").GetComponent<SimpleSprite>();
		if(leftPixel == Vector2.zero)
		{
			leftPixel = new Vector2(left.pixelDimensions.x,left.pixelDimensions.y);
		}
		right = card.FindChild("Right").GetComponent<SimpleSprite>();
		if(rightPixel == Vector2.zero)
		{
			rightPixel = new Vector2(right.pixelDimensions.x,right.pixelDimensions.y);
			rightDimensions = new Vector2(right.width,right.height);
		}
		
		// Shrinks the whole popup proportionally on screens shorter than the interface's reference
		// height.
		if(AutoScale && ScreenHeight < Constants.INTERFACE_RESOLUTION_HEIGHT)
		{
			gameObject.transform.localScale = new Vector3(ScreenHeight/Constants.INTERFACE_RESOLUTION_HEIGHT,ScreenHeight/Constants.INTERFACE_RESOLUTION_HEIGHT, 1.0f);
		}

		// The overlay is detached from the card and set to a pixel-perfect 1x1 size here.
		// SetBlackScreen resizes and reattaches it one second later.
		blackScreen.transform.parent = null;
		blackScreen.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		blackScreen.pixelPerfect = true;
		blackScreen.SetSize(1.0f,1.0f);
		
		// Replaces any inspector value with the PopUpManager found on PanelManager.
		popUpManager = PanelManager.GetComponent<PopUpManager>();
		
		Invoke("SetBlackScreen",1.0f);
	}
	
	private void SetBlackScreen()
	{
		blackScreen.pixelPerfect = false;
		// Scales the overlay by screen size over texture size. For example, with a 64-pixel
		// texture on a 1024-pixel-wide screen the width becomes 16 times its current value, which
		// stretches the overlay across the screen before it is reparented under the background.
		blackScreen.SetSize((ScreenWidth*blackScreen.width)/blackScreen.renderer.material.mainTexture.width,(ScreenHeight*blackScreen.height)/blackScreen.renderer.material.mainTexture.height);
		
		blackScreen.transform.parent = background.transform;
	}
	
	/// <summary>
	/// Lays out a popup with a title, a description and the single close button. Awake must have
	/// found a SelectButton, since closeBtn is used here without a check.
	/// </summary>
	public void CreatePopUp(string title, string description, float width)
	{
		// Optional button labels are refreshed from Strings each time a popup is built.
		if(okText != null)
		{
			okText.Text = Strings.POPUP_OK;
		}
		if(cancelText != null)
		{
			cancelText.Text = Strings.POPUP_CANCEL;
		}
		if(freeText != null)
		{
			freeText.Text = Strings.POPUP_FREE_CRYSTAL;
		}
		if(buyText != null)
		{
			buyText.Text = Strings.POPUP_BUY;
		}		
		
		// Width has a floor of 600, so a request of 400 becomes 600.
		if(width < 600)
		{
			width = 600;
		}
		
		// d is the popup's depth in front of the render camera. Projecting two screen points one
		// pixel apart at that depth gives the world size of a pixel; for example, 0.01 units turns
		// SPACE 40 into 0.4.
		Plane p = new Plane(background.renderCamera.transform.forward, background.renderCamera.transform.position);
       	float d = p.GetDistanceToPoint(transform.position); 
		
		localUnitsPerPixel = Vector3.Distance( background.renderCamera.ScreenToWorldPoint(new Vector3(0,1,d))  , background.renderCamera.ScreenToWorldPoint(new Vector3(0,0,d)) );
		
		SPACE *= localUnitsPerPixel;
		
		height = 0;
		
		// Text wraps at the frame width in world units minus one SPACE of margin.
		text.maxWidth = width*myTransform.localScale.x*localUnitsPerPixel-SPACE;

		popUpName.Text = title;
		text.Text = description;
		
		// Height is measured only after the text is assigned, because TextHeight depends on the
		// wrapped content. It sums the title, the text, six spaces, the close button and one more
		// space.
		height = popUpName.TextHeight+text.TextHeight+6*SPACE;
		height += closeBtn.height*localUnitsPerPixel+SPACE;

		// With AutoScale, taller screens get extra height: doubled above 500 pixels, 1.35 times
		// above 400, and four more spaces above 750.
		if(AutoScale)
		{
			if(ScreenHeight > 500)
				height *= 2;
			else
			if(ScreenHeight > 400)
			{
				height *= 1.35f;
			}
		}
		
		if(AutoScale && ScreenHeight > 750)
		{
			height += 4*SPACE;
		}
		
		// CreateFrame must run before the placements below, which read the upper and bottom edge
		// positions it sets.
		CreateFrame(width,height);
		
		switch(anchor)
		{
		case PopUpAnchor.CENTER:
			popUpName.transform.localPosition = new Vector3(0, upper.transform.localPosition.y-SPACE,-1);
			
			// For CENTER, the close button's centre sits half its height plus one space above the
			// bottom edge.
			closeBtn.transform.localPosition = new Vector3(0,bottom.transform.localPosition.y+(closeBtn.height*localUnitsPerPixel/2)+SPACE,0);
			
			text.transform.localPosition = new Vector3(0,(int)SPACE/2,-2);
		break;
		case PopUpAnchor.UPPER_CENTER:
			popUpName.transform.localPosition = new Vector3(0, upper.transform.localPosition.y-SPACE,-1);
			
			closeBtn.transform.localPosition = new Vector3(0,bottom.transform.localPosition.y+SPACE,0);
			
			text.transform.localPosition = new Vector3(0,0,-2);
		break;
		default:
		break;
		}
		
		// Restores SPACE to pixels for the next call.
		SPACE /= localUnitsPerPixel;
		
		// Marks the frame ready so OnSelect will bring it in.
		created = true;
	}

	/// <summary>
	/// Sizes the background, stretches the four edges to the frame size, then places the edges and
	/// corners around it. The height passed in is doubled first, so 600 by 200 sets up a 600 by 400
	/// background, and positions use the background's resulting width and height rather than the
	/// arguments.
	/// </summary>
	public void CreateFrame(float frameWidth, float frameHeight)
	{
		frameHeight *= 2;
		// set background size
		background.pixelPerfect = true;
		background.Setup(frameWidth,frameHeight, background.lowerLeftPixel, new Vector2(frameWidth,frameHeight));
		
		// set card frame size and points
		upper.Setup(1.0f,1.0f, Vector2.zero, new Vector2(frameWidth,upperPixel.y));
		// Edges keep their cached pixel thickness and take the frame's length: upper and bottom
		// span the width, left and right span the height.
		bottom.Setup(1.0f,1.0f, Vector2.zero, new Vector2(frameWidth,bottomPixel.y));
		right.Setup(1.0f,1.0f, Vector2.zero, new Vector2(rightPixel.x,frameHeight));
		left.Setup(1.0f,1.0f, Vector2.zero, new Vector2(leftPixel.x,frameHeight));
				
		frameWidth = background.width;
		frameHeight = background.height;
		
		// CENTER places the pieces symmetrically at plus or minus half the width and height.
		// UPPER_CENTER keeps the top edge at y 0 and hangs the frame down to minus the height.
		switch(anchor)
		{
		case PopUpAnchor.CENTER:
			// set card frame positions
			upper.transform.localPosition = new Vector3(0,frameHeight/2,0);
			bottom.transform.localPosition = new Vector3(0,-frameHeight/2,0);
			right.transform.localPosition = new Vector3(frameWidth/2,0,0);
			left.transform.localPosition = new Vector3(-frameWidth/2,0,0);
			
			upperLeft.transform.localPosition = new Vector3(-frameWidth/2,frameHeight/2,0);
			upperRight.transform.localPosition = new Vector3(frameWidth/2,frameHeight/2,0);
			bottomLeft.transform.localPosition = new Vector3(-frameWidth/2,-frameHeight/2,0);
			bottomRight.transform.localPosition = new Vector3(frameWidth/2,-frameHeight/2,0);
		
		break;
		case PopUpAnchor.UPPER_CENTER:
			// set card frame positions
			upperLeft.transform.localPosition = new Vector3(-frameWidth/2,0,0);
			upperRight.transform.localPosition = new Vector3(frameWidth/2,0,0);
			bottomLeft.transform.localPosition = new Vector3(-frameWidth/2,-frameHeight,0);
			bottomRight.transform.localPosition = new Vector3(frameWidth/2,-frameHeight,0);
			
			upper.transform.localPosition = new Vector3(0,0,0);
			bottom.transform.localPosition = new Vector3(0,-frameHeight,0);
			right.transform.localPosition = new Vector3(frameWidth/2,-frameHeight/2,0);
			left.transform.localPosition = new Vector3(-frameWidth/2,-frameHeight/2,0);
		
		break;
		default:
		break;
		}
	}
	
	/// <summary>
	/// Lays out a popup whose buttons come from the Buttons child, widening the frame to fit them;
	/// PopUpManager builds its waiting, message and confirmation popups this way. The title
	/// argument is never displayed, because the name text is cleared.
	/// </summary>
	public void CreatePopUpButtons(string title, string description, float width, float textOffset)
	{
		if(okText != null)
		{
			okText.Text = Strings.POPUP_OK;
		}
		if(cancelText != null)
		{
			cancelText.Text = Strings.POPUP_CANCEL;
		}
		if(freeText != null)
		{
			freeText.Text = Strings.POPUP_FREE_CRYSTAL;
		}
		if(buyText != null)
		{
			buyText.Text = Strings.POPUP_BUY;
		}
		TEXT_OFFSET = textOffset;
		
		Plane p = new Plane(background.renderCamera.transform.forward, background.renderCamera.transform.position);
       	float d = p.GetDistanceToPoint(transform.position); 
		
		localUnitsPerPixel = Vector3.Distance( background.renderCamera.ScreenToWorldPoint(new Vector3(0,1,d))  , background.renderCamera.ScreenToWorldPoint(new Vector3(0,0,d)) );

		SPACE *= localUnitsPerPixel;
			
		// Without a Buttons child nothing is laid out and created is left unchanged. SPACE is
		// restored before returning.
		if(buttonsParent == null)
		{
			SPACE /= localUnitsPerPixel;
			return;
		}
		
		height = 0;
		
		if(width < 600)
		{
			width = 600;
		}
		
		// Row width is the sum of the button widths, plus one SPACE each on AutoScale screens
		// above 750 pixels, times 4. It is then halved below 400 pixels or divided by 1.5 below
		// 500. Two 100-wide buttons give 800, which replaces the 600 minimum.
		if(buttons.Length != 0)
		{
			tempWidth = 0;
			for(int i=0;i<buttons.Length;i++)
			{
				tempWidth += (buttons[i].width + (AutoScale && ScreenHeight > 750? SPACE : 0));
			}
			tempWidth*=4;
			
			if(AutoScale)
			{
				if(ScreenHeight < 400)
					tempWidth /= 2;
				else
				if(ScreenHeight < 500)
				{
					tempWidth /= 1.5f;
				}
			}

			if(tempWidth > width)
			{
				width = tempWidth;
			}
		}
	
		popUpName.Text = string.Empty;
		text.maxWidth = width*myTransform.localScale.x*localUnitsPerPixel-SPACE;
		text.Text = description;

		// Text height is converted to world units here, unlike in CreatePopUp. The margin is two
		// spaces on short AutoScale screens and three otherwise.
		if(AutoScale && ScreenHeight < 500)
			height = text.TextHeight*localUnitsPerPixel+2*SPACE;
		else
			height = text.TextHeight*localUnitsPerPixel+3*SPACE;
	
		
		// buttons INCLUDED SPACE
		if(buttons.Length != 0)
		{
			// Space under the buttons grows with screen height: one space below 400 pixels with
			// AutoScale, four below 500, six otherwise. Only the first button's height is used.
			if(AutoScale && ScreenHeight < 400)
			{
				height += buttons[0].height*localUnitsPerPixel+SPACE;
			}
			else
			if(ScreenHeight < 500)
			{
				height += buttons[0].height*localUnitsPerPixel+4*SPACE;
			}
			else
				height += buttons[0].height*localUnitsPerPixel+6*SPACE;
		}
		
		// AutoScale adds half a space below 400 pixels and 1.25 spaces otherwise.
		if(AutoScale)
		{
			if(ScreenHeight < 400)
			{
				height += SPACE/2;
			}
			else
				height += SPACE*1.25f;
		}
	
		CreateFrame(width,height);
		
		switch(anchor)
		{
		case PopUpAnchor.CENTER:
			if(AutoScale && ScreenHeight > 400)
			{
				if(buttons.Length == 1)
				{
					buttons[0].transform.localPosition = new Vector3(0,bottom.transform.localPosition.y+buttons[0].height*localUnitsPerPixel + SPACE,0);
		
				}
				else
				if(buttons.Length > 1)
				{
					for(int i=0;i<buttons.Length;i++)
					{
						// x equals i times (button width + SPACE/2), so with width 100 and SPACE
						// 0.4 the buttons sit at 0 and 100.2. The parent is then shifted left by
						// half the last x to centre the row, and pushed to z 4.5.
						buttons[i].transform.localPosition = new Vector3((i+i)*(((buttons[i].width+(SPACE/2))/2)),bottom.transform.localPosition.y+buttons[0].height*localUnitsPerPixel + SPACE,0);
					}
					buttonsParent.transform.localPosition = new Vector3(-buttons[buttons.Length-1].transform.localPosition.x/2,0,4.5f);
				}
				
				if(buttons.Length != 0)
				{
					text.transform.localPosition = new Vector3(0,SPACE/2+TEXT_OFFSET,0);
				}
			}
			else
			{
				if(buttons.Length == 1)
				{
					buttons[0].transform.localPosition = new Vector3(0,bottom.transform.localPosition.y+buttons[0].height*localUnitsPerPixel + SPACE,0);
		
				}
				else
				if(buttons.Length > 1)
				{
					for(int i=0;i<buttons.Length;i++)
					{
						buttons[i].transform.localPosition = new Vector3((i+i)*(((buttons[i].width+(SPACE/2))/2)),bottom.transform.localPosition.y+buttons[0].height*localUnitsPerPixel + SPACE,0);
					}
					buttonsParent.transform.localPosition = new Vector3(-buttons[buttons.Length-1].transform.localPosition.x/2,0,4.5f);
				}
				
				if(buttons.Length != 0)
				{
					// Outside the AutoScale branch, the text sits a third of the frame height up,
					// plus the offset.
					text.transform.localPosition = new Vector3(0,height/3+TEXT_OFFSET,0);
				}
			}
		break;
		case PopUpAnchor.UPPER_CENTER:
			// set pop up card size and position
			background.SetAnchor(SpriteRoot.ANCHOR_METHOD.UPPER_CENTER);
			
			
			// UPPER_CENTER anchors the background at its top and places content at negative y
			// below it. The non-AutoScale branch uses twice the height, matching the doubling done
			// in CreateFrame.
			if(AutoScale && ScreenHeight > 400)
			{
				if(buttons.Length == 1)
				{
					buttons[0].transform.localPosition = new Vector3(0,-height+(SPACE/2),0);
	
				}
				else
				if(buttons.Length > 1)
				{
					for(int i=0;i<buttons.Length;i++)
					{
						buttons[i].transform.localPosition = new Vector3((i+i)*(((buttons[i].width+(SPACE/2))/2)),-height+(SPACE/2),0);
					}
					buttonsParent.transform.localPosition = new Vector3(-buttons[buttons.Length-1].transform.localPosition.x/2,0,4.5f);
				}
				
				if(buttons.Length != 0)
				{
					text.transform.localPosition = new Vector3(0,-height/2+SPACE/2+TEXT_OFFSET,0);
				}
				else
				{
					// With no buttons, the text sits a quarter of the height down, nudged a
					// further quarter space except on screens above 750 pixels.
					text.transform.localPosition = new Vector3(0,-height/4-(AutoScale && ScreenHeight > 750? 0 : SPACE/4)+TEXT_OFFSET,0);
				}
			}
			else
			{
				if(buttons.Length == 1)
				{
					buttons[0].transform.localPosition = new Vector3(0,-height*2+SPACE,0);
	
				}
				else
				if(buttons.Length > 1)
				{
					for(int i=0;i<buttons.Length;i++)
					{
						buttons[i].transform.localPosition = new Vector3((i+i)*(((buttons[i].width+(SPACE/2))/2)),-(height*2)+SPACE,0);
					}
					buttonsParent.transform.localPosition = new Vector3(-buttons[buttons.Length-1].transform.localPosition.x/2,0,4.5f);

				}
				
				if(buttons.Length != 0)
				{
					text.transform.localPosition = new Vector3(0,-height+(height/3)+TEXT_OFFSET,0);
				}
				else
				{
					text.transform.localPosition = new Vector3(0,-height/2-SPACE/4+TEXT_OFFSET,0);
				}
			}
		break;
		default:
		break;
		}
		created = true;
		
		SPACE /= localUnitsPerPixel;
	}
	
	public void OnSelectSoundClick()
	{
		popUpManager.PlayClickSound();
		OnSelect();
	}
	
	/// <summary>
	/// Ignored until a Create method has set created, so an unbuilt frame is never shown.
	/// </summary>
	public void OnSelect()
	{
		if(!created)
			return;
		
		PanelManager.BringIn(PopUpPanel);
	}
	
	public void OnDismissBackSound()
	{
		popUpManager.PlayBackSound();
		OnDismiss();
	}
	
	public void OnDismissClickSound()
	{
		popUpManager.PlayClickSound();
		OnDismiss();
	}
	
	/// <summary>
	/// Dismisses through PanelManager first, then this popup's own panel.
	/// </summary>
	public void OnDismiss()
	{
		PanelManager.Dismiss();
		PopUpPanel.Dismiss();
	}
	
	/// <summary>
	/// Closes the popup first, then opens the store through whichever store manager exists in the
	/// scene, preferring SetUpMatchManager.
	/// </summary>
	public void GoToStore()
	{
		popUpManager.PlayClickSound();
		OnDismiss();
		
		if(GameObject.Find("SetUpMatchManager") != null)
		{
			GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>().ShowStore();
		}
		else if(GameObject.Find("InGameStoreManager") != null)
		{
			GameObject.Find("InGameStoreManager").GetComponent<InGameStoreManager>().AskConfirmation();
		}
	}
	
	/// <summary>
	/// Relies on the TapjoyManager found in Awake. The banner is removed before the offer wall is
	/// shown.
	/// </summary>
	public void PlayVideo()
	{
		popUpManager.PlayClickSound();
		tapjoy.DestroyBanner();
		tapjoy.ShowOfferWall();
	}
	
	/// <summary>
	/// Calls the action last stored by PopUpManager.ShowConfirmation by name with SendMessage,
	/// passing parameters only when the action has them, then closes the popup.
	/// </summary>
	public void Confirm()
	{
		popUpManager.PlayClickSound();
		confirmed = true;
		if(popUpManager.confirmationAction.parameters == null)
			popUpManager.confirmationAction.gameObject.SendMessage(popUpManager.confirmationAction.method);
		else
			popUpManager.confirmationAction.gameObject.SendMessage(popUpManager.confirmationAction.method,popUpManager.confirmationAction.parameters);
		
		OnDismiss();
	}
	
	public void MovePopUp(Vector3 newPosition)
	{
		
	}
}
