/*
 * PLAY starts the attached ParticleSystem; update calls Stop on it.
 */
using UnityEngine;

public class particle : MonoBehaviour {

	void PLAY(){
		this.gameObject.GetComponent<ParticleSystem>().Play ();
	}
	void update(){
		this.GetComponent<ParticleSystem>().Stop();
	}
}
