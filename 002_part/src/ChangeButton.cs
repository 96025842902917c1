/*
 * On Start, points this object's UIButton at the method named in MethodToInvokeAndroid and
 * destroys every GameObject listed in IphoneButtonSprites.
 */
using UnityEngine;

public class ChangeButton : MonoBehaviour 
{
	public GameObject[] IphoneButtonSprites;
	public string MethodToInvokeIphone;
	
	public GameObject[] AndroidButtonSprites;
	public string MethodToInvokeAndroid;
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<UIButton>().methodToInvoke = MethodToInvokeAndroid;
		
		foreach( GameObject itemObject in IphoneButtonSprites )
			Destroy(itemObject);
	}
	
}
