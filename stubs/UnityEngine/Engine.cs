// A stand-in for the Unity engine: the host's side. It holds the build list, loads scenes,
// runs frames and steps coroutines, and calls a script's Awake, Start, Update and
// OnApplicationFocus by name, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public IEnumerator steps;
		}

		static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		static int loads;

		/// <summary>Objects of the current scene, in the order they were created.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		public static bool quitRequested;
		internal static double realtime;

		/// <summary>The Build Settings list: each scene's name and the code that creates its objects.</summary>
		public static void SetScenes( params (string name, Action build)[] scenes )
		{
			buildList.Clear();
			buildList.AddRange( scenes );
		}

		internal static void Load( string name )
		{
			int index = buildList.FindIndex( s => s.name == name );
			if( index < 0 )
			{
				throw new InvalidOperationException( "Scene '" + name + "' is not in the build list" );
			}
			Load( index );
		}

		internal static void Load( int index )
		{
			objects.Clear();
			routines.Clear();
			sceneName = buildList[ index ].name;
			Time.timeSinceLevelLoad = 0;
			loads++;
			buildList[ index ].build();
			if( Broadcast( "Awake" ) )
			{
				Broadcast( "Start" );
			}
		}

		/// <summary>Advances time, calls Update on active objects, then steps the coroutines.</summary>
		public static void Frame( float seconds )
		{
			realtime += seconds;
			Time.timeSinceLevelLoad += seconds * Time.timeScale;
			if( Broadcast( "Update" ) )
			{
				Step( false );
				Step( true );
			}
		}

		/// <summary>The app loses or regains focus.</summary>
		public static void Focus( bool focus )
		{
			Broadcast( "OnApplicationFocus", focus );
		}

		/// <summary>Calls the message on every behaviour of active objects; false once one of them loads another scene.</summary>
		static bool Broadcast( string message, params object[] args )
		{
			int load = loads;
			foreach( MonoBehaviour behaviour in Behaviours() )
			{
				if( load != loads ) return false;
				Call( behaviour, message, args );
			}
			return load == loads;
		}

		internal static void Start( IEnumerator steps )
		{
			Routine routine = new Routine { steps = steps };
			routines.Add( routine );
			Resume( routine );
		}

		static void Step( bool endOfFrame )
		{
			foreach( Routine routine in routines.ToList() )
			{
				if( routines.Contains( routine ) && Ready( routine.steps.Current, endOfFrame ) )
				{
					Resume( routine );
				}
			}
		}

		static bool Ready( object wait, bool endOfFrame )
		{
			switch( wait )
			{
				case WaitForEndOfFrame _: return endOfFrame;
				case WaitForSecondsRealtime seconds: return !endOfFrame && realtime >= seconds.until;
				case WaitUntil until: return !endOfFrame && until.predicate();
				default: return !endOfFrame;
			}
		}

		static void Resume( Routine routine )
		{
			if( !routine.steps.MoveNext() )
			{
				routines.Remove( routine );
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where( o => o.activeSelf ).SelectMany( o => o.components ).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>Calls a method by name, public or private; false if the target has none.</summary>
		internal static bool Call( object target, string name, params object[] args )
		{
			MethodInfo method = target.GetType().GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic )
				.FirstOrDefault( m => m.Name == name && m.GetParameters().Length == args.Length );
			if( method == null ) return false;
			try
			{
				method.Invoke( target, args );
			}
			catch( TargetInvocationException e )
			{
				ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
			}
			return true;
		}
	}
}
