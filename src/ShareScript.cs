/*
 * Opens fixed external links from buttons and shares a screenshot through an Android share sheet.
 * ShareBtnPress shows CanvasShareObj and starts ShareScreenshot unless a share is already running.
 * The coroutine captures the screen and, on device builds, sends the image and a text through an
 * ACTION_SEND chooser. It then waits for the app to regain focus before it hides the canvas and
 * clears isProcessing. OnApplicationFocus supplies the isFocus flag that this wait polls.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using System;
public class ShareScript : MonoBehaviour
{
    public GameObject CanvasShareObj;
    bool isProcessing;
    bool isFocus;

    public void btnOne()
    {
        Application.OpenURL("https://youtu.be/6Xr08NP6O6w");
                	SoundProgramming.buttonAudioSource.Play();
    }

    public void btnTwo()
    {
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.telraren.easterfrog");
    }
     public void btnThree()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.telraren.maths");
    }
     public void btnFour()
    {
     Application.OpenURL("https://play.google.com/store/apps/details?id=com.telraren.game.rocketjumb");
    }
     public void btnFive()
    {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.telraren.snake.ladder");
    }


    public void ShareBtnPress()
    {
        // isProcessing stays true from the coroutine's first step until its last, so repeated
        // presses during a share are ignored.
        if (!isProcessing)
        {
            CanvasShareObj.SetActive(true);
            StartCoroutine(ShareScreenshot());
        }
    }

    IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // Waits until the current frame has rendered, so the canvas that was just activated has
        // been drawn.
        yield return new WaitForEndOfFrame();

	// A supersize of 2 doubles the capture resolution. The file is written asynchronously, hence
	// the real-time wait below before it is shared.
	ScreenCapture.CaptureScreenshot("screenshot.png", 2);
        string destination = Path.Combine(Application.persistentDataPath, "screenshot.png");

        // Real-time waits keep these delays unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(0.3f);

        // In the editor this block is skipped, and the focus wait below ends as soon as the app
        // has focus.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "👫SHUFFILE NUMBER GAME ..🚀💥https://play.google.com/store/apps/details?id=com.telraren.shuffile.number   Download  ചെയ്യൂ  🌟Share  ചെയ്യൂ😀");
            intentObject.Call<AndroidJavaObject>("setType", "image/png");


            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share your new score");

            currentActivity.Call("startActivity", chooser);

            // Gives the chooser time to take focus away, so the WaitUntil below does not pass at
            // once on the still-true isFocus.
            yield return new WaitForSecondsRealtime(1);

        }

        yield return new WaitUntil(() => isFocus);

        CanvasShareObj.SetActive(false);
        isProcessing = false;
    }

    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }
}
