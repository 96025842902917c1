using UnityEngine;

/// <summary>
/// Projectile that flies toward a target and deals its damage on arrival; it is reused by
/// deactivating rather than destroying.
/// </summary>
public class Ammunition : MonoBehaviour {

	public bool activated;
	
	public Transform target;
	public float speed;
	
		
	private int damage;
	
	public GameObject hit;
	public GameObject shot;
	
	private Transform myTransform;
    public bool BeginShotForward = false;
    public float NumberOfMovesForward=0;

	void Awake ()
	{
		myTransform = transform;
	}

	public bool Shoot(Vector3 origin, Transform newTarget, float hitDamage)
	{
		// Bloqueia efeito se for player invisivel
		if (newTarget.GetComponent<AttributesController>().isInvisible)
		{
			// retorno false indica que nao alterou alvo
			return false;
		}
		
		// ativa tiro
		if (shot != null)
		{
            shot.SetActiveRecursively(true);
		}
		
		myTransform.position = origin;
		target = newTarget;
        activated = true;

        if (BeginShotForward)
        {
            myTransform.LookAt(target);
            myTransform.Translate(transform.forward * NumberOfMovesForward / 10, Space.World);
        }
		
		// Damage is rounded to a whole number, e.g. 12.5 becomes 12 (round to even).
		damage = Mathf.RoundToInt(hitDamage);
		
		// retorno true indica que alterou alvo
		return true;
	}
    public void HitEvent()
	{
		// aplica dano
		if (target != null && target.GetComponent<AttributesController>() != null)
		{
			target.GetComponent<AttributesController>().DoDamage(damage);
			
			if (hit != null)
			{
				// Parenting the hit effect to the target makes it follow the target until
				// FinishShot takes it back.
				hit.transform.parent = target.transform;
			}
			
			// desativa tiro
			if (shot != null)
			{
                shot.SetActiveRecursively(false);
			}
		}
		
		// STOP
		activated = false;
		
		// esconde ataque
		base.Invoke("FinishShot", 1.0f);
		
		// hit effect
		if (hit != null)
		{
			// posicao do efeito
			hit.transform.position = target.collider.bounds.center;
			
			// ativa animacoes nos filhos
			hit.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	// encerra ataque logo apos efeito de hit
	void FinishShot()
	{
		if (hit != null)
		{
			hit.transform.parent = transform;
			hit.transform.position = new Vector3(0, 1, 0);
		}
		
		gameObject.SetActiveRecursively(false);
	}
	
	void Update ()
	{
		if (Time.timeScale > 0)
		{

			if (activated)
			{
				myTransform.LookAt(target);
				
				myTransform.Translate(transform.forward * (speed * Time.smoothDeltaTime), Space.World); 
	
				// modificado pois estava falhando com muita velocidade
				if (Vector3.Distance(myTransform.position, target.position) <= speed * Time.smoothDeltaTime * 2)
				{
					HitEvent();
				}
			}
		}
	}
}
