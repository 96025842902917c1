using UnityEngine;

/// <summary>
/// Easily adapt your objects rotation (3D models, 3D particle systems, etc)
/// </summary>
public class EffectRotation : MonoBehaviour 
{
	public Vector3 rotationVector = new Vector3();
	public bool timeBased;
	
	private void FixedUpdate ()
	{
		// Time based means degrees per second, so (0, 90, 0) gives a quarter turn each second;
		// otherwise the vector is applied every physics step.
		if (timeBased) {
			transform.Rotate (rotationVector * Time.fixedDeltaTime);
        } 
		else 
		{
			transform.Rotate (rotationVector);
        }
	}

}
