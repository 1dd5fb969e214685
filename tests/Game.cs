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
		Run ("wait 1.1", "press Title LoadMainScene", "wait 2");
		Assert.Equal ("Main", Engine.SceneName);
	}

	protected static GameObject Find (string name) => Program.Hierarchy ().First (g => g.name == name);
	protected static T Get<T> (string name) => Find (name).GetComponent<T> ();
	protected static string TextOf (string name) => Get<Text> (name).text;
	protected static GameManager GM => Get<GameManager> ("GameManager");
}
