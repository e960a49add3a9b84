/*
 * Once the game has started, this creates a copy of obstacleTransform every spacingTime seconds at
 * a fixed point. It parents the copy to this object and sets its Rigidbody2D velocity to speed.
 */
using UnityEngine;

public class FloorControllerScript : MonoBehaviour {
	public Transform obstacleTransform;
	public Vector2 speed = new Vector2(-2, 0);
	public float spacingTime = 2F;
	public float topObstacleY = 1.7F;
	
	private GameScript script;
	private float objectCooldown;
	
	// Use this for initialization
	void Start () {
		script = GameObject.Find("Scripts").GetComponent<GameScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if (script.hasStarted && obstacleTransform != null) {
			// The cooldown starts at zero, so the first copy appears on the first frame after
			// hasStarted becomes true.
			if (objectCooldown <= 0) {
				objectCooldown = spacingTime;
				
				Transform clone = (Transform) Instantiate(obstacleTransform);
				clone.parent = transform;
				clone.position = new Vector3(11, 4, clone.parent.position.z);
				clone.GetComponent<Rigidbody2D>().velocity = speed;

			} else {
				objectCooldown -= Time.deltaTime;
			}
		}
	}
}
