using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void AwakeGivesEachStaticSourceItsOwnClip()
	{
		SoundProgramming sound = new GameObject( "Sound" ).AddComponent<SoundProgramming>();
		FieldInfo[] clips = typeof( SoundProgramming ).GetFields().Where( f => f.FieldType == typeof( AudioClip ) ).ToArray();
		foreach( FieldInfo clip in clips )
		{
			clip.SetValue( sound, new AudioClip { name = clip.Name } );
		}

		sound.Awake();

		Assert.Equal( 7, clips.Length );
		foreach( FieldInfo clip in clips )
		{
			AudioSource source = ( AudioSource )typeof( SoundProgramming ).GetField( clip.Name.Replace( "Clip", "Source" ) ).GetValue( null );
			Assert.Same( clip.GetValue( sound ), source.clip );
		}
	}
}
