/*
 * Holds the fight's sound clips for other scripts, reached through a static instance that each
 * Awake overwrites.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

    public static Sounds instance;

    public AudioClip background;
    public AudioClip lose;
    public AudioClip aplause;
    public AudioClip broke;
    public AudioClip block;
    public AudioClip specialme;
    public AudioClip specialai;
    public AudioClip[] punch;

    void Awake ()
    {
        instance = this;
    }
}
