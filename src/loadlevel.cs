using UnityEngine;

public class loadlevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// After 4 seconds, loads the scene with the next build index asynchronously.
		Invoke ("next", 4f);
	}

	void next(){
		Application.LoadLevelAsync (Application.loadedLevel + 1);
	}
}
