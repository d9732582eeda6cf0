using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is global, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>Plays the engine's part the way the example does.</summary>
static class Play
{
	public static void Load( string scene )
	{
		Scenes.Register();
		Time.timeScale = 1;
		Engine.quitRequested = false;
		SceneManager.LoadScene( scene );
	}

	public static T Script<T>()
	{
		return Engine.objects.SelectMany( o => o.GetComponents<T>() ).First();
	}

	/// <summary>What the action prints, sounds and logs included.</summary>
	public static string Output( Action action )
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut( output );
		try
		{
			action();
		}
		finally
		{
			Console.SetOut( console );
		}
		return output.ToString();
	}
}
