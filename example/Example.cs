// Does the engine's part: builds the level scene, starts it and presses its buttons.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public static class Example
{
	public static void Main (string[] arguments) { Run (arguments); }

	public static string Run (params string[] arguments)
	{
		// Arguments of the form key=value become preferences before the scene is built. Music and
		// Sound are stored as floats and any other key as an int, so "Coins=10" sets Coins to 10;
		// a non-numeric value makes Parse throw.
		foreach (var pair in arguments.Select (argument => argument.Split ('=')).Where (pair => pair.Length == 2))
			if (pair[0] is "Music" or "Sound")
				PlayerPrefs.SetFloat (pair[0], float.Parse (pair[1]));
			else
				PlayerPrefs.SetInt (pair[0], int.Parse (pair[1]));
		// Cleared so the ad field of each line shows only placements requested during this run.
		Advertisement.lastPlacement = null;
		var game = Scene ();
		string line = null;
		// Each argument without '=' is one action. Pickup raises the counter directly, and any
		// other name sends NameMethod, so "Pause" calls PauseMethod.
		foreach (var argument in arguments.Where (argument => !argument.Contains ('='))) {
			if (argument == "Pickup")
				game.ParticlePickupCount++;
			else
				game.SendMessage (argument + "Method");
			// When the loading image is showing and scene 2 is loaded, the scene is rebuilt, so
			// the Update and the state line below use the new GamePlay.
			if (game.LoadingImage.activeSelf && Application.loadedLevel == 2)
				game = Scene ();
			game.SendMessage ("Update");
			line = $"{argument}: level {game.CurrentLevel}, pickups {game.ParticlePickupText.text}, time {Time.timeScale}, paused {game.PausePanel.activeSelf}, complete {game.LevelCompletePanel.activeSelf}, failed {game.LevelFailPanel.activeSelf}, next {game.NextButton.activeSelf}, coins {PlayerPrefs.GetInt ("Coins")}, unlocked {PlayerPrefs.GetInt ("Level")}, scene {Application.loadedLevel}, ad {Advertisement.lastPlacement}";
			Console.WriteLine (line);
		}
		return line;
	}

	/// <summary>
	/// The AdManager is added before GamePlay, and Start is sent only after every field is set.
	/// </summary>
	public static GamePlay Scene ()
	{
		Application.LoadLevel (2);
		new GameObject ().AddComponent<AdManager> ().gameId = "level";
		var game = new GameObject ().AddComponent<GamePlay> ();
		game.BallMaterial = new[] { new Material (), new Material () };
		game.Levels = new[] { Hidden (), Hidden (), Hidden () };
		game.LevelCompletePanel = Hidden ();
		game.LevelFailPanel = Hidden ();
		game.PausePanel = Hidden ();
		game.LoadingImage = Hidden ();
		game.NextButton = new GameObject ();
		game.ParticlePickupText = new Text ();
		game.Player = new GameObject ();
		game.Player.AddComponent<MeshRenderer> ();
		game.tap = new AudioSource ();
		game.BgSound = new AudioSource ();
		game.SendMessage ("Start");
		return game;
	}

	static GameObject Hidden ()
	{
		var hidden = new GameObject ();
		hidden.SetActive (false);
		return hidden;
	}
}
