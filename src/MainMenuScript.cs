/*
 * Main-menu button handlers. Each plays the shared click sound, then shows or hides the help
 * panel, loads the mode-selection scene, or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour
{
	public GameObject helpScreen;

	public void Help_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		helpScreen.SetActive( true );
	}

	public void Back_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		helpScreen.SetActive( false );
	}

	public void Start_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		SceneManager.LoadScene( "Gameplay Mode Screen" );
	}

	public void Quit_UI()
	{
		SoundProgramming.buttonAudioSource.Play();
		Application.Quit();
	}

	void Start()
	{
		
	}


	
	void Update()
	{
		
	}
}
