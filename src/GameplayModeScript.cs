/*
 * Button handlers for the mode-selection screen. Each one plays the shared SoundProgramming button
 * click and then loads a scene by name: one of the three puzzle sizes or the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameplayModeScript : MonoBehaviour
{
	public void Back_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Main Menu Screen" );
	}

	public void Shuffle3x3_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Shuffle3x3" );
	}

	public void Shuffle4x4_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Shuffle4x4" );
	}

	public void Shuffle5x5_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Shuffle5x5" );
	}

	void Start()
	{

	}
}
