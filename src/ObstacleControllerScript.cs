/*
 * While the game has started and the player is alive, this creates an obstacle copy every
 * spacingTime seconds at x 8 and a random height. It parents the copy to this object and sends it
 * moving at speed.
 */
using UnityEngine;

public class ObstacleControllerScript : MonoBehaviour 
{
	public Transform obstacleTransform;
	public Vector2 speed = new Vector2(-2, 0);
	public float spacingTime = 2F;
	public float topObstacleY = 1.7F;
	
	private GameScript script;
	private float objectCooldown;
	
	void Start () 
	{
		script = GameObject.Find("Scripts").GetComponent<GameScript>();
	}

	void Update () 
	{
		if (!script.isDead) 
		{
			if (script.hasStarted && obstacleTransform != null) 
			{
				if (objectCooldown <= 0)
				{
					// The cooldown is reset before spawning and counted down by frame time, so
					// spacing follows real seconds at any frame rate.
					objectCooldown = spacingTime;
					
					Transform clone = (Transform) Instantiate(obstacleTransform);
					clone.parent = transform;
					clone.position = new Vector3(8, Random.Range(0, -5), clone.parent.position.z);
					clone.GetComponent<Rigidbody2D>().velocity = speed;
				}
				else 
				{
					objectCooldown -= Time.deltaTime;
				}
			}
		}
	}
}
