using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Heals heroes of one side standing near the altar every effectFrequency seconds and sends fully
/// healed bots back to their lane.
/// </summary>
public class AltarRegeneration : MonoBehaviour {
	
	private string layer;
	private float effectFrequencyTimer = 0f;
	
	public float effectFrequency;
	public int effectHP;
		
	public enum AltarSide {Blue, Red}
	
	private List<GameObject> team = new List<GameObject>();
	
	private float radius;
	
	private LaneWaypointController laneA;
	private LaneWaypointController laneB;
	
	public AltarSide altarTeam = AltarSide.Blue;
	
	// verificar team em frames alternados, com framerate fixo, pois o trigger falha ao remover
	private bool doFixedUpdate = false;
	private GameObject toRemove = null;

	// Use this for initialization
	void Start ()
	{
		laneA = GameObject.Find("LaneA").GetComponent<LaneWaypointController>();
		laneB = GameObject.Find("LaneB").GetComponent<LaneWaypointController>();
		
		if (altarTeam == AltarSide.Blue)
		{
			layer = "BlueSide";
		}
		else
		{
			layer = "RedSide";
		}
		
		// Calculo do raio de efeito
		radius = gameObject.GetComponent<SphereCollider>().radius * gameObject.transform.localScale.x * 1.2f;
	}
	
	public void SkillPass1()
	{
		foreach(GameObject hero in team)
		{
			// info importante: objetos removidos do team, mas que possuem trigger ainda
			// sao removidos pelo fixed update
			if(hero.layer == LayerMask.NameToLayer("Morto"))
			{
				continue;
			}
			
			AttributesController attributes = hero.GetComponent<AttributesController>();
			// set hp
			attributes.ApplyHpCurrent((attributes.hpMax/50) * effectHP);
			
			if(attributes.hpCurrent >= attributes.hpMax)
			{
				// moba-bot mode
				if(!attributes.isPlayer)
				{
					// muda target de acordo com a lane
					if(attributes.LaneNumber == 1)
					{
						if(hero.gameObject.layer == LayerMask.NameToLayer("BlueSide"))
						{
							// The shared FSM target object is moved to the first waypoint of the
							// bot's own lane and colour, then the bot switches to finding minions.
							attributes.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = laneA.blueWaypoints[0].transform.position;
						}
						else 
						{
							attributes.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = laneA.redWaypoints[0].transform.position;	
						}
					}
					else if(attributes.LaneNumber == 2)
					{
						if(hero.gameObject.layer == LayerMask.NameToLayer("BlueSide"))
						{
							attributes.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = laneB.blueWaypoints[0].transform.position;
						}
						else 
						{
							attributes.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = laneB.redWaypoints[0].transform.position;	
						}
					}
					
					// muda comportamento
					hero.GetComponent<Brain>().SetFindMinions();
				}
			}
			else
			{
				// deixa personagem sem alvo
				if(!attributes.isPlayer)
					hero.GetComponent<Brain>().SetIdle();
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// cancela execucao
		if(!enabled)
		{
			return;
		}
		
		if (col.gameObject.layer == LayerMask.NameToLayer(layer) && col.gameObject.tag == "Hero")
		{
			// manda mensagem para ativar efeitos do personagem
			col.SendMessage("EnteredAltar", SendMessageOptions.DontRequireReceiver);
			
			// verifica se status é valido
			if(col.GetComponent<AttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value)
			{
				if(!team.Contains(col.gameObject))
				{
					// efeitos visuais
					col.gameObject.transform.Find("Graphics/altarEffect").SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
					
					// adiciona na lista
					team.Add(col.gameObject);
				}
			}
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		// cancela execucao
		if(!enabled)
		{
			return;
		}
				
		// Unlike entering, leaving does not check the Hero tag.
		if (col.gameObject.layer == LayerMask.NameToLayer(layer))
		{
			// verifica se status é valido
			if(col.GetComponent<AttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value)
			{
				if(team.Contains(col.gameObject))
				{
					// efeitos visuais
					col.gameObject.transform.Find("Graphics/altarEffect").SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);

					// remove da lista
					team.Remove(col.gameObject);
				}
			}
		}
	}
	
	void Update()
	{
		effectFrequencyTimer = effectFrequencyTimer + Time.deltaTime;
		
		if(effectFrequencyTimer >= effectFrequency)
		{
			effectFrequencyTimer = 0f;
			
			SkillPass1();
		}
	}
	
	void FixedUpdate()
	{
		if(doFixedUpdate)
		{
			if(team.Count > 0)
			{
				toRemove = null;
				
				foreach(GameObject hero in team)
				{
					// verifica distancia
					if(Vector3.Distance(hero.transform.position, transform.position) > radius)
					{
						toRemove = hero;
						break;
					}
				}
				
				if(toRemove != null)
				{
					// efeitos visuais
					toRemove.transform.Find("Graphics/altarEffect").SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
	
					// remove da lista
					team.Remove(toRemove);
				}
			}
		}
		
		// Toggles every physics step, so the distance check runs on every other step and removes
		// at most one hero per pass.
		doFixedUpdate = !doFixedUpdate;
	}
}
