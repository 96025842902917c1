/*
 * Each LateUpdate, after other updates have run, this resets the object's world Euler angles to
 * myRotation; that value is optionally captured from the starting rotation.
 */
using UnityEngine;

public class ConstantRotation : MonoBehaviour {
	
	public bool useInitialRotation = true;
	public Vector3 myRotation;
	
	Transform myTransform;
	void Start () 
	{
		if(useInitialRotation)
		{
			myRotation = transform.eulerAngles;
		}
	}
	
	void LateUpdate()
	{
		transform.eulerAngles = myRotation;
	}
}
