// A stand-in for the Unity engine's Android bridge and the device behind it: each call is
// printed with its class, member and arguments. A string field returns its own name, and a call
// typed AndroidJavaObject returns a new stand-in object.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal string className;

		internal AndroidJavaObject()
		{
		}

		public AndroidJavaObject( string className )
		{
			this.className = className;
			Console.WriteLine( "Android new " + className + "()" );
		}

		public void Call( string methodName, params object[] args )
		{
			Print( methodName, args );
		}

		public T Call<T>( string methodName, params object[] args )
		{
			Print( methodName, args );
			return Result<T>( methodName );
		}

		public T CallStatic<T>( string methodName, params object[] args )
		{
			Print( methodName, args );
			return Result<T>( methodName );
		}

		public T GetStatic<T>( string fieldName )
		{
			Console.WriteLine( "Android " + className + "." + fieldName );
			return Result<T>( fieldName );
		}

		void Print( string member, object[] args )
		{
			Console.WriteLine( "Android " + className + "." + member + "(" + string.Join( ", ", args.Select( a => a is AndroidJavaObject o ? o.className : a ) ) + ")" );
		}

		T Result<T>( string member )
		{
			if( typeof( T ) == typeof( string ) ) return ( T )( object )member;
			if( typeof( T ) == typeof( AndroidJavaObject ) ) return ( T )( object )new AndroidJavaObject { className = className + "." + member };
			return default( T );
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass( string className )
		{
			this.className = className;
		}
	}
}
