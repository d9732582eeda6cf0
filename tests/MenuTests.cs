/*
 * Clicks the main menu's and mode menu's buttons through their public methods and checks the
 * button clip, help overlay and scene each leads to.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuShowsHelpStartsAndQuits()
	{
		Play.Load( "Main Menu Screen" );
		MainMenuScript menu = Play.Script<MainMenuScript>();
		GameObject help = GameObject.Find( "Help Screen" );

		Assert.Contains( "Play buttonAudioClip", Play.Output( menu.Help_UI ) );
		Assert.True( help.activeSelf );
		menu.Back_UI();
		Assert.False( help.activeSelf );
		// Quit shows only as Engine.quitRequested, which stops the example's loop, so Start_UI
		// still loads a scene after it.
		menu.Quit_UI();
		Assert.True( Engine.quitRequested );
		menu.Start_UI();
		Assert.Equal( "Gameplay Mode Screen", Engine.sceneName );
	}

	[Theory]
	[InlineData( "Shuffle3x3" )]
	[InlineData( "Shuffle4x4" )]
	[InlineData( "Shuffle5x5" )]
	[InlineData( "Main Menu Screen" )]
	public void ModeMenuButtonsLoadTheirScenes( string scene )
	{
		Play.Load( "Gameplay Mode Screen" );
		GameplayModeScript modes = Play.Script<GameplayModeScript>();
		// Scene Shuffle4x4 maps to Shuffle4x4_UI; the main menu is reached by Back_UI.
		Action click = scene == "Main Menu Screen" ? modes.Back_UI : ( Action )Delegate.CreateDelegate( typeof( Action ), modes, scene + "_UI" );

		Assert.Contains( "Play buttonAudioClip", Play.Output( click ) );
		Assert.Equal( scene, Engine.sceneName );
	}
}
