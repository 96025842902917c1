// Stand-in for the steering library's SteeringAgentComponent (library not available here): holds its top speed and counts stop requests; nothing moves by itself.
using UnityEngine;

public class SteeringAgentComponent : MonoBehaviour
{
	public float m_maxSpeed;
	/// How many times StopSteering was called, for the host to read.
	public int stopCount;

	public void StopSteering() { stopCount++; }
}
