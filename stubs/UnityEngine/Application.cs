// A stand-in for the Unity engine: the application, time, logging and screen capture. It plays
// the device's part: isEditor is false, URLs and screenshots are printed, files go to a temp folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isEditor => false;
		public static string persistentDataPath { get; } = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "persistentData" ) ).FullName;

		public static void OpenURL( string url )
		{
			Console.WriteLine( "OpenURL " + url );
		}

		public static void Quit()
		{
			Engine.quitRequested = true;
		}

		public static void LoadLevel( int index )
		{
			Engine.Load( index );
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>Scaled seconds since the current scene loaded.</summary>
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Debug
	{
		public static void Log( object message )
		{
			Console.WriteLine( message );
		}
	}

	public static class ScreenCapture
	{
		/// <summary>Writes an empty placeholder file of that name under persistentDataPath.</summary>
		public static void CaptureScreenshot( string filename, int superSize )
		{
			string path = Path.Combine( Application.persistentDataPath, filename );
			File.WriteAllBytes( path, new byte[ 0 ] );
			Console.WriteLine( "Screenshot " + path + " at size " + superSize );
		}
	}

	public static class Random
	{
	}

	public class WaitForEndOfFrame
	{
	}

	/// <summary>Waits unscaled seconds, so it runs on while timeScale is 0.</summary>
	public class WaitForSecondsRealtime
	{
		internal readonly double until;

		public WaitForSecondsRealtime( float time )
		{
			until = Engine.realtime + time;
		}
	}

	public class WaitUntil
	{
		internal readonly Func<bool> predicate;

		public WaitUntil( Func<bool> predicate )
		{
			this.predicate = predicate;
		}
	}
}
