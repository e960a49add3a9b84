/*
 * Shows the finished run's score on the SCORE label and submits it through a SocialPlatform
 * component added in Awake. Start then stores the score under key "Score" when it beats the saved
 * best, flushing it to storage. It shows the best on ul and requests interstitial ads.
 */
using PlayerPrefs = PreviewLabs.PlayerPrefs;
using UnityEngine;

public class ResultManager : MonoBehaviour {

	public UILabel ul;

	private GameScript script;
	private SocialPlatform sp;

	/// <summary>
	/// Static, so the count is shared by every instance and survives scene reloads.
	/// </summary>
	private static int playCount = 0;

	void Awake (){
		GameObject scorePanel = GameObject.Find("SCORE");
		script = GameObject.Find("Scripts").GetComponent<GameScript>();
		if(scorePanel != null){
			Debug.Log("Get SCORE Object");
			UILabel uLabel = scorePanel.GetComponent(typeof(UILabel)) as UILabel;
			if(uLabel != null && script != null){
				Debug.Log(script.score);
				uLabel.text = script.score.ToString();
			}

			sp = gameObject.AddComponent<SocialPlatform>();
			sp.SendScore(script.score);
		}
	}
	// Use this for initialization
	void Start () {
		int score = script.score;

		if(score > PlayerPrefs.GetInt("Score")){
			PlayerPrefs.SetInt("Score",score);
			Debug.Log("SetHiScore:"+score);
			PlayerPrefs.Flush();
		}

		ul.text = PlayerPrefs.GetInt("Score").ToString();

		playCount ++;
		if(playCount % 1 == 0){
			SingletonMonoBehaviour<AdMob>.Instance.showInterstitial();
		}

		// Keeps this object alive across later scene loads.
		DontDestroyOnLoad(this);
		SingletonMonoBehaviour<AdMob>.Instance.showInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
