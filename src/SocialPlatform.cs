/*
 * Wraps Unity's Social API. Awake starts authenticating the local user; on success it loads
 * achievements, reports Achievement01 at 100 percent, and loads and logs scores from the
 * mikuflappin leaderboard. SendScore reports a score to that same leaderboard and logs whether it
 * succeeded. CallLeaderboard opens the platform's leaderboard screen. Every call is asynchronous,
 * and its result arrives in a callback.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SocialPlatform : MonoBehaviour {

	GameScript script;

	void Awake () {
		Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	void ProcessAuthentication(bool success) {
		if (success) {
			Debug.Log("認証完了、Achievementsをチェックしています");
			Social.LoadAchievements(ProcessLoadedAchievements);
			ILeaderboard lb = Social.CreateLeaderboard();  
			lb.id = "mikuflappin";
			lb.LoadScores( result=>{
				Debug.Log("スコアを " + lb.scores.Length + " 受信しました。");
				foreach(IScore score in lb.scores) {
					Debug.Log(score);
				}
			});
		}
		else
			Debug.Log("認証失敗");

	}
	
	void ProcessLoadedAchievements (IAchievement[] achievements) {
		if (achievements.Length == 0)
			Debug.Log("エラー：Achievementsは見つかりませんでした。");
		else
			Debug.Log("取得：" + achievements.Length + " achievements");

		// マジコードだよ。
		Social.ReportProgress("Achievement01", 100.0f, result => {
			if (result) {
				Debug.Log("正常にをAchievementの進捗をレポート");
			}
			else
				Debug.Log("認証失敗");
		});
	}


	public void SendScore(int sc){
		// Social.ReportScore takes a long, and an int widens to it without loss.
		long score = sc;

		// マジコードだよー
		string leaderboardID = "mikuflappin";

		ReportScore(score, leaderboardID);
	}

	void ReportScore (long score, string leaderboardID) {
		Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
		Social.ReportScore(score, leaderboardID, result => {
			if (result) {
				Debug.Log("正常にスコアをレポート");
			}
			else
				Debug.Log("スコアのレポート失敗");
		});
	}

	
	public void CallLeaderboard(){
		Social.ShowLeaderboardUI();
	}

}
