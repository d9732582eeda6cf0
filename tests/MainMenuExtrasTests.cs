using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuExtrasTests
{
	[Fact]
	public void SharePressCapturesAndStartsTheChooserOnce()
	{
		Play.Load( "Main Menu Screen" );
		ShareScript share = Play.Script<ShareScript>();
		GameObject canvas = GameObject.Find( "Share Canvas" );
		// persistentDataPath is a fixed temp folder, so the old screenshot is deleted first for
		// File.Exists to prove this press wrote it.
		File.Delete( Path.Combine( Application.persistentDataPath, "screenshot.png" ) );

		string output = Play.Output( () => { share.ShareBtnPress(); Scenes.Wait( 2 ); } );

		Assert.True( canvas.activeSelf );
		Assert.Contains( "screenshot.png at size 2", output );
		Assert.True( File.Exists( Path.Combine( Application.persistentDataPath, "screenshot.png" ) ) );
		Assert.Contains( "Intent.createChooser(android.content.Intent, Share your new score)", output );
		Assert.Contains( "currentActivity.startActivity(android.content.Intent.createChooser)", output );
		// A second press while the first share is still open prints nothing.
		Assert.Empty( Play.Output( () => { share.ShareBtnPress(); Scenes.Wait( 2 ); } ) );
	}

	[Fact]
	public void ShareEndsWhenFocusComesBack()
	{
		Play.Load( "Main Menu Screen" );
		ShareScript share = Play.Script<ShareScript>();
		share.ShareBtnPress();
		Scenes.Wait( 2 );

		Engine.Focus( false );
		Engine.Focus( true );
		Scenes.Wait( 1 );

		// The same ShareScript instance shows that regaining focus ended the share without
		// reloading the scene.
		Assert.Same( share, Play.Script<ShareScript>() );
		Assert.False( GameObject.Find( "Share Canvas" ).activeSelf );
		Assert.Contains( "startActivity", Play.Output( () => { share.ShareBtnPress(); Scenes.Wait( 2 ); } ) );
	}

	[Fact]
	public void LinksOpenTheirFiveUrls()
	{
		Play.Load( "Main Menu Screen" );
		ShareScript share = Play.Script<ShareScript>();

		string output = Play.Output( () => { share.btnOne(); share.btnTwo(); share.btnThree(); share.btnFour(); share.btnFive(); } );

		string[] urls = output.Split( '\n' ).Where( l => l.StartsWith( "OpenURL https://" ) ).ToArray();
		Assert.Equal( 5, urls.Distinct().Count() );
	}

	[Fact]
	public void CallbackSetsVolumeRejectsTextAndTurnsYellow()
	{
		Play.Load( "Main Menu Screen" );
		GameObject callback = GameObject.Find( "Callback" );
		AudioSource source = callback.GetComponent<AudioSource>();

		// With a value, SendMessage tries the one-argument method first; the text becomes the
		// volume.
		callback.SendMessage( "PlaySound", "0.5" );
		Assert.Equal( 0.5f, source.volume );
		Assert.True( source.isPlaying );
		// Engine.Call rethrows the method's own exception, so text that is not a number surfaces
		// as FormatException.
		Assert.Throws<FormatException>( () => callback.SendMessage( "PlaySound", "loud" ) );
		callback.SendMessage( "ChangeToYellow" );
		Assert.Equal( Color.yellow, callback.GetComponent<Renderer>().material.color );
	}
}
