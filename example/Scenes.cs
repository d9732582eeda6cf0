using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The Build Settings list, each scene created in code with only the objects and Inspector links
/// that its scripts use.
/// </summary>
public static class Scenes
{
	public const float frameTime = 1f / 16;

	/// <summary>Objects that were inactive when the current scene loaded.</summary>
	public static readonly List<GameObject> overlays = new List<GameObject>();

	public static void Register()
	{
		Engine.SetScenes(
			( "Main Menu Screen", MainMenu ),
			( "Gameplay Mode Screen", () => Common().AddComponent<GameplayModeScript>() ),
			( "Shuffle3x3", () => Board( 3, typeof( ShuffleMode3x3 ) ) ),
			( "Shuffle4x4", () => Board( 4, typeof( ShuffleMode4x4 ) ) ),
			( "Shuffle5x5", () => Board( 5, typeof( ShuffleMode5x5 ) ) ) );
	}

	/// <summary>Runs frames covering the seconds.</summary>
	public static void Wait( double seconds )
	{
		for( double left = seconds; left > 0; left -= frameTime )
		{
			Engine.Frame( ( float )Math.Min( frameTime, left ) );
		}
	}

	/// <summary>Every scene's sound object and event system; returns the object for the scene's script.</summary>
	static GameObject Common()
	{
		overlays.Clear();
		SoundProgramming sound = new GameObject( "Sound" ).AddComponent<SoundProgramming>();
		foreach( FieldInfo field in typeof( SoundProgramming ).GetFields().Where( f => f.FieldType == typeof( AudioClip ) ) )
		{
			field.SetValue( sound, new AudioClip { name = field.Name } );
		}
		new GameObject( "EventSystem" ).AddComponent<EventSystem>();
		return new GameObject( "Canvas" );
	}

	static GameObject Hidden( string name )
	{
		GameObject screen = new GameObject( name );
		screen.SetActive( false );
		overlays.Add( screen );
		return screen;
	}

	static void MainMenu()
	{
		Common().AddComponent<MainMenuScript>().helpScreen = Hidden( "Help Screen" );
		new GameObject( "Share" ).AddComponent<ShareScript>().CanvasShareObj = Hidden( "Share Canvas" );
		GameObject callback = new GameObject( "Callback" );
		callback.AddComponent<AudioSource>();
		callback.AddComponent<Renderer>();
		callback.AddComponent<CallbackExample>();
	}

	static void Board( int size, Type script )
	{
		dynamic board = Common().AddComponent( script );
		board.timerText = new GameObject( "Timer" ).AddComponent<Text>();
		board.gameOverScreen = Hidden( "Game Over Screen" );
		board.confirmScreen = Hidden( "Confirm Screen" );
		board.gameWinScreen = Hidden( "Game Win Screen" );
		// Solved order: Block 1 to the last, then the empty "Block 0" in the last slot.
		for( int i = 0; i < size * size; i++ )
		{
			GameObject tile = new GameObject( "Block " + ( i + 1 ) % ( size * size ) );
			tile.transform.position = new Vector3( i % size, -( i / size ), 0 );
			board.GetRandomObjectList.Add( tile.transform );
			board.initialBlockList.Add( tile );
		}
	}
}
