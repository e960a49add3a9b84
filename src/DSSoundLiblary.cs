/*
 * Loads three music clips and three sound-effect clips from Resources/Sound in Awake, gives each
 * clip its own AudioSource on this object, and exposes a play method for each. Music sources are
 * set to loop when played, while effects play once. The object survives scene loads once Start has
 * run. Other scripts find it by the SoundLibrary tag or create it from a Resources prefab.
 */
using UnityEngine;

public class DSSoundLiblary : MonoBehaviour {

	/// <summary>
	/// When true, OnGUI draws a test button for each clip.
	/// </summary>
	public bool DebugGui;
	//BGMオブジェクト
	public AudioClip BGM01;
	public AudioClip BGM02;
	public AudioClip BGM03;
	//SEオブジェクト
	public AudioClip SE01;
	public AudioClip SE02;
	public AudioClip SE03;

	//オーディオソース
	public AudioSource audiosourceBGM01;
	public AudioSource audiosourceBGM02;
	public AudioSource audiosourceBGM03;
	//オーディオソース
	public AudioSource audiosourceSE01;
	public AudioSource audiosourceSE02;
	public AudioSource audiosourceSE03;


	void Awake () {
	
		//ロード
		BGM01 = Resources.Load ("Sound/BGM01", typeof(AudioClip)) as AudioClip;
		// Resources.Load returns null for a path it cannot find, so a missing file leaves that
		// clip field null.
		BGM02 = Resources.Load ("Sound/BGM02", typeof(AudioClip)) as AudioClip;
		BGM03 = Resources.Load ("Sound/BGM03", typeof(AudioClip)) as AudioClip;
		SE01 = Resources.Load ("Sound/SE01", typeof(AudioClip)) as AudioClip;
		SE02 = Resources.Load ("Sound/SE02", typeof(AudioClip)) as AudioClip;
		SE03 = Resources.Load ("Sound/SE03", typeof(AudioClip)) as AudioClip;

		//オーディオソースにオーディオクリップを入れる
		audiosourceBGM01 = this.gameObject.AddComponent<AudioSource>();
		audiosourceBGM01.clip = BGM01;
		audiosourceBGM02 = this.gameObject.AddComponent<AudioSource>();
		audiosourceBGM02.clip = BGM02;
		audiosourceBGM03 = this.gameObject.AddComponent<AudioSource>();
		audiosourceBGM03.clip = BGM03;
		// Separate sources let music and effects play at the same time. Replaying an effect
		// restarts it on its own source instead of layering a second copy.
		audiosourceSE01 = this.gameObject.AddComponent<AudioSource>();
		audiosourceSE02 = this.gameObject.AddComponent<AudioSource>();
		audiosourceSE03 = this.gameObject.AddComponent<AudioSource>();
		//オーディオソースにオーディオクリップをセット
		audiosourceSE01.clip = SE01;
		audiosourceSE02.clip = SE02;
		audiosourceSE03.clip = SE03;


	}

	// Use this for initialization
	void Start () {
		// This is called in Start rather than Awake, so the object is kept across scenes only
		// after its first frame.
		DontDestroyOnLoad(gameObject);


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//BGMを再生
	public void PlayBGM01()
	{
		Debug.Log("PlayBGM01");
		// Loop is set on every call. Calling Play on a source that is already playing restarts it
		// from the beginning.
		audiosourceBGM01.loop = true;
		audiosourceBGM01.Play ();
	}
	public void PlayBGM02()
	{
		Debug.Log("PlayBGM02");
		audiosourceBGM02.loop = true;
		audiosourceBGM02.Play ();
	}
	public void PlayBGM03()
	{
		Debug.Log("PlayBGM03");
		audiosourceBGM03.loop = true;
		audiosourceBGM03.Play ();
	}

	//SEを再生
	public void PlaySE01()
	{
		audiosourceSE01.Play ();
	}
	public void PlaySE02()
	{
		audiosourceSE02.Play ();
	}
	public void PlaySE03()
	{
		audiosourceSE03.Play ();
	}
	void OnGUI()
	{
		if (DebugGui) {
			// A music press logs twice: once here and once inside the play method.
			if (GUILayout.Button ("PlayBGM01")) {
				PlayBGM01 ();
				Debug.Log("PlayBGM01");
			}
			
			if (GUILayout.Button ("PlayBGM02")) {
				PlayBGM02 ();
				Debug.Log("PlayBGM02");
			}

			if (GUILayout.Button ("PlayBGM03")) {
				PlayBGM03 ();
				Debug.Log("PlayBGM03");
			}

			if (GUILayout.Button ("PlaySE01")) {
				PlaySE01 ();
				Debug.Log("PlaySE01");
			}

			if (GUILayout.Button ("PlaySE02")) {
				PlaySE02 ();
				Debug.Log("PlaySE02");
			}

			if (GUILayout.Button ("PlaySE03")) {
				PlaySE03 ();
				Debug.Log("PlaySE03");
			}
		}
	}
}
