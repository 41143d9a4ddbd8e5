/*
 * Drives the game's scripts frame by frame and checks three things: the briefing typed for each
 * level, the countdown with its failure, and the privacy notice. The helpers set up the scene and
 * run frames with fixed time steps.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the game keeps static state, so these run one at a time.
public class GameTests
{
	static void Frames (int count, float deltaTime, params MonoBehaviour[] scene)
	{
		for (int i = 0; i < count; i++)
			MonoBehaviour.Frame (deltaTime, scene);
	}

	/// <summary>
	/// Sets the level before sending Awake, so Awake sees the chosen level. Both sounds start
	/// inactive.
	/// </summary>
	static TextReading Briefing (int level)
	{
		GlobalScripts.CurrLevelIndex = level;
		var reading = new TextReading { thisText = new Text (), sounds = new[] { new GameObject (), new GameObject () } };
		reading.SendMessage ("Awake");
		return reading;
	}

	/// <summary>
	/// Each case pairs a level with the index of the expected narrator text and sound: levels 0, 7
	/// and 9 give 0, and 3 and 6 give 1.
	/// </summary>
	[Theory]
	[InlineData (0, 0)]
	[InlineData (6, 1)]
	[InlineData (7, 0)]
	[InlineData (3, 1)]
	[InlineData (9, 0)]
	public void BriefingOfTheLevelIsTypedOneCharacterAtATimeWithItsNarratorsSound (int level, int sound)
	{
		TextReading reading = Briefing (level);
		Frames (1, 0.1f, reading);
		Assert.Equal ("W", reading.thisText.text);
		// The test expects 300 more frames of 0.1 s each, 30 seconds of game time, to finish
		// typing the briefing.
		Frames (300, 0.1f, reading);
		Assert.StartsWith (new[] { "Welcome commander", "Welcome Major" }[sound], reading.thisText.text);
		Assert.EndsWith (new[] { "skilled officer.", "talented commander." }[sound], reading.thisText.text);
		Assert.True (reading.sounds[sound].activeSelf);
		Assert.False (reading.sounds[1 - sound].activeSelf);
	}

	[Fact]
	public void LevelOutsideZeroToNineShowsNoBriefingAndNoSound ()
	{
		// Level 10 lies outside 0 to 9.
		TextReading reading = Briefing (10);
		Frames (300, 0.1f, reading);
		Assert.Equal ("", reading.thisText.text);
		Assert.False (reading.sounds[0].activeSelf || reading.sounds[1].activeSelf);
	}

	[Fact]
	public void CountdownShowsTheLevelsLimitAndFailsTheLevelTwoSecondsAfterTimeOver ()
	{
		GlobalScripts.CurrLevelIndex = 5;
		// Both flags start opposite to what GameManager_TN90's Awake writes. A later true timeOver
		// can then only come from the countdown running out.
		GlobalScripts.GameStarted = false;
		GlobalScripts.timeOver = true;
		var manager = new GameManager_TN90 { levelFailed = new GameObject () };
		var timer = new Timer { floor = new Material (), building = new Material (), wall1 = new Material (), wall2 = new Material (), timerText = new Text () };
		manager.SendMessage ("Awake");
		timer.SendMessage ("Awake");
		// With one-second frames, level 5 shows 2:10 after the first frame, 1:05 after 65 more and
		// 0:01 after another 65.
		Frames (1, 1f, manager, timer);
		Assert.Equal ("2:10", timer.timerText.text);
		Frames (65, 1f, manager, timer);
		Assert.Equal ("1:05", timer.timerText.text);
		Frames (65, 1f, manager, timer);
		Assert.Equal ("0:01", timer.timerText.text);
		Assert.True (GlobalScripts.timeOver);
		Assert.False (manager.levelFailed.activeSelf);
		Frames (1, 1f, manager, timer);
		Assert.True (manager.levelFailed.activeSelf);
	}

	static loadingscript Launch ()
	{
		var loading = new loadingscript { Menu = new GameObject (), Privacy = new GameObject () };
		loading.Privacy.SetActive (true);
		MonoBehaviour.Frame (0.1f, loading);
		return loading;
	}

	[Fact]
	public void PrivacyNoticeShowsUntilAcceptedThenStaysHidden ()
	{
		// Resets the stored acceptance to 0 so the first launch shows the notice. The stored value
		// stays in memory for later launches.
		PlayerPrefs.SetInt ("PrivacyPolicy", 0);
		loadingscript first = Launch ();
		Assert.True (first.Privacy.activeSelf);
		first.WaitforLoad ();
		Assert.False (first.Privacy.activeSelf);
		Assert.True (first.Menu.activeSelf);
		// A second launch reads the stored acceptance and hides the notice straight away.
		Assert.False (Launch ().Privacy.activeSelf);
		var output = new StringWriter ();
		// Captures the console because OpenURL writes the address there.
		Console.SetOut (output);
		first.privacy ();
		Assert.Contains ("/privacy-policy.html", output.ToString ());
	}
}
