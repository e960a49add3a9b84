/*
 * openURL_TWITTER opens a post-composer web page in the browser with the fixed message
 * URL-escaped.
 */
using UnityEngine;

public class Tweet : MonoBehaviour {

	void openURL_TWITTER(){
		Application.OpenURL(
			"http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(
				"●●点GET！ミクと土管アクションがまさかのコラボ！？みんなもやってみてよ！「ミクフラッピン」#ミク #無理ゲー #激ムズ \nhttp://share.example/game"
				)
			);
	}
}
