// The start: plays the Unity engine's part. It loads the first scene of the build list, then
// turns each typed line into a button click, a tile tap, frames, a focus change or a native
// plug-in's message, runs one frame and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

string[] handlers = { "Start_UI", "Help_UI", "Back_UI", "Quit_UI", "Shuffle3x3_UI", "Shuffle4x4_UI", "Shuffle5x5_UI",
	"GameplayModes_UI", "MainMenu_UI", "Yes_UI", "No_UI", "PlayAgain_UI", "GameplayModes_UI_GameFinished",
	"MainMenu_UI_GameFinished", "ShareBtnPress", "btnOne", "btnTwo", "btnThree", "btnFour", "btnFive" };

Scenes.Register();
Run( () => Application.LoadLevel( 0 ) );
Run( () => Engine.Frame( Scenes.frameTime ) );
Show();
string line;
while( !Engine.quitRequested && ( line = Console.ReadLine() ) != null )
{
	Run( () => Command( line.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) ) );
	if( Engine.quitRequested ) break;
	Run( () => Engine.Frame( Scenes.frameTime ) );
	Show();
}

void Command( string[] words )
{
	if( words.Length == 1 && handlers.Contains( words[ 0 ] ) )
	{
		Click( words[ 0 ] );
	}
	else if( words.Length > 1 && words[ 0 ] == "tap" )
	{
		EventSystem.current.currentSelectedGameObject = GameObject.Find( string.Join( " ", words.Skip( 1 ) ) );
		Click( "Block_UI" );
	}
	else if( words.Length == 2 && words[ 0 ] == "wait" )
	{
		Scenes.Wait( double.Parse( words[ 1 ], CultureInfo.InvariantCulture ) );
	}
	else if( words.Length == 2 && words[ 0 ] == "focus" )
	{
		Engine.Focus( bool.Parse( words[ 1 ] ) );
	}
	else if( words.Length > 2 && words[ 0 ] == "send" )
	{
		GameObject.Find( words[ 1 ] ).SendMessage( words[ 2 ], words.Length > 3 ? words[ 3 ] : null );
	}
	else
	{
		Console.WriteLine( "Unknown command: " + string.Join( " ", words ) );
	}
}

// A button calls the public method on the scene's script that has it.
void Click( string handler )
{
	foreach( MonoBehaviour script in Engine.objects.SelectMany( o => o.GetComponents<MonoBehaviour>() ).ToList() )
	{
		MethodInfo method = script.GetType().GetMethod( handler, Type.EmptyTypes );
		if( method != null )
		{
			method.Invoke( script, null );
			return;
		}
	}
	Console.WriteLine( "No button calls " + handler + " in this scene" );
}

// An exception from a script is printed as the console would, and the program goes on.
void Run( Action action )
{
	try
	{
		action();
	}
	catch( Exception e )
	{
		Exception cause = e is TargetInvocationException ? e.InnerException : e;
		Console.WriteLine( cause.GetType().Name + ": " + cause.Message );
	}
}

void Show()
{
	Console.WriteLine( "== " + Engine.sceneName );
	Text timer = Engine.objects.Select( o => o.GetComponent<Text>() ).FirstOrDefault( t => t != null );
	if( timer != null )
	{
		Console.WriteLine( "Timer: " + timer.text );
	}
	var rows = Engine.objects.Where( o => o.name.StartsWith( "Block " ) ).GroupBy( o => o.transform.position.y ).OrderByDescending( r => r.Key );
	foreach( var row in rows )
	{
		Console.WriteLine( string.Join( " ", row.OrderBy( o => o.transform.position.x ).Select( o => o.name == "Block 0" ? "  " : o.name.Substring( 6 ).PadLeft( 2 ) ) ) );
	}
	string shown = string.Join( ", ", Scenes.overlays.Where( o => o.activeSelf ).Select( o => o.name ) );
	if( shown != "" )
	{
		Console.WriteLine( "Shown: " + shown );
	}
}
