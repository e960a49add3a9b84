/*
 * Scrolls the renderer's main texture horizontally, with the offset growing by speed times elapsed
 * seconds each frame.
 */
using UnityEngine;

public class MoveKusari : MonoBehaviour {
	
	public float speed = 10.0f;
	private float current = 0;
	
	// Use this for initialization
	void Start () {

	}
	
	void Update(){
		current += Time.deltaTime * speed;
		this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(current,0));
	}
}
