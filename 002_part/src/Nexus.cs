/*
 * Controls a source structure and its destruction. Start gathers the children of the Pivots child.
 * DestroyNexus hides the intact model, shows and plays the animated one, plays the sound and
 * shakes the camera. After 1.5 seconds, Finish reports the structure's layer to SceneInitializer.
 * Nothing happens once the match is over, or for the red source in survival.
 */
using UnityEngine;
using System.Collections.Generic;

public class Nexus : MonoBehaviour {
	
	public GameObject sourceStatic;		// The intact source
	public GameObject sourceAnim;		// The source that will be animated
	public List<Transform> sourcePivots;    // All chidren objects from source
	public AudioSource nexusDestroyedAudio;
	
	void Start () {
		// FindChild returns null without a child named Pivots, and the foreach would then throw,
		// so the object must have one.
		Transform sourcePivot = this.transform.FindChild("Pivots");
		foreach(Transform child in sourcePivot)
		{
			// Appends to the inspector list, so any entries set there stay ahead of these.
			this.sourcePivots.Add(child);
		}
	}
	
	public void DestroyNexus()
	{
		// Stops a second destruction, and its delayed Finish call, once the match has ended.
		if(!SceneInitializer.instance.matchOver)
		{
			// Protege a source vermelha do jogador na survival
			if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.SURVIVAL && this.gameObject.layer == LayerMask.NameToLayer("RedStructures"))
			{
				// Returns before any effect, so in survival the red source is never destroyed.
				return;
			}
			this.GetComponent<HealthManager>().healthBar.GetComponent<Renderer>().enabled = false;
			if(nexusDestroyedAudio != null)
			{
				// The range and doppler are set on the source before AudioManager plays it.
				nexusDestroyedAudio.dopplerLevel = 1;
				nexusDestroyedAudio.minDistance = 3;
				nexusDestroyedAudio.maxDistance = 22;
				AudioManager.instance.Play(nexusDestroyedAudio);
			}
			
			iTween.ShakePosition(Camera.main.gameObject,iTween.Hash("y",.5,"time", 1f));
			
			foreach(Transform child in sourceStatic.transform)
			{
				child.gameObject.active = false;
			}
			
			foreach(Renderer child in sourceStatic.transform.GetComponentsInChildren<Renderer>())
			{
				child.enabled = false;
			}
			
			foreach(Renderer child in sourceAnim.GetComponentsInChildren<Renderer>())
			{
				child.enabled = true;
			}
			
			foreach(Animation child in sourceAnim.GetComponentsInChildren<Animation>())
			{
				child.Play();
			}
			
			sourceAnim.GetComponentInChildren<Animation>().Play();
			
			// DontRequireReceiver keeps children without an Activate method from raising an error.
			sourceAnim.BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
			
			// Invoke calls Finish by its name, so renaming Finish would silently stop the report.
			Invoke("Finish",1.5f);
		}
	}
	
	public void Finish()
	{
		// The layer tells SceneInitializer which side's source fell.
		SceneInitializer.instance.OnDestroyNexus(this.gameObject.layer);
	}
}
