/*
 * Loads the scene named _Opening when scene_change is invoked.
 */
using UnityEngine;

public class title : MonoBehaviour {

	void scene_change(){
		Application.LoadLevel("_Opening");
	}
}
