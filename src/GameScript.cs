/*
 * Holds the game-state flags read by the spawners, plays the tap and death sounds, and draws the
 * start prompt and the score. Awake finds or creates the sound library, switches the music to
 * BGM02 and keeps this object across scenes. When isDead becomes true, Update plays the death
 * sound, stops the floor and loads scene 2, once only.
 */
using UnityEngine;


public class GameScript : MonoBehaviour 
{
	public  int score;
	public  int NowScore;

	public bool hasStarted;
	public bool isDead;
	public bool isDeadSE;

	public GUISkin guiSkin;
	
	private DSSoundLiblary sl;
	private MoveFloor MF;

	void Awake () 
	{
		Application.targetFrameRate = 30;
		GameObject soundObj = GameObject.FindGameObjectWithTag("SoundLibrary") ;
		if (soundObj == null)
		{
			soundObj = Instantiate(Resources.Load("SoundLiblary", typeof(GameObject))) as GameObject;
		}
		
		
		sl = soundObj.GetComponent<DSSoundLiblary>();
		MF = GameObject.Find("MoveFloor").GetComponent<MoveFloor>();
		
		sl.audiosourceBGM01.Stop();
		
		// BGM02 is started only if it is not already playing, so reloading this scene keeps the
		// music continuous.
		if (!sl.audiosourceBGM02.isPlaying) 
		{
			sl.PlayBGM02();
		}
		DontDestroyOnLoad(gameObject);
	}

	void start () {
		Application.targetFrameRate = 15;
	}

	void Update () 
	{
		if (!isDead) 
		{
			if (Input.GetMouseButtonDown (0) || (Input.touchCount > 0 && Input.touches [0].phase == TouchPhase.Began)) 
			{
				sl.PlaySE01();
			}
		} 
		else if (!isDeadSE)
		{
			Debug.Log("Dead");
			sl.PlaySE02();
			// This flag is set before OnResult runs, so later frames skip this branch.
			isDeadSE = true;
			OnResult ();
		}
	}
	
	void OnResult ()
	{
		MF.Dead ();
		Application.targetFrameRate = 15;
		Application.LoadLevel (2);
	}
	void ReStart ()
	{
		Application.LoadLevel(0);
	}
	
	void OnGUI ()
	{
		if (!hasStarted)
		{
			GUI.Label (new Rect(Screen.width/2,Screen.height/2,500,500), "Tap to Start!!", guiSkin.label);
		}
		
		NowScore = score;
		string strscore = score.ToString();
		// The score is centred assuming about 18 pixels per digit. For example, 3 digits are
		// treated as 54 pixels wide, so the label shifts left by 27.
		int scoreWidth = strscore.Length * 18;
		if (!isDead)
		{
			GUI.Label (new Rect(Screen.width / 2 - scoreWidth/2,180,500,500), strscore, guiSkin.label);
		}
	}
}
