using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as `dotnet run --project example` does, in a fresh save folder, and drives it
/// with the example's own typed commands.
/// </summary>
public abstract class Game : IDisposable
{
	protected readonly List<string> printed = new List<string> ();
	readonly string saveDir = Path.Combine (Path.GetTempPath (), "game-test-" + Guid.NewGuid ());

	protected Game ()
	{
		Environment.SetEnvironmentVariable ("GAME_SAVE_DIR", saveDir);
		Engine.Print = printed.Add;
		Program.Start ();
	}

	public void Dispose ()
	{
		Assert.True (Engine.Errors.Count == 0, string.Join ("\n", Engine.Errors));
		if (Directory.Exists (saveDir)) Directory.Delete (saveDir, true);
	}

	protected static void Run (params string[] lines)
	{
		foreach (var line in lines) Program.Run (line);
	}

	/// <summary>The title's start button, then the town.</summary>
	protected void ToTown ()
	{
		Run ("wait 1.1", "press StartButton", "wait 2");
		Assert.Equal ("Main", Engine.SceneName);
	}

	protected static GameObject Find (string name) => Program.Hierarchy ().First (g => g.name == name);
	protected static T Get<T> (string name) => Find (name).GetComponent<T> ();
	protected static string TextOf (string name) => Get<Text> (name).text;
	protected static GameManager GM => Get<GameManager> ("GameManager");

	/// <summary>The battle for a stage and wave, loaded as the game loads it.</summary>
	protected void ToBattle (int stage = 1, int wave = 1)
	{
		Program.Start ();
		ToTown ();
		PlayerPrefs.SetInt ("Stage", stage);
		PlayerPrefs.SetInt ("Wave", wave);
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Battle");
		Run ("wait 0.1");
		Assert.Equal ("Battle", Engine.SceneName);
	}

	/// <summary>Runs frames until the condition holds, at most the given seconds.</summary>
	protected static bool WaitUntil (Func<bool> condition, float seconds)
	{
		for (int i = 0; i < seconds * 60; i++) {
			if (condition ()) return true;
			Engine.Step ();
		}
		return condition ();
	}

	protected static T Field<T> (object target, string name)
	{
		for (var t = target.GetType (); t != null; t = t.BaseType) {
			var f = t.GetField (name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (f != null) return (T)f.GetValue (target);
		}
		throw new ArgumentException (name);
	}

	protected static PlayerShip Player => Get<PlayerShip> ("Player");
	protected static EnemyShip[] Enemies => GM.enemyObjList.Select (e => e.GetComponent<EnemyShip> ()).ToArray ();

	/// <summary>The screen pixel over a world point.</summary>
	protected static string ScreenOf (Vector3 world)
	{
		var cam = Get<Camera> ("MainCamera");
		float aspect = (float)Screen.width / Screen.height;
		float x = ((world.x - cam.transform.position.x) / (2f * cam.orthographicSize * aspect) + 0.5f) * Screen.width;
		float y = ((world.y - cam.transform.position.y) / (2f * cam.orthographicSize) + 0.5f) * Screen.height;
		return FormattableString.Invariant ($"{x} {y}");
	}
}
