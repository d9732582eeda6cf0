// A stand-in for the Unity engine: audio and rendering. Nothing is heard or drawn; Play prints
// the clip it would play, and setting a material's colour prints that colour.
using System;

namespace UnityEngine
{
	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine( "Play " + ( clip == null ? "(no clip)" : clip.name ) + " at volume " + volume );
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		Color current;

		public Color color
		{
			get { return current; }
			set
			{
				current = value;
				Console.WriteLine( "Color RGBA(" + value.r + ", " + value.g + ", " + value.b + ", " + value.a + ")" );
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color yellow => new Color { r = 1, g = 1, b = 0, a = 1 };
	}
}
