/*
 * Animates the health and special-attack bars for the two fighters, whose CharacterMovement
 * components GameManager puts in the static Player and Ai fields. Health bars drain toward the
 * current health percent by 0.01 of fill per frame instead of jumping, while special bars are set
 * directly from each fighter's timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour {

    public static HealthManager instance;
    public static CharacterMovement Player;
    public static CharacterMovement Ai;
    public GameObject playerhlt;
    public GameObject AiHlt;

    private Image plyimage;
    private Image AiImage;

    public GameObject specialPlayer;
    public GameObject specialAi;

    private Image plSpecial;
    private Image aiSpecial;
    

    // Use this for initialization
    void Start ()
    {
        if (instance == null)
        {
            instance = this;
        }
        plyimage = playerhlt.GetComponent<Image>();
        AiImage = AiHlt.GetComponent<Image>();

        plSpecial = specialPlayer.GetComponent<Image>();
        aiSpecial = specialAi.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update ()
    {
        if(Player != null && Ai != null)
        {
            if (plyimage.fillAmount > Player.healthpercent())
            {
                // Fill only ever decreases here; for example, going from 1.0 to a health percent
                // of 0.9 takes ten frames.
                plyimage.fillAmount -= 0.01f;
            }
            
            if (AiImage.fillAmount > Ai.healthpercent())
            {
                AiImage.fillAmount -= 0.01f;
            }

            // Once the timer reaches 1 the bar is no longer updated and keeps its last value.
            if (Player.specialtimer() < 1)
            {
                plSpecial.fillAmount = Player.specialtimer();
            }

            if (Ai.specialtimer() < 1)
            {
                aiSpecial.fillAmount = Ai.specialtimer();
            }
        }
	}
}
