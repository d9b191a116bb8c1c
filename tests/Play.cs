using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with fresh shared state and a prefs file of its own, and
/// plays typed commands through the example's handler.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly List<string> output = new List<string> ();

	protected Play ()
	{
		foreach (var field in typeof (Global).GetFields ()) {
			field.SetValue (null, field.FieldType == typeof (bool) ? false : (object)0);
		}
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");
		Engine.quit = false;
		Engine.Output = output.Add;
		Scenes.Start ();
	}

	public void Dispose () => File.Delete (PlayerPrefs.path);

	protected void Run (params string[] commands) => Array.ForEach (commands, Commands.Run);

	protected static bool Shown (string name) => GameObject.Find (name) != null;
}
