/*
 * Drives the game through Engine. Each test loads a scene and steps frames with chosen keys held.
 * It also injects clicks, triggers and collisions, then checks positions, texts, sounds, the panel
 * and Time.timeScale. The scene, input, time and scene request are static and shared, so every
 * test begins with Load, which clears the scene and any pending request.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Engine;

// One class, not run in parallel: the engine's state is static.
public class GameTests {
	/// <summary>
	/// Load(1) and then one frame with Space held, a key that RoundWaitsFrozenUntilClickOrSpace
	/// names as starting the round.
	/// </summary>
	static void StartRound () {
		Load (1);
		Frame (KeyCode.Space);
	}

	[Fact]
	public void MenuButtonsLoadTheGameOrOpenTheirAddresses () {
		foreach (var button in new [] { "Play", "Restar" }) {
			Load (0);
			Click (button);
			Frame ();
			Assert.NotNull (Find ("Bird"));
		}
		// The stub's OpenURL writes through Debug.Log to the console, so capturing it shows the
		// addresses.
		var output = new StringWriter ();
		Console.SetOut (output);
		Load (0);
		Click ("Facebook");
		Click ("youtube");
		Frame ();
		Assert.Contains ("https://www.facebook.com/example.developer", output.ToString ());
		Assert.Contains ("https://www.youtube.com/exampledeveloper", output.ToString ());
	}

	[Fact]
	public void MenuTextsShowRulesForOkeAndCreditsOtherwise () {
		Load (0);
		Assert.StartsWith ("Cách chơi:", Show ("Rules"));
		Assert.Equal ("Game developed by\nAn Tran", Show ("Credits"));
	}

	[Fact]
	public void RoundWaitsFrozenUntilClickOrSpace () {
		Load (1);
		Frame ();
		Assert.Equal (12, X ("Arrow"));
		Assert.False (Find ("Panel").activeSelf);
		Frame (KeyCode.Mouse0);
		Assert.True (X ("Arrow") < 12);
	}

	[Fact]
	public void FlapPlaysFlyClipAndPushesBirdUp () {
		Load (1);
		Frame ();
		var audio = Find ("Bird").GetComponent<AudioSource> ();
		Frame (KeyCode.Mouse0);
		Assert.True (audio.isPlaying);
		Assert.Equal ("fly", audio.clip.name);
		Assert.Equal (200, Find ("Bird").GetComponent<Rigidbody2D> ().totalForce.y);
	}

	[Fact]
	public void BackgroundScrollsLeftAndComesBackPast30 () {
		StartRound ();
		// One frame at 2 units a second moves the background 0.04 left.
		Assert.Equal (-2 * Time.frameTime, X ("Background"), 4);
		// 761 frames of 0.04 carry it 30.44 units, past 30.
		for (int i = 0; i < 760; i++) Frame ();
		Assert.InRange (X ("Background"), -1, 0);
	}

	[Fact]
	public void ArrowFliesLeftAndComesBackOnReturnAlone () {
		StartRound ();
		// 4 units a second, to three decimals.
		Assert.Equal (4, Speed (), 3);
		float x = X ("Arrow");
		Trigger ("Arrow", "Gap");
		Assert.Equal (x, X ("Arrow"));
		for (int i = 0; i < 50; i++) {
			Trigger ("Arrow", "Wall");
			Assert.Equal (30, X ("Arrow"));
			Assert.InRange (Find ("Arrow").transform.position.y, -2, 4);
		}
	}

	[Fact]
	public void PassesScoreAndEveryFifthSpeedsArrowsUpToTen () {
		StartRound ();
		// The wall trigger does not count: after it and four gaps the speed is still 4.
		Trigger ("Point", "Wall");
		for (int i = 0; i < 4; i++) Trigger ("Point", "Gap");
		Assert.Equal (4, Speed (), 3);
		Trigger ("Point", "Gap");
		Assert.Equal ("Point: 5", Show ("txtPoint"));
		// Five passes add 0.5, giving 4.5. 100 more make 21 steps, or 14.5, which the check at 10
		// limits.
		Assert.Equal (4.5, Speed (), 3);
		for (int i = 0; i < 100; i++) Trigger ("Point", "Gap");
		Assert.Equal (10, Speed (), 3);
	}

	[Fact]
	public void CrashIntoAnythingButAloEndsTheRound () {
		StartRound ();
		Trigger ("Point", "Gap");
		Collide ("Bird", "Sky");
		// Sky carries the ALO tag, so this crash leaves the time running.
		Assert.Equal (1, Time.timeScale);
		Collide ("Bird", "Arrow");
		Assert.Equal ("game over", Find ("Bird").GetComponent<AudioSource> ().clip.name);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("Panel").activeSelf);
		Assert.Equal ("YOUR POINT \nPoint: 1", Show ("txtPointEnd"));
	}

	[Fact]
	public void AfterCrashClickSpaceOrRestartButtonLoadsTheRoundAfresh () {
		// 0 stands for no key, so that case restarts through the button instead.
		foreach (var key in new KeyCode[] { KeyCode.Mouse0, KeyCode.Space, 0 }) {
			StartRound ();
			Collide ("Bird", "Arrow");
			var bird = Find ("Bird");
			// Space was already held in StartRound's frame, so this frame is no new press and
			// nothing reloads.
			Frame (KeyCode.Space); // held through the crash
			Assert.Same (bird, Find ("Bird"));
			Frame ();
			if (key == 0) Click ("btnRestart");
			Frame (key);
			Assert.NotSame (bird, Find ("Bird"));
		}
	}
}
