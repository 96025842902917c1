/*
 * Turns physical contact with an enemy unit or structure into an attack event on the object's
 * PlayMaker FSM. StartMe caches the FSM, its Opponent variable and the enemy layers;
 * OnCollisionStay relies on all of them, so StartMe must run first.
 */
using UnityEngine;

/// <summary>
/// Custom Collider Attack for Mobile
/// </summary>
public class ColliderAttack : MonoBehaviour 
{
	private int unitLayer, structureLayer, otherLayer;
	private PlayMakerFSM behavior;
	private HutongGames.PlayMaker.FsmGameObject fsmOpponent;
	private string opponent = "Opponent";
	private string onAttackRange = "OnAttackRange";
	void StartMe()
	{
		behavior = transform.GetComponent<AttributesController>().behavior;
		fsmOpponent = behavior.FsmVariables.GetFsmGameObject(opponent);
		 
		int layerRed, layerBlue, layerRedStructures, layerBlueStructures;
		layerRed = LayerMask.NameToLayer("RedSide");
		layerRedStructures = LayerMask.NameToLayer("RedStructures");
		layerBlue = LayerMask.NameToLayer("BlueSide");
		layerBlueStructures = LayerMask.NameToLayer("BlueStructures");
		
		// Red targets Blue and Blue targets Red; on any other layer both targets keep their
		// default of 0.
		if( gameObject.layer == layerRed )
		{
			unitLayer = layerBlue;
			structureLayer = layerBlueStructures;
		}
		else if ( gameObject.layer == layerBlue )
		{
			unitLayer = layerRed;
			structureLayer = layerRedStructures;
		}
	}
	
	void OnCollisionStay( Collision other )
	{
		// Collision callbacks reach disabled components too, hence this check.
		if( !enabled ) return;
		
		otherLayer = other.gameObject.layer;			
		if( otherLayer == unitLayer || otherLayer == structureLayer )
		{
			fsmOpponent.Value = other.gameObject;
			behavior.Fsm.Event(onAttackRange);
		}
	}
}
