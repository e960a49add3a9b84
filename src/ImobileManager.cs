/*
 * Registers an i-mobile full-screen ad spot with the Android IDs in Start and shows it on the
 * first Update. A static counter limits registration and display to the first time.
 */
using UnityEngine;

public class ImobileManager : MonoBehaviour
{
	
	// ここにパブリッシャーID、メディアID、スポットIDを入力
	public bool TEST_MODE = false;                       // テストモード
	public string PID = "YOUR_PUBLISHER_ID";
	public string ANDROID_MID = "YOUR_ANDROID_MEDIA_ID";
	public string ANDROID_SID = "YOUR_ANDROID_SPOT_ID";
	public string IOS_MID = "YOUR_IOS_MEDIA_ID";
	public string IOS_SID = "YOUR_IOS_SPOT_ID";
	
	private static int ADShow_Cnt = 0;
	
	// Use this for initialization
	void Start () {
		
		IMobileSdkAdsUnityPlugin.setTestMode(TEST_MODE);
		if( ADShow_Cnt == 0 ) {
			// スポット登録・起動
			IMobileSdkAdsUnityPlugin.registerFullScreen(PID, ANDROID_MID, ANDROID_SID);
			IMobileSdkAdsUnityPlugin.start(ANDROID_SID);
		}
	}

	void Update(){		
		// 広告表示
		if( ADShow_Cnt == 0 ) {
			IMobileSdkAdsUnityPlugin.show(ANDROID_SID);
			// The counter is static and survives scene loads, so later instances neither register
			// nor show the ad again.
			ADShow_Cnt++;
		}
	}
	
}
