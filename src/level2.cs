/*
 * Loads the scene named level2 when scene_change is invoked.
 */
using UnityEngine;

public class level2 : MonoBehaviour {

	void scene_change(){
		Application.LoadLevel("level2");
	}
}
