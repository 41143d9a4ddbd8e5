// Does the engine's part, and no more: builds the menu scene and a level's scene from the game's
// scripts and runs their frames on the stand-in in stubs/. The first argument is the level (0 when none).
using System;
using UnityEngine;
using UnityEngine.UI;

var loading = new loadingscript { Menu = new GameObject (), Privacy = new GameObject () };
loading.Privacy.SetActive (true);
void Show (string step) => Console.WriteLine ($"{step}: notice shown {loading.Privacy.activeSelf}, menu shown {loading.Menu.activeSelf}");
MonoBehaviour.Frame (0.1f, loading);
Show ("launch");
loading.WaitforLoad ();
Show ("accept");
loading.privacy ();
Show ("privacy policy");

// Stands in for the level choice, which these files don't hold.
GlobalScripts.CurrLevelIndex = args.Length > 0 ? int.Parse (args[0]) : 0;
var failed = new GameObject ();
var sounds = new[] { new GameObject (), new GameObject () };
var reading = new TextReading { thisText = new Text (), sounds = sounds };
var timer = new Timer { Ground = new Material (), floor = new Material (), building = new Material (), wall1 = new Material (), wall2 = new Material (), timerText = new Text () };
MonoBehaviour[] scene = { new GameManager_TN90 { levelFailed = failed }, reading, timer };
foreach (MonoBehaviour behaviour in scene)
	behaviour.SendMessage ("Awake");
string clock = null;
while (!failed.activeSelf) {
	MonoBehaviour.Frame (0.1f, scene);
	if (timer.timerText.text != clock) {
		clock = timer.timerText.text;
		string sound = sounds[0].activeSelf ? "sound 0" : sounds[1].activeSelf ? "sound 1" : "no sound";
		Console.WriteLine ($"{clock} | {sound} | {reading.thisText.text}");
	}
}
Console.WriteLine ("level failed");
