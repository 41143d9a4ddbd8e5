/*
 * When it wakes, it clears the shared time-over flag and marks the game started. OnFailAfter runs
 * a coroutine that waits the given seconds and then shows the level-failed object.
 */
using UnityEngine;
using System.Collections;

public class GameManager_TN90 : MonoBehaviour {

	public static GameManager_TN90 instance;
	public GameObject levelFailed;

	void Awake () {
		instance = this;
		GlobalScripts.timeOver = false;
		GlobalScripts.GameStarted = true;
	}

	public void OnFailAfter (float delay) {
		StartCoroutine (FailAfter (delay));
	}

	IEnumerator FailAfter (float delay) {
		yield return new WaitForSeconds (delay);
		levelFailed.SetActive (true);
	}
}
