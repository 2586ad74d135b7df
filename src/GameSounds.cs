/*
 * Plays the AudioSource set in clickSound each time ButtonClick is called.
 */
using UnityEngine;

public class GameSounds : MonoBehaviour
{
    public AudioSource clickSound;

    public void ButtonClick()
    {
        clickSound.Play();
    }
}
