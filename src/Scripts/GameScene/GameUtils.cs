/*
 * Static helpers that restart an AudioSource with a new clip from the beginning, either once or
 * looping.
 */
using UnityEngine;

public class GameUtils  {

    public static void playSound(AudioClip clip, AudioSource audio)
    {
        // Stopping first makes any clip already playing give way to the new one.
        audio.Stop();
        audio.clip = clip;
        audio.loop = false;
        audio.time = 0.0f;
        audio.Play();
    }

    public static void playSoundBackGround(AudioClip clip, AudioSource audio)
    {
        audio.Stop();
        audio.clip = clip;
        audio.loop = true;
        audio.time = 0.0f;
        audio.Play();
    }

    public static void stopsound(AudioSource audio)
    {
        audio.Stop();
    }

}
