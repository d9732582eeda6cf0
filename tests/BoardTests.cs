/*
 * Drives the three board scenes through their scripts' public members and checks tile order,
 * slides, sounds, timer and overlay screens. Each test loads a fresh scene through Play.Load. It
 * reaches the board script as dynamic, since the three board classes share no shown type. It then
 * either keeps the order Start made or overwrites it with Arrange. Taps go through the event
 * system's selected object and Block_UI, as the example's tap command does, with the printed
 * output captured.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class BoardTests
{
	/// <summary>
	/// Maps a list index to the position Scenes.Board gives that slot, with the column from the
	/// remainder and rows going down as negative y; size 3, slot 5 gives (2, -1, 0).
	/// </summary>
	static Vector3 Slot( int size, int slot )
	{
		return new Vector3( slot % size, -( slot / size ), 0 );
	}

	static dynamic Board()
	{
		// After a reload this finds the new scene's instance, since the engine's object list is
		// cleared on each load.
		return Engine.objects.SelectMany( o => o.GetComponents<MonoBehaviour>() ).First( s => s.GetType().Name.StartsWith( "ShuffleMode" ) );
	}

	static dynamic Load( int size )
	{
		Play.Load( "Shuffle" + size + "x" + size );
		return Board();
	}

	/// <summary>A board in solved order but for "Block 0" and the tile in blankSlot, which trade places.</summary>
	static dynamic Arrange( int size, int blankSlot )
	{
		dynamic board = Load( size );
		// A copy of the solved order; swapping blankSlot with the last entry moves Block 0 there,
		// so for size 3 and blankSlot 7 Block 0 sits at slot 7 and Block 8 at slot 8.
		List<GameObject> order = new List<GameObject>( ( List<GameObject> )board.initialBlockList );
		( order[ blankSlot ], order[ order.Count - 1 ] ) = ( order[ order.Count - 1 ], order[ blankSlot ] );
		// The board's own list is cleared and refilled in place, so the script sees the new order,
		// and each tile is moved to its slot to match.
		List<GameObject> blockList = board.blockList;
		blockList.Clear();
		for( int i = 0; i < order.Count; i++ )
		{
			blockList.Add( order[ i ] );
			order[ i ].transform.position = Slot( size, i );
		}
		return board;
	}

	static string Tap( dynamic board, int slot )
	{
		GameObject tile = ( ( List<GameObject> )board.blockList )[ slot ];
		// Block_UI reads the tapped tile from the event system, so it must be set before the call.
		EventSystem.current.currentSelectedGameObject = tile;
		return Play.Output( () => board.Block_UI() );
	}

	static string[] Names( dynamic board )
	{
		return ( ( List<GameObject> )board.blockList ).Select( o => o.name ).ToArray();
	}

	[Theory]
	[InlineData( 3 )]
	[InlineData( 4 )]
	[InlineData( 5 )]
	public void StartPutsEveryTileOnItsOwnSlotInASolvableOrder( int size )
	{
		// Each load runs Start again, so twenty orders are checked per size.
		for( int load = 0; load < 20; load++ )
		{
			List<GameObject> blockList = Load( size ).blockList;

			// A distinct count equal to size squared means no tile is listed twice.
			Assert.Equal( size * size, blockList.Distinct().Count() );
			for( int i = 0; i < blockList.Count; i++ )
			{
				Assert.Equal( Slot( size, i ), blockList[ i ].transform.position );
			}
			// Solved with "Block 0" last: a vertical slide shifts a tile past size - 1 others.
			int[] numbers = blockList.Select( o => int.Parse( o.name.Substring( 6 ) ) ).ToArray();
			// Inversions skip Block 0. For odd sizes size - 1 is even, so only inversions decide;
			// for size 4 the sum is inversions + 3 * (blankRow + 3), which is 18 when solved, and
			// with the blank in row 2 the inversions must be odd.
			int inversions = Enumerable.Range( 0, numbers.Length ).Sum( i => numbers.Skip( i + 1 ).Count( n => n != 0 && n < numbers[ i ] ) );
			int blankRow = System.Array.IndexOf( numbers, 0 ) / size;
			Assert.Equal( 0, ( inversions + ( size - 1 ) * ( blankRow + size - 1 ) ) % 2 );
		}
	}

	[Theory]
	[InlineData( 3 )]
	[InlineData( 4 )]
	[InlineData( 5 )]
	public void TapAboveTheBlankMovesTheTileDown( int size )
	{
		// For size 3 the blank is slot 8 and above is slot 5; Arrange with the last slot leaves
		// the solved order.
		int blank = size * size - 1, above = blank - size;
		dynamic board = Arrange( size, blank );
		GameObject tile = board.blockList[ above ];

		Assert.Contains( "Play shuffleAudioClip", Tap( board, above ) );
		// The tile and Block 0 must trade both list entries and positions.
		Assert.Same( tile, board.blockList[ blank ] );
		Assert.Equal( "Block 0", board.blockList[ above ].name );
		Assert.Equal( Slot( size, blank ), tile.transform.position );
		Assert.Equal( Slot( size, above ), ( ( GameObject )board.blockList[ above ] ).transform.position );
	}

	[Theory]
	[InlineData( 3 )]
	[InlineData( 4 )]
	[InlineData( 5 )]
	public void TapAwayFromTheBlankOrAcrossARowEndMovesNothing( int size )
	{
		dynamic board = Arrange( size, size * size - 1 );
		string[] before = Names( board );
		// Slot 0 is never a neighbour of the last slot for sizes 3 to 5.
		Assert.DoesNotContain( "shuffleAudioClip", Tap( board, 0 ) );
		Assert.Equal( before, ( string[] )Names( board ) );

		// The blank starts row 1; the tile that ends row 0 is next to it in the list only.
		board = Arrange( size, size );
		before = Names( board );
		Assert.DoesNotContain( "shuffleAudioClip", Tap( board, size - 1 ) );
		Assert.Equal( before, ( string[] )Names( board ) );

		// The mirror case: the blank ends row 0 and the tapped tile starts row 1.
		board = Arrange( size, size - 1 );
		before = Names( board );
		Assert.DoesNotContain( "shuffleAudioClip", Tap( board, size ) );
		Assert.Equal( before, ( string[] )Names( board ) );
	}

	[Theory]
	[InlineData( 3 )]
	[InlineData( 4 )]
	[InlineData( 5 )]
	public void SolvingTapPlaysTheSolvedClipAndShowsTheWinScreen( int size )
	{
		// For size 3 Block 0 is at slot 7 and Block 8 at slot 8, so tapping slot 8 restores the
		// solved order.
		dynamic board = Arrange( size, size * size - 2 );
		GameObject win = GameObject.Find( "Game Win Screen" );

		string output = Tap( board, size * size - 1 );

		Assert.Contains( "Play shuffleAudioClip", output );
		Assert.Contains( "Play solvedAudioClip", output );
		// The win screen only shows after the next frame, not during the tap itself.
		Assert.False( win.activeSelf );
		Engine.Frame( Scenes.frameTime );
		Assert.True( win.activeSelf );
	}

	[Theory]
	[InlineData( 3, 90 )]
	[InlineData( 4, 180 )]
	[InlineData( 5, 240 )]
	public void RoundEndsInGameOverWithItsClipOnce( int size, int seconds )
	{
		Load( size );
		GameObject gameOver = GameObject.Find( "Game Over Screen" );

		// At 1/16 s per frame, seconds - 1 is a whole number of frames, 1424 for 89 s, and the
		// timer then reads 1.
		string output = Play.Output( () => Scenes.Wait( seconds - 1 ) );
		Assert.False( gameOver.activeSelf );
		Assert.Equal( "1", Play.Script<Text>().text );
		output += Play.Output( () => Scenes.Wait( 5 ) );

		Assert.True( gameOver.activeSelf );
		// Five more seconds of frames run after time is up, yet the game-over clip is printed on
		// one line only.
		Assert.Single( output.Split( '\n' ), l => l.Contains( "gameOverAudioClip" ) );
	}

	[Theory]
	[InlineData( 3, 90 )]
	[InlineData( 4, 180 )]
	[InlineData( 5, 240 )]
	public void ConfirmScreenPausesTheTimerAndLeadsWhereAsked( int size, int seconds )
	{
		dynamic board = Load( size );
		GameObject confirm = GameObject.Find( "Confirm Screen" );
		Text timer = Play.Script<Text>();
		Scenes.Wait( 10 );

		// After 10 s the timer reads seconds - 10, 80 for size 3, and it must keep that value
		// through the next 10 s while the confirm screen is up.
		board.MainMenu_UI();
		Assert.True( confirm.activeSelf );
		Scenes.Wait( 10 );
		string paused = timer.text;
		board.No_UI();
		Assert.False( confirm.activeSelf );
		Assert.Equal( ( seconds - 10 ).ToString(), paused );
		Scenes.Wait( 2 );
		Assert.NotEqual( paused, timer.text );

		board.GameplayModes_UI();
		// Time stands still at timeScale 0 until Yes_UI loads the mode screen and sets it back to
		// 1.
		Assert.Equal( 0, Time.timeScale );
		board.Yes_UI();
		Assert.Equal( "Gameplay Mode Screen", Engine.sceneName );
		Assert.Equal( 1, Time.timeScale );

		// A fresh round checks that Yes_UI follows whichever button asked, here the main menu.
		board = Load( size );
		board.MainMenu_UI();
		board.Yes_UI();
		Assert.Equal( "Main Menu Screen", Engine.sceneName );
	}

	[Theory]
	[InlineData( 3, 90 )]
	[InlineData( 4, 180 )]
	[InlineData( 5, 240 )]
	public void PlayAgainStartsANewRound( int size, int seconds )
	{
		dynamic board = Load( size );
		Scenes.Wait( 30 );

		board.PlayAgain_UI();
		// Checked after one frame: Board() must now give a different instance in the same scene,
		// with the timer back at the full seconds.
		Engine.Frame( Scenes.frameTime );

		Assert.Equal( "Shuffle" + size + "x" + size, Engine.sceneName );
		Assert.NotSame( board, Board() );
		Assert.Equal( seconds.ToString(), Play.Script<Text>().text );
	}
}
