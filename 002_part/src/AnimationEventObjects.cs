/*
 * Plays each Animation with the clip name at the same index; nomeDaAnimacao must be at least as
 * long.
 */
using UnityEngine;

public class AnimationEventObjects : MonoBehaviour {

	public Animation[] objectToActivate;
	public string[] nomeDaAnimacao;

	void OnPlayAnimation()
	{
		int i=0;
		foreach (Animation an in objectToActivate)
		{
			an.Play(nomeDaAnimacao[i]);
			i++;
		}
	}
}
