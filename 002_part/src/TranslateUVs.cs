/*
 * Each physics step while visible, writes a translation of Time.time times translateSpeed, 0.5 per
 * second on both axes by default, into the material's _TranslateRotate matrix.
 */
using UnityEngine;

public class TranslateUVs : MonoBehaviour
{

	private Matrix4x4 t;
	private Renderer myRenderer;
	public Vector2 translateSpeed = new Vector2(0.5f, 0.5f);
	
	// Use this for initialization
	void Start ()
	{
		myRenderer = renderer;
	}
	
	protected void FixedUpdate()
	{
		if (myRenderer.isVisible)
		{
			t = Matrix4x4.TRS(Time.time * translateSpeed, Quaternion.identity, Vector3.one);
			myRenderer.material.SetMatrix("_TranslateRotate", t);
		}
	}
}
