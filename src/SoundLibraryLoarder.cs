using UnityEngine;

public class SoundLibraryLoarder : MonoBehaviour {

	private DSSoundLiblary SL;

	public enum PlayBGM {
		BGM01,
		BGM02
	}
	public PlayBGM playbgm = PlayBGM.BGM01;

	void Awake () {
		// Found or created in Awake so SL is set before Start plays the selected BGM.
		GameObject getSL = GameObject.FindGameObjectWithTag("SoundLibrary");
		if(getSL == null){
			Debug.Log("NG");
			getSL = Instantiate(Resources.Load("Soundliblary", typeof(GameObject))) as GameObject;
		}
		SL = getSL.GetComponent<DSSoundLiblary>();
	}

	// Use this for initialization
	void Start () {
		if(playbgm == PlayBGM.BGM02) SL.PlayBGM02();
		else SL.PlayBGM01();
	}
	

	// Update is called once per frame
	void Update () {
		
	}
}
