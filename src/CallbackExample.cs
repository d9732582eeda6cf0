/*
 * Plays this object's AudioSource at a volume parsed from a string, or tints its material yellow.
 */
using UnityEngine;

public class CallbackExample : MonoBehaviour
{
    private void PlaySound(string volume)
    {
        Debug.Log("called back");
        GetComponent<AudioSource>().volume = float.Parse(volume);
        GetComponent<AudioSource>().Play();
    }

    private void ChangeToYellow()
    {
        GetComponent<Renderer>().material.color = Color.yellow;
    }

}
