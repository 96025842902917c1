using UnityEngine;

public class SceneTransitionEffect : MonoBehaviour
{

	/// <summary>
	/// Set by the first instance in Awake; later duplicates destroy themselves, so this keeps
	/// pointing at the one that persists across scene loads.
	/// </summary>
	public static SceneTransitionEffect instance;
	bool bInstance;
	public Material fadeMaterial;
	public bool fadeToBlack;
	
	GameObject detroyObject;
	GameObject transitionInvoker;
	public GameObject blockInput;
	string methodToInvoke = string.Empty;
	
	float transitionSpeed = 5f;
	
	public string sceneToFade = string.Empty;
		
	public Color fullBlack = Color.black;
	public Color transparent = new Color(0,0,0,0);
	public bool fadeToTransparent = true;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			bInstance = true;
			
			fadeMaterial = GetComponentInChildren<Renderer>().sharedMaterial;
			// Starts fully black, and fadeToTransparent defaults to true, so the first frames fade
			// the screen in.
			fadeMaterial.color = fullBlack;
			
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	void Update()
	{
		if(fadeToBlack && fadeMaterial.color != fullBlack)
		{
			// Eases a fixed share of the remaining gap each frame: at 60 fps the factor is about
			// 0.083, so alpha moves roughly 8% closer to the target.
			fadeMaterial.color = Color.Lerp(fadeMaterial.color, fullBlack, Time.deltaTime * transitionSpeed);
			
			if(transitionInvoker != null)
			{
				if(fadeMaterial.color.a > 0.95f)
				{
					if(methodToInvoke == string.Empty)
						transitionInvoker.SendMessage("FadedToBlack");
					else
						transitionInvoker.SendMessage(methodToInvoke);
					// Clearing the requester makes the callback fire only once per fade.
					transitionInvoker = null;
				}
			}
		}
		else if(fadeToBlack)
		{
			// The fade stops only when the color exactly equals the target.
			fadeToBlack = false;	
		}
		
		if(fadeToTransparent && fadeMaterial.color != transparent)
		{
			fadeMaterial.color = Color.Lerp(fadeMaterial.color, transparent, Time.deltaTime * transitionSpeed);	
		}
		else if(fadeToTransparent)
		{
			fadeToTransparent = false;	
		}
	}
	
	public void FadeToBlack()
	{
		fadeMaterial.color = transparent;
		fadeToBlack = true;
		fadeToTransparent = false;
		
	}
	
	public void FadeToBlack(GameObject requester, string methodToInvoke)
	{
		// Input stays blocked from the start of a requested fade-out until FadeToTransparent.
		blockInput.active = true;
		fadeMaterial.color = transparent;
		fadeToBlack = true;
		fadeToTransparent = false;
		transitionInvoker = requester;
		this.methodToInvoke = methodToInvoke;
	}
	
	public void FadeToTransparent()
	{
		blockInput.active = false;
		fadeMaterial.color = fullBlack;
		fadeToTransparent = true;
		fadeToBlack = false;
	}
	
	public void SetFullBlack()
	{
		fadeMaterial.color = fullBlack;	
	}
	
	public void SetTextureAndScene(Texture2D tex, string scene)
	{
		sceneToFade = scene;
		// The load runs 0.1 s later through a name-based Invoke, so renaming LoadScene breaks it.
		Invoke("LoadScene", 0.1f);
	}
	
	void LoadScene()
	{
		Application.LoadLevel(sceneToFade);	
	}
	
	void OnDestroy()
	{
		// Only the registered instance clears the static field, so a destroyed duplicate leaves it
		// intact.
		if(bInstance)
		{
			instance = null;
		}
	}
}
