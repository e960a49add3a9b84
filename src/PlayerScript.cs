/*
 * Drives the player's taps, scoring and death against the shared GameScript state. Awake locates
 * GameScript on the "Scripts" object and the obstacle container, and Start finds or instantiates a
 * sound library and locates MoveFloor. Every frame while not dead, a click or touch either starts
 * the game or flaps. It then awards one point and a sound for each obstacle child the player has
 * reached. Any trigger contact marks both GameScript and MoveFloor as dead.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

	public DSSoundLiblary Msound;
	public GameObject _sound;
	private DSSoundLiblary sl;

	private GameScript script;
	public Vector2 speed = new Vector2(2, 2);
	public Vector2 velocity = new Vector2(0, 0);
	public float yPosi;
	public float yScrte;
	private GameObject backgroundObject;
	private MoveFloor MoFl;

	void Awake () {
		yScrte = Screen.height;
		script = GameObject.Find("Scripts").GetComponent<GameScript>();
		backgroundObject = GameObject.Find("1 - Background w/ Obstacles");
	}

	void Start(){
		GameObject getSL = GameObject.FindGameObjectWithTag("SoundLibrary");
		if(getSL == null){
			// A fresh copy of the resource prefab is created only when no tagged object exists.
			getSL = Instantiate(Resources.Load("SoundLiblary", typeof(GameObject))) as GameObject;
		}
		sl = getSL.GetComponent<DSSoundLiblary>();
		//音鳴らすためのもの

		MoFl = GameObject.Find("MoveFloor").GetComponent<MoveFloor>();

		GameObject[] SoundLibraryOBJ = GameObject.FindGameObjectsWithTag("Soundlibrary");
		if(SoundLibraryOBJ == null){
			_sound = Instantiate(Resources.Load("_Soundliblary", typeof(GameObject))) as GameObject;
			DSSoundLiblary Msl = _sound.GetComponent<DSSoundLiblary>();
			Msound = Msl;
		}

	}

	// Update is called once per frame
	void Update () {
		if (!script.isDead) {
			// && binds tighter than ||, so either a mouse press or a touch in its Began phase
			// counts.
			if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began){
				if (script.hasStarted){
					// Velocity is replaced before the force is added, so each flap starts from the
					// same motion and does not add to the current fall speed.
					GetComponent<Rigidbody2D>().velocity = velocity;
					GetComponent<Rigidbody2D>().AddForce(speed);
				} else {
					script.hasStarted = true;
					// The first tap turns the body dynamic and wakes it, so physics only begins
					// once play starts.
					GetComponent<Rigidbody2D>().isKinematic = false;
					GetComponent<Rigidbody2D>().WakeUp();
					GetComponent<Rigidbody2D>().AddForce(speed);
					GetComponent<Rigidbody2D>().velocity = velocity;
				}
			}

			foreach(Transform t in backgroundObject.transform){
				ObstacleScript o = t.GetComponent<ObstacleScript>();
				// The flag makes each obstacle score once: an obstacle at x 3.0 scores on the
				// first frame the player's x reaches 3.0 or more.
				if(o.playerHasPassed == false){
					if(t.transform.position.x <= gameObject.transform.position.x){
						o.playerHasPassed = true;
						script.score ++;
						sl.PlaySE03();							
					}
				}
			}

		}
	}

	void OnTriggerEnter2D (Collider2D collider) {
		script.isDead = true;
		MoFl.isDead = true;
	}
}
