/*
 * Counts down a per-level time limit and shows it as minutes and seconds. Awake picks the starting
 * seconds from GlobalScripts.CurrLevelIndex. Update, only after the game has started and before
 * time is over, redraws the text and subtracts frame time; at zero it sets the shared timeOver
 * flag and asks GameManager_TN90 to fail the level after 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	// Materials and textures
	public Material Ground;
	public Material floor;
	public Material building;
	public Material wall1;
	public Material wall2;
	public Texture[] grounds;
	public Texture[] floors;
	public Texture[] buildings;
	public Text timerText;
	public float time = 0;
	bool once;
	string minutes, seconds;
	
	void Awake () {
		floor.EnableKeyword ("_DetailAlbedoMap");
		building.EnableKeyword ("_DetailAlbedoMap");
		wall1.EnableKeyword ("_DetailAlbedoMap");
		wall2.EnableKeyword ("_DetailAlbedoMap");
		print (GlobalScripts.CurrLevelIndex);
		once = false;
		
		// Indexes i and i+5 get the same limit; any other index keeps the inspector value of time.
		if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 5) {
			time = 130f;
		} else if (GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 6) {
			time = 180f;
		} else if (GlobalScripts.CurrLevelIndex == 2 || GlobalScripts.CurrLevelIndex == 7) {
			time = 250f;
		} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 8) {
			time = 460f;
		} else if (GlobalScripts.CurrLevelIndex == 4 || GlobalScripts.CurrLevelIndex == 9) {
			time = 500f;
		}

		print ("time last" + time);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!GlobalScripts.timeOver && GlobalScripts.GameStarted) {
			minutes = ( ( int ) ( time / 60 ) ) .ToString ();
			// With time 130.4, minutes is "2" and seconds is "10", so the text shows 2:10.
			seconds = ( ( int ) ( time % 60 ) ).ToString ("00");
			timerText.text = minutes + ":" + seconds;
			
			time -= Time.deltaTime;
			
			// Setting timeOver here stops this block on later frames, so OnFailAfter is called
			// only once.
			if (time <= 0f && !GlobalScripts.timeOver ) {
				GlobalScripts.timeOver = true;
				GameManager_TN90.instance.OnFailAfter (2f);
			}
		}
		
	}
}
