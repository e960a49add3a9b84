using UnityEngine;

public class OPManage : MonoBehaviour {
	
	private DSSoundLiblary sl;
	private SocialPlatform sp;

	void Awake ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
		// Same find-or-create pattern as GameScript, so only one sound library exists across
		// scenes.
		GameObject soundObj = GameObject.FindGameObjectWithTag("SoundLibrary");
		

		if (soundObj == null)
		{
			soundObj = Instantiate(Resources.Load("SoundLiblary", typeof(GameObject))) as GameObject;
		}
		
		
		sl = soundObj.GetComponent<DSSoundLiblary>();
		sl.audiosourceBGM02.Stop();
		// The title music loops until GameScript stops it when the game scene starts.
		sl.PlayBGM01();
		// The game's Scripts object is kept for the result screen; the next game scene makes a new one.
		Destroy(GameObject.Find("Scripts"));

		sp = gameObject.AddComponent<SocialPlatform>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	

	public void GamePlay()
	{
		Debug.Log("=========== Gamestart ===========");
		// Scene 1 is the game scene. Scene 2 is the result scene.
		Application.LoadLevel(1);
	}

	void onTwitter()
	{
		Debug.Log("=========== Twitter ===========");
	}
	
	void onOsusume()
	{
		Debug.Log("=========== Osusume ===========");	
	}

	void onLunk()
	{
		Debug.Log("=========== Lunk ===========");	
		sp.CallLeaderboard();	
	}
}
