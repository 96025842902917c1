// Stand-in for the steering library's Interaction_Chase (library not available here): holds the object to chase; nothing moves by itself.
using UnityEngine;

public class Interaction_Chase : MonoBehaviour
{
	public GameObject m_chaseObject;

	public void SetChaseTarget(GameObject target) { m_chaseObject = target; }
	public void ClearChaseTarget() { m_chaseObject = null; }
}
