/*
 * Runs one 3x3 sliding-tile round. Start shuffles the tile objects into blockList and lays them
 * onto the slot positions. Block_UI slides a clicked tile into the adjacent empty tile named
 * "Block 0" and checks for a win. Update counts down from totalTime and raises the win or
 * game-over screen once. The order of blockList is kept in step with the on-screen slots, and
 * initialBlockList holds the solved order it is compared with by name. The navigation, confirm and
 * cancel buttons share buttonStatus and pause play through Time.timeScale.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShuffleMode3x3 : MonoBehaviour
{
	public GameObject gameOverScreen;
	public GameObject confirmScreen;
	public GameObject gameWinScreen;

	/// <summary>
	/// isGameWin is set by Block_UI and isGameOver by Update's timer; the top of Update acts on
	/// both.
	/// </summary>
	bool isGameOver, isGameWin;
	/// <summary>
	/// Latches once a result screen is shown, so later frames return early and neither the screen
	/// nor the game-over sound is triggered again.
	/// </summary>
	bool isGameFinished = false;

	public Text timerText;

	/// <summary>
	/// Slot positions captured in Start from GetRandomObjectList's inspector order; slot i keeps
	/// the i-th position for the whole round.
	/// </summary>
	List< Vector3 > blockInitialPosList = new List< Vector3 >();
	/// <summary>
	/// The solved order. The win check compares names slot by slot against this list, so it must
	/// match the slots in count and order.
	/// </summary>
	public List< GameObject > initialBlockList = new List< GameObject >();
	/// <summary>
	/// Current tile in each slot, at index row * 3 + column, so index 5 is row 1, column 2. Start
	/// fills it, and every swap in Block_UI updates it together with the positions.
	/// </summary>
	public List< GameObject > blockList = new List< GameObject >();
	/// <summary>
	/// Tiles to shuffle, in slot order as set in the inspector; Start empties this list while
	/// drawing from it.
	/// </summary>
	public List< Transform > GetRandomObjectList = new List< Transform >(); 
	/// <summary>
	/// Recomputed every frame from totalTime, so this starting value is overwritten by the first
	/// Update.
	/// </summary>
	int currentTime = 90;
	int totalTime = 90;
	/// <summary>
	/// Records which navigation button opened the confirm screen, so Yes_UI knows where to go.
	/// </summary>
	string buttonStatus;

	public void GameplayModes_UI_GameFinished()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Gameplay Mode Screen" );
	}

	public void MainMenu_UI_GameFinished()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Main Menu Screen" );
	}

	/// <summary>
	/// Reloads this scene, which recreates every field and reshuffles the tiles. LoadScene
	/// completes later, so the line after it still runs first.
	/// </summary>
	public void PlayAgain_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Shuffle3x3" );
		gameOverScreen.SetActive( false);

	}

	public void GameplayModes_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		buttonStatus = "gameplay_modes";
		confirmScreen.SetActive( true );
		// Pauses scaled time while confirming. The countdown reads Time.timeSinceLevelLoad, which
		// does not advance while timeScale is 0, so the timer stalls too.
		Time.timeScale = 0f;
	}

	public void MainMenu_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		buttonStatus = "main_menu";
		confirmScreen.SetActive( true );
		Time.timeScale = 0f;
	}

	public void Yes_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		// timeScale is global and survives scene loads, so it is restored before loading;
		// otherwise the next scene would start frozen.
		Time.timeScale = 1f;

		// Any other value, including null when neither navigation button set it, leads to the main
		// menu.
		if( buttonStatus == "gameplay_modes" )
		{
			SceneManager.LoadScene( "Gameplay Mode Screen" );
		}
		else
		{
			SceneManager.LoadScene( "Main Menu Screen" );
		}
	}

	public void No_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		confirmScreen.SetActive( false );
		// Undoes the pause set by GameplayModes_UI or MainMenu_UI.
		Time.timeScale = 1f;
	}

	void Start()
	{
		// Positions are recorded before the list is shuffled and emptied, so slot order follows
		// the inspector order.
		for( int i = 0; i < GetRandomObjectList.Count; i++ )
		{
			blockInitialPosList.Add( GetRandomObjectList[ i ].position );
		}

		int randomNumber;

		System.Random random = new System.Random();

		// Draws without replacement. Each pass picks one remaining tile and removes it, so with 9
		// tiles the draws range over 9, 8, down to 1 choice. blockList ends with each tile once.
		// The bound uses blockInitialPosList because GetRandomObjectList shrinks.
		for( int i = 0; i < blockInitialPosList.Count; i++ )
		{
			// Next's upper bound is exclusive, so the index always falls inside the shrinking
			// list.
			randomNumber = random.Next( 0, GetRandomObjectList.Count );

			blockList.Add( GetRandomObjectList[ randomNumber ].gameObject );

			GetRandomObjectList.RemoveAt( randomNumber );
		}

		// Half of the orders drawn cannot be solved by sliding; this fixes those.
		BlockOrder.MakeSolvable( blockList, initialBlockList, 3 );

		// Positions are written only after MakeSolvable, so the order it leaves in blockList is
		// the one laid out; slot i gets the position captured for slot i.
		for( int i = 0; i < blockList.Count; i++ )
		{
			blockList[ i ].transform.position = blockInitialPosList[ i ];
		}
	}


	
	void Update()
	{
		// After a result screen, the timer and both checks stop for the rest of the round.
		if( isGameFinished )
		{
			return;
		}

		// Flags set by Block_UI or by the timer on an earlier frame are handled here, ahead of the
		// timer update.
		if( isGameWin )
		{
			gameWinScreen.SetActive( true );
			isGameFinished = true;
		}

		if( isGameOver )
		{
			SoundProgramming.gameOverAudioSource.Play();
			gameOverScreen.SetActive( true );
			isGameFinished = true;
		}

		// The int cast truncates: with totalTime 90 and 12.7 s since load, the label shows 78.
		currentTime = totalTime - ( int ) Time.timeSinceLevelLoad;
		timerText.text = currentTime.ToString();

		// Only the flag is set here; the next frame's isGameOver branch shows the screen and plays
		// the sound.
		if( currentTime <= 0 )
		{
			isGameOver = true;
		}
	}

	public void Block_UI()
	{
		// The clicked tile is found through the EventSystem's selected object. IndexOf gives -1
		// for anything not in blockList, which falls to default and moves nothing.
		int index = blockList.IndexOf( EventSystem.current.currentSelectedGameObject );

		Debug.Log ( "Button Pressed: " + EventSystem.current.currentSelectedGameObject.name + " INDEX: " + index );

		// Each case tests only neighbours inside the grid: plus or minus 1 within the row, plus or
		// minus 3 for the rows below and above. Edge slots therefore never wrap, and since one
		// tile is named "Block 0", at most one branch per case matches.
		switch ( index )
		{
			// Top-left corner: neighbours are right (1) and below (3).
			case 0:

				if( blockList[ index + 1 ].name == "Block 0" )
				{
					// The slide sound plays only inside a matching branch, so clicks on tiles with
					// no empty neighbour are silent.
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					// Every branch uses this swap. The empty tile takes the clicked slot and the
					// clicked tile's old position, and the clicked tile takes the empty tile's
					// slot and position. Example: clicking slot 0 with the empty in slot 1 leaves
					// the empty in slot 0 at the left position.
					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;
				}

				break;

			// Top-middle: left 0, right 2, below 4; there is no row above.
			case 1:

				// Move from left( if empty ) otherwise right( if empty ) 

				if( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				} 
				else if( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;
				}
				
				break;

			// Top-right: left 1 and below 5. Slot 3 starts the next row, so +1 is not tested.
			case 2:

				if( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;
				}

				break;

			// Middle-left: above 0, right 4, below 6. A -1 would reach slot 2 on the row above.
			case 3:

				if( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				}
				else if	( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;
				}

				break;

			// The centre is the only slot with all four neighbours: 3, 5, 7 and 1.
			case 4:

				if( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;
				}
				else if	( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}

				break;	

			// Middle-right: left 4, below 8, above 2. Slot 6 is on the next row, so +1 is not
			// tested.
			case 5:

				if( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}
				else if( blockList[ index + 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 3 ] = block;
					blockList[ index + 3 ].transform.position = emptyPos;

				}
				else if	( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}

				break;
			
			// Bottom-left: right 7 and above 3. A +3 would run past the end of the list.
			case 6:

				if( blockList[ index + 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				}
				else if	( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}

				break;

			// Bottom-middle: above 4, right 8, left 6.
			case 7:

				if( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}
				else if	( blockList[ index + 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index + 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index + 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index + 1 ] = block;
					blockList[ index + 1 ].transform.position = emptyPos;
				}
				else if	( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}

				break;

			// Bottom-right corner: left 7 and above 5.
			case 8:

				if( blockList[ index - 1 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 1 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 1 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 1 ] = block;
					blockList[ index - 1 ].transform.position = emptyPos;
				}
				else if	( blockList[ index - 3 ].name == "Block 0" )
				{
					SoundProgramming.shuffleAudioSource.Play();

					GameObject block = blockList[ index ];
					Vector3 emptyPos = blockList[ index - 3 ].transform.position;
					Vector3 blockPos = block.transform.position;

					blockList[ index ] = blockList[ index - 3 ];
					blockList[ index ].transform.position = blockPos; 
					blockList[ index - 3 ] = block;
					blockList[ index - 3 ].transform.position = emptyPos;
				}
				
				break;

			// Reached for -1. Nothing moves, but the win check below still runs.
			default:
				break;
		}

		// Runs after every click, whether or not a tile moved.
		int counter = 0;

		//Check Victory Condition
		for( int i = 0; i < blockList.Count; i++ )
		{
			// Matching is by name, so initialBlockList's names must line up with the slots, the
			// empty tile's included.
			if( blockList[ i ].name == initialBlockList[ i ].name )
			{
				counter++;
			}
		}

		Debug.Log ( "Blocks Properly Placed: " + counter );
		// With 9 slots, the counter reaches 9 only when every slot matches the solved order.
		if( counter >= 9 ) 
		{
			SoundProgramming.solvedAudioSource.Play();

			// Only sets the flag; Update shows the win screen on its next run.
			isGameWin = true;
			Debug.Log( "CONGRATS ! YOU SOLVED THE PUZZLE" );
		}
	}
}
