/*
 * Keeps one menu-music object alive across scene loads and starts the menu clip on Awake unless
 * the saved SoundOFFON value is OFF. Each frame it stops or restarts playback to match that value,
 * and destroys itself once GameScene, ArcadeScene or IntroScene is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BackGroundMusic : MonoBehaviour
{
	static BackGroundMusic instance;

	public AudioClip menu;

	void Awake()
	{
		
		DontDestroyOnLoad(gameObject);
		// The first instance is kept; any later copy destroys its own object.
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
		if (PlayerPrefs.HasKey("SoundOFFON"))
		{
			if (PlayerPrefs.GetString("SoundOFFON") == "ON")
			{
				GameUtils.playSoundBackGround(menu, GetComponent<AudioSource>());

			}
			else if (PlayerPrefs.GetString("SoundOFFON") == "OFF")
			{
				return;
			}
		}
		else
		{
			// With no saved preference, music plays as if it were ON.
			GameUtils.playSoundBackGround(menu, GetComponent<AudioSource>());
		}

	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "ArcadeScene" || SceneManager.GetActiveScene().name == "IntroScene")
		{
			Destroy(gameObject);
		}

		// Without the key, Update leaves playback unchanged.
		if (PlayerPrefs.HasKey("SoundOFFON"))
		{
			if (PlayerPrefs.GetString("SoundOFFON") == "OFF")
			{
				if (GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Stop();
				}
			}
			else if (PlayerPrefs.GetString("SoundOFFON") == "ON")
			{
				if (!GetComponent<AudioSource>().isPlaying)
				{
					GameUtils.playSoundBackGround(menu, GetComponent<AudioSource>());
				}
			}

		}

	}
}
