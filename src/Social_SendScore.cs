using UnityEngine;

public class Social_SendScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SocialPlatform sp = GetComponent<SocialPlatform>();
	}

}
