// A stand-in for the Unity engine: game objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		internal readonly List<Component> components = new List<Component>();

		public string name;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		/// <summary>Creates the object in the current scene.</summary>
		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add( this );
		}

		public void SetActive( bool value )
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return ( T )AddComponent( typeof( T ) );
		}

		public Component AddComponent( Type componentType )
		{
			Component component = ( Component )Activator.CreateInstance( componentType );
			component.gameObject = this;
			components.Add( component );
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Inactive objects are found too in this stub, unlike Unity, whose GameObject.Find returns
		/// only active objects; the tests use it to reach hidden screens.
		/// </summary>
		public static GameObject Find( string name )
		{
			return Engine.objects.FirstOrDefault( o => o.name == name );
		}

		/// <summary>Calls the method by name, public or private, on each of this object's components.</summary>
		public void SendMessage( string methodName, object value = null )
		{
			bool received = false;
			foreach( Component component in components.ToList() )
			{
				received |= ( value != null && Engine.Call( component, methodName, value ) ) || Engine.Call( component, methodName );
			}
			if( !received )
			{
				throw new MissingMethodException( "SendMessage " + methodName + " has no receiver!" );
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine( IEnumerator routine )
		{
			Engine.Start( routine );
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
