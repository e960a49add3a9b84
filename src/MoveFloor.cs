/*
 * Scrolls the renderer's main texture sideways at speed units per second until Dead is called,
 * then holds the offset at zero.
 */
using UnityEngine;

public class MoveFloor : MonoBehaviour {
	public bool isDead = false;
	public float speed = 1.0f;
	private float current = 0;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if (!isDead) {
			// The offset grows without limit: with speed 1, it reaches 10 after 10 s, and the
			// texture repeats only if its wrap mode is set to repeat.
			current += Time.deltaTime * speed;
			GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2 (current, 0));
		
		}
		else
		{
			GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2 (0,0));

		}
	}

	public void Dead()
	{
		Debug.Log("============= Dead =============");
		isDead = true;
	}
}
