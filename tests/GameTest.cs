using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as example/ builds it, in a new working folder, so saved progress starts empty.
public abstract class GameTest : IDisposable
{
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	protected GameTest()
	{
		Directory.SetCurrentDirectory(folder);
		Console.SetError(TextWriter.Null);
		Console.SetOut(TextWriter.Null);
		Program.Boot();
	}

	// Runs the start's commands and returns what they printed.
	protected static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands) Program.Command(command);
		return output.ToString();
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(folder, true);
	}
}
