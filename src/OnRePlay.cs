/*
 * Runs on the result screen: it sets the frame rate, keeps a reference to the Scripts object
 * carried over from the game, and finds or creates the sound library. RePlay destroys Scripts and
 * loads scene 1.
 */
using UnityEngine;

public class OnRePlay : MonoBehaviour {

	private DSSoundLiblary sl;
	public GameObject Script;

	private GameScript script = new GameScript ();

	void Awake ()
	{
		Application.targetFrameRate = 30;
	Script = GameObject.Find ("Scripts");

	GameObject soundObj = GameObject.FindGameObjectWithTag ("SoundLibrary");
	
	
	if (soundObj == null) {
		soundObj = Instantiate (Resources.Load ("SoundLiblary", typeof(GameObject))) as GameObject;
	}
	
	
	sl = soundObj.GetComponent<DSSoundLiblary> ();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void RePlay ()
	{
		// Scripts survives scene loads through DontDestroyOnLoad in GameScript, so it is destroyed
		// here before the game scene is reloaded.
		Destroy (Script);
		Application.LoadLevel (1);
	}
}
