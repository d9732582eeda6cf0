/*
 * Checks that each of the seven AudioClip fields, which Scenes.Common fills, is also the clip of
 * the static AudioSource whose name swaps Clip for Source, such as buttonAudioClip and
 * buttonAudioSource.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void AwakeGivesEachStaticSourceItsOwnClip()
	{
		Play.Load( "Main Menu Screen" );
		SoundProgramming sound = Play.Script<SoundProgramming>();
		FieldInfo[] clips = typeof( SoundProgramming ).GetFields().Where( f => f.FieldType == typeof( AudioClip ) ).ToArray();

		Assert.Equal( 7, clips.Length );
		foreach( FieldInfo clip in clips )
		{
			AudioSource source = ( AudioSource )typeof( SoundProgramming ).GetField( clip.Name.Replace( "Clip", "Source" ) ).GetValue( null );
			Assert.NotNull( clip.GetValue( sound ) );
			Assert.Same( clip.GetValue( sound ), source.clip );
		}
	}
}
