// Test helper: each test starts the game in a fresh data folder with a seeded Random, then types
// the host's commands and reads its labels, as a player would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	/// <summary>
	/// A fresh folder per test instance keeps saves from leaking between tests. Dispose deletes it.
	/// </summary>
	protected readonly string Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected Game()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Folder);
		// The fixed seed makes drops, draws and spill counts repeat from run to run.
		UnityEngine.Random.InitState(1);
	}

	/// <summary>Starts (or restarts) the game, with these preferences saved before it starts.</summary>
	protected void Start(params (string key, int value)[] prefs)
	{
		Runtime.Reset();
		// Prefs are set after the reset and before Boot, so the booted game reads them.
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Shell.Boot();
	}

	/// <summary>Changes the saved game before the next start, through the game's own DataManager.</summary>
	protected void Saved(Action<GameData> change)
	{
		Runtime.Reset();
		change(DataManager.Instance.gameData);
		DataManager.Instance.SaveData();
	}

	/// <summary>Starts a player who has seen the tutorial: the first scene leads into the lobby.</summary>
	protected void Lobby(params (string key, int value)[] prefs)
	{
		// Tutorial is appended last, so it wins over a caller's own Tutorial pref.
		Start(prefs.Append(("Tutorial", 1)).ToArray());
		Type("wait 3.1");
	}

	protected string Type(params string[] lines)
	{
		string output = "";
		// Every reply ends in a newline, even an empty one, which keeps the replies of several
		// commands apart.
		foreach (string line in lines) output += Shell.Run(line) + "\n";
		return output;
	}

	protected static bool Active(string name) { return Shell.Find(name) != null; }

	public void Dispose()
	{
		Runtime.Reset();
		Directory.Delete(Folder, true);
	}
}
