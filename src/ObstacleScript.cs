using UnityEngine;

public class ObstacleScript : MonoBehaviour 
{
	public bool playerHasPassed;
	public int liveTime = 15;
	public Vector2 stopspeed = new Vector2(0, 0);
	
	private GameScript script;
	
	// Use this for initialization
	void Start () {
		script = GameObject.Find("Scripts").GetComponent<GameScript>();
	}
	
	// Update is called once per frame
	void Update () {

		if (script.isDead)
		{
			// This is reapplied every frame after death, so obstacles stay frozen.
			GetComponent<Rigidbody2D>().velocity = stopspeed;
		}

		// At speed −2 from x=8, an obstacle reaches −18 after about 13 s.
		if(this.gameObject.transform.position.x < -18)
		{
			Destroy(this.gameObject);
		}
	}
}
