/*
 * Aims and fires a tower at enemies inside its trigger sphere. OnTriggerEnter queues enemy-layer
 * objects into minion or hero lists and OnTriggerExit removes them; FixedUpdate periodically
 * replaces a lost target from those queues, minions first, and fires pooled Ammunition rounds in
 * turn whenever the cooldown has elapsed. AwakeCharacter must run before firing, since it picks
 * the enemy layer, reads damage and range and builds the pool. DestroyTower stops all of this by
 * clearing bActive.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerBehaviour : MonoBehaviour {

	public Transform mainTarget = null;
	private Transform heroAttackerTarget = null;
	public int myLayer;
	public Transform Shooter;
	public List<Transform> minionsTargets = new List<Transform>();
	public List<Transform> heroesTargets = new List<Transform>();
	public List<Ammunition> lstAmmunition = new List<Ammunition>();
	public int totalAmmunition = 10;
	public float damage = 0;
	public float targetCheckoutInterval = 0.5f;
	public float shootingInterval = 0.5f;
	private float checkoutTimer = 0.0f;
	private float shootTimer = 0;
	private int shootIndex = 0;
	private float maxRange;
	private int enemyLayer;
	private int otherLayer;
	private int mortoLayer;
	public GameObject radial;
	public GameObject towerStatic;
	public GameObject towerAnim;
	public GameObject healthBar;
	private AudioSource attackSound;
	private AudioSource destroyTower;
	public bool isUndestructible;
	
	private bool hasShot = false;
	
	private bool bActive = true;
	
	private void AwakeCharacter() {
		
		myLayer = gameObject.layer;
		// TriggerBlue targets RedSide; any other layer, such as TriggerRed, targets BlueSide.
		if(LayerMask.LayerToName(myLayer) == "TriggerBlue"){
			enemyLayer = LayerMask.NameToLayer("RedSide");
		}else{
			enemyLayer = LayerMask.NameToLayer("BlueSide");
		}
		mortoLayer = LayerMask.NameToLayer("Morto");
		// Starting shootTimer at the interval lets the first target be shot without waiting.
		shootTimer = shootingInterval;
		damage = transform.parent.GetComponent<AttributesController>().damage;
		// With one template entry and totalAmmunition 10, nine clones are appended and slot 0 is
		// then replaced by a tenth clone, so the list holds ten inactive instances parked at
		// (5000, 5000, 5000), none of them the template.
		if(lstAmmunition.Count > 0){		
			for(int i = 1; i < totalAmmunition; i++){
				GameObject a = (GameObject)Instantiate(lstAmmunition[0].gameObject,new Vector3(5000,5000,5000), Quaternion.identity);
				a.active = false;
				lstAmmunition.Add(a.GetComponent<Ammunition>());			
			}
			GameObject b = (GameObject)Instantiate(lstAmmunition[0].gameObject,new Vector3(5000,5000,5000), Quaternion.identity);
			b.active = false;
			lstAmmunition[0] = b.GetComponent<Ammunition>();
		}
		
		// The trigger sphere's radius doubles as maxRange for the retarget distance test.
		maxRange = GetComponent<SphereCollider>().radius;
		attackSound = GetComponent<AudioSource>();
		
		// Attack and destruction sounds share a rolloff between 3 and 22 units.
		if(attackSound != null)
		{
			attackSound.dopplerLevel = 1f;
			attackSound.minDistance = 3f;
			attackSound.maxDistance = 22f;
		}
		
		if (towerAnim != null){
			destroyTower = towerAnim.audio;
		}
		if(destroyTower !=null)
		{
			destroyTower.dopplerLevel = 1f;
			destroyTower.minDistance = 3f;
			destroyTower.maxDistance = 22f;
		}
	}
	
	void FixedUpdate() {	
		
		if(bActive)
		{
			//procura outro inimigo
			if (checkoutTimer > targetCheckoutInterval) {
				// Runs once checkoutTimer passes targetCheckoutInterval; the target is replaced if
				// null, on the Morto layer or beyond maxRange, and since && binds before || the
				// distance test only sees a non-null target.
				checkoutTimer = 0;
				
				/**
				 * caso o inimigo se tenha movido ou chego no morto
				 * remove e procura o o prox inimigo dentro do alcance do radar da torre
				 *
				 */
				if (mainTarget == null || mainTarget.gameObject.layer == mortoLayer
					|| mainTarget != null && Vector3.Distance(mainTarget.position, this.transform.position) > maxRange) {
					
					//procura no inimigos a foi detecta e que estão na lista de minions 
					if (minionsTargets.Count > 0) {
						// Queued minions are taken before heroes, oldest first; taking removes the
						// entry, so a target only returns by re-entering the trigger or turning
						// invisible.
						mainTarget = minionsTargets[0];
						minionsTargets.RemoveAt(0);
					} 
					//caso a lista de minions inimigos seja 0
					//procura na lista de herois inimigos
					else if (heroesTargets.Count > 0) {
						mainTarget = heroesTargets[0];
						heroesTargets.RemoveAt(0);
					}
					//se nespuma das duas listas contiver inimigos procuando não exista mais inimigos
					else {
						mainTarget = null;
					}
				}
			}
				
			//se houver um inimigo toca e não tiver um herói controlando a torre, a torre prorura qualqué alvo na sua lista
			if(heroAttackerTarget == null){
				if(mainTarget != null && shootTimer >= shootingInterval){
					if(mainTarget) {
						// An invisible target goes back to the end of its queue and FixedUpdate
						// returns at once, skipping this step's timer increments.
						if (mainTarget.GetComponent<AttributesController>().isInvisible) {
							if (mainTarget.tag == "Hero") {
								heroesTargets.Add(mainTarget);
							}
							else {
								minionsTargets.Add(mainTarget);
							}
							mainTarget = null;
							return;
						}

						// The round is enabled before Shoot; if Shoot returns false it is disabled
						// again and shootIndex stays, so the same round is tried next time.
						lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
						
						if (Shooter != null)
						{
							hasShot = lstAmmunition[shootIndex].Shoot(Shooter.position, mainTarget, damage);
						}
						else
						{
							hasShot = lstAmmunition[shootIndex].Shoot(this.transform.position, mainTarget, damage);
						}
						
						if (hasShot)
						{
							if(attackSound!=null)
							{
								AudioManager.instance.Play(attackSound);
							}
							shootTimer = 0;
							radial.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
							radial.animation.Play();
							shootIndex++;
							
							//pula fora 
							if(shootIndex >= lstAmmunition.Count){
								// Round-robin wrap: with ten rounds, index 9 advances to 10 and
								// returns to 0.
								shootIndex = 0;
							}
						}
						else
						{
							lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
						}
					}
				}
			}
			else{
				// While heroAttackerTarget is set it is shot instead of mainTarget, with the same
				// cooldown and pool; an invisible one is simply dropped.
				if(shootTimer >= shootingInterval){
					if (heroAttackerTarget.GetComponent<AttributesController>().isInvisible) {
						heroAttackerTarget = null;
						return;
					}
					
					lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
					if (Shooter != null)
					{
						hasShot = lstAmmunition[shootIndex].Shoot(Shooter.position, heroAttackerTarget, damage);
					}
					else
					{
						hasShot = lstAmmunition[shootIndex].Shoot(this.transform.position, heroAttackerTarget, damage);	
					}
					
					if (hasShot)
					{
						if(attackSound!=null)
						{
							AudioManager.instance.Play(attackSound);
						}
						
						shootTimer = 0;
						radial.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
						radial.animation.Play();
						shootIndex++;
						
						//pula fora 
						if(shootIndex >= lstAmmunition.Count){
							shootIndex = 0;
						}
					}
					else
					{
						lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
					}
				}
			}
			
			//contador para disparar
			if(shootTimer < shootingInterval){
				// The cooldown stops growing once it reaches shootingInterval, so a long wait
				// banks no extra shots.
				shootTimer += Time.fixedDeltaTime;
			}
			
			checkoutTimer += Time.fixedDeltaTime;
		}
		

	}
	
	void OnTriggerEnter(Collider col) {
		// Unity still delivers trigger messages to a disabled behaviour, so this check ignores
		// them.
		if (!enabled)
			return;
		
		otherLayer = col.gameObject.layer;
		if (bActive && otherLayer == enemyLayer) {
			if (col.GetComponent<AttributesController>() != null)
			{
				if (col.gameObject.tag == "Hero")
				{
					heroesTargets.Add(col.transform);
				} 
				else
				{
					minionsTargets.Add(col.transform);
				}				
			}
		}
	}
	
	void OnTriggerExit(Collider col) {
		if (!enabled)
			return;
		
		if (bActive) {
			// Every reference to the leaving collider is dropped so it is not fired at from
			// outside the trigger.
			if (mainTarget == col.transform) {
				mainTarget = null;
			}
			
			if (heroesTargets.Contains(col.transform)) {
				heroesTargets.Remove(col.transform);
			}
			if (minionsTargets.Contains(col.transform)) {
				minionsTargets.Remove(col.transform);
			}
			if (heroAttackerTarget == col.transform) {
				heroAttackerTarget = null;
			}
		}
	}
	
	private void DestroyTower(){
		
		// An undestructible tower skips the wreck sequence and keeps firing, but still reaches the
		// tutorial check below.
		if(!isUndestructible)
		{
			if(destroyTower != null)
			{
				AudioManager.instance.Play(destroyTower);
			}
			
			bActive = false;
			
			iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y", 0.5, "time", 0.5f));
			
			healthBar = transform.parent.GetComponent<HealthManager>().healthBar.gameObject;
			foreach (Transform t in healthBar.transform.GetComponentsInChildren<Transform>())
			{
				t.gameObject.active = false;
			}
			
			foreach (Renderer t in towerStatic.transform.GetComponentsInChildren<Renderer>())
			{
				t.enabled = false;
			}
			foreach (Renderer t in towerAnim.GetComponentsInChildren<Renderer>())
			{
				t.enabled = true;
			}
			foreach (Animation a in towerAnim.GetComponentsInChildren<Animation>())
			{
				a.Play();
			}
			towerAnim.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
			// The parent moves to the Morto layer, the layer this class treats as a dead target.
			transform.parent.gameObject.layer = mortoLayer;	
			
			foreach (FootprintComponent f in transform.parent.GetComponentsInChildren<FootprintComponent>())
			{
				f.enabled = false;
			}
		}
		 
		// In a tutorial match the fall of a TriggerRed tower is reported to TutorialManager,
		// whether or not it is undestructible.
		if( MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL
				&& myLayer == LayerMask.NameToLayer("TriggerRed")){
				TutorialManager.instance.TowerDestroyed();
		}
	}
	
	private void Finish()
	{
		// Hides every renderer under towerAnim, undoing what DestroyTower enabled.
		foreach (Renderer t in towerAnim.GetComponentsInChildren<Renderer>())
		{
			t.enabled = false;
		}
	}
}
