using UnityEngine;

/// <summary>
/// Swaps a character's material on death and restores it on respawn; Death and Respawn arrive as
/// messages.
/// </summary>
public class AditionalEffects : MonoBehaviour {
	
	public Material deathMaterial;
	public Transform deathSprite;
	
	private SkinnedMeshRenderer skinnedMeshRenderer;
	private Material standardMaterial;
	
	// Use this for initialization
	void Start () {
	
		if(deathMaterial != null)
		{
			// pega renderer atual dos personagens
			SkinnedMeshRenderer[] renderers = gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
			
			// If several skinned renderers are enabled, the last one found is the one swapped.
			foreach(SkinnedMeshRenderer tempSkinned in renderers)
			{
				if(tempSkinned.enabled == true)
				{
					skinnedMeshRenderer = tempSkinned;	
					standardMaterial = tempSkinned.material;
				}
			}
		}
	}
	
	void Death()
	{
		if(deathMaterial != null)
		{
			// muda o material dos personagens para a versao negra
			skinnedMeshRenderer.material = deathMaterial;
		}
		
		if(deathSprite != null)
		{
			// ativa exclamacao acima dos personagens
			deathSprite.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void Respawn()
	{
		if(standardMaterial != null)
		{
			skinnedMeshRenderer.material = standardMaterial;
		}
	}
}
