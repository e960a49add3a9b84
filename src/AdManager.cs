using UnityEngine;

public class AdManager : MonoBehaviour {
	public AdManager () {
	}

	void Awake () {
		// Shows only when playCount is a multiple of 5, including zero.
		if (AdMob.playCount % 5 == 0) {
			SingletonMonoBehaviour<AdMob>.Instance.showInterstitial ();
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
