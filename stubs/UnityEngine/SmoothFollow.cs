// Stand-in for the engine's standard-asset camera script SmoothFollow (not available here): after the other updates of
// each frame the camera moves behind its target at a distance and a height, turning about the vertical axis and
// rising or falling with damping, and looks at the target.
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	void LateUpdate()
	{
		if (!target) return;
		float yaw = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 position = target.position - Quaternion.Euler(0f, yaw, 0f) * Vector3.forward * distance;
		position.y = y;
		transform.position = position;
		transform.LookAt(target);
	}
}
