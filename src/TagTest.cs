/*
 * Makes sure an object tagged SoundLibrary exists at Awake, instantiating the Soundliblary
 * resource prefab if none is found.
 */
using UnityEngine;

public class TagTest : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		GameObject getSL = GameObject.FindGameObjectWithTag("SoundLibrary");
		if(getSL == null){
			Debug.Log("NG");
			getSL = Instantiate(Resources.Load("Soundliblary", typeof(GameObject))) as GameObject;
		}
	}
	
	void Start () {
		
	}

	void Update () {
		
	}
}
