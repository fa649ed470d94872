using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins are static, as Unity's engine is: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh app launch and reads what the game and the stand-ins print.
/// </summary>
public abstract class Launch
{
	protected readonly StringWriter printed = new StringWriter ();

	protected Launch ()
	{
		Engine.Reset ();
		Console.SetOut (printed);
	}

	protected string[] Lines ()
	{
		return printed.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	protected static T Add<T> (string name, string tag = "Untagged") where T : Component, new()
	{
		return new GameObject (name) { tag = tag }.AddComponent<T> ();
	}
}
