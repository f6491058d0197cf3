/*
 * Drives the arcade campaign screen from nine per-fight times kept in PlayerPrefs under the keys
 * FightOne to FightNine. Awake scans those keys in order: it locks the buttons of fights already
 * won, shows the arrow of the next fight, stores that fight's key in fightnumber and displays the
 * summed time. Start then sets the nine button images from the saved fighter index and calls
 * CheckCampaignProgress, which relies on the fightnumber Awake set to pick between the finished
 * state and the in-progress state. The finished state covers best score, achievements, win music
 * and the restart button. Button handlers reset the saved times, return to the menu, or store the
 * next opponent's index and load the fight scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;


public class ArcadeManager : MonoBehaviour {


	/// <summary>
	/// Nine fight buttons, index 0 for the first fight through 8 for the last; BtnImageSetUp sets
	/// their images and the progress scan clears interactable on the ones already won.
	/// </summary>
	public Button[] buttons;

	/// <summary>
	/// Indexed both by the saved fighter choice and by the fixed tables in BtnImageSetUp; the
	/// sprites' names matter, because improvedPlayArcadeButton and the achievement call read
	/// sprite.name.
	/// </summary>
	public Sprite[] sprites; 

	/// <summary>
	/// Music played by CheckCampaignProgress while fights remain; win below is played once every
	/// fight has a time.
	/// </summary>
	public AudioClip normal;
	public AudioClip win;

	/// <summary>
	/// Shows the sum returned by the progress scan in Awake.
	/// </summary>
	public Text totaltime;

	/// <summary>
	/// Confirmation panel opened by ResetBtn and closed by ResetNo; ResetYES is its confirming
	/// action.
	/// </summary>
	public GameObject resetPanel;

	/// <summary>
	/// Shown when the campaign is finished unless campaigncomplete is saved as 1.
	/// </summary>
	public GameObject completeCampaignPanel;

	/// <summary>
	/// One arrow per fight, same indexing as buttons; the scan activates only the arrow of the
	/// first fight not yet won.
	/// </summary>
	public GameObject[] arrows;
	private int arrow;

	public GameObject FighterChosen;

	/// <summary>
	/// Holds the PlayerPrefs key of the first fight not yet won, or "Complete"; written in Awake
	/// and read by CheckCampaignProgress and improvedPlayArcadeButton.
	/// </summary>
	private string fightnumber; 

	/// <summary>
	/// Sprite name of the opponent for the next fight, read from the scene in
	/// improvedPlayArcadeButton.
	/// </summary>
	private string fightoponent; 

	public GameObject playbtn;
	public GameObject restartbtn;

	/// <summary>
	/// Hidden in Awake and shown when a fight is started, until the next scene loads.
	/// </summary>
	public GameObject loadingText;

	private static Dictionary<string,int> rs;


	/// <summary>
	/// Awake runs before Start, so fightnumber is already set when Start calls
	/// CheckCampaignProgress.
	/// </summary>
	void Awake(){     //turn off buttons which are interactable false, and turned on buttons which enables game progress
		loadingText.SetActive (false);
		// Concatenating with "" turns the float into text; for example, fights won in 12.5, 20 and
		// 7.5 seconds display as "40".
		totaltime.text = improvedButtonEnableOrDisable () + "";

	}



	void Start () {
		
		    // GetInt returns 0 when the key is absent, so a missing choice behaves like fighter 0;
		    // the same index selects the button table and the portrait sprite.
		    int fighter= PlayerPrefs.GetInt ("ArcadeFighterChoose");
		   BtnImageSetUp(fighter);
		   // The portrait's sprite name is later passed to the character achievement call when the
		   // campaign is complete.
		   FighterChosen.GetComponent<Image> ().sprite = sprites [fighter];
		
	
		CheckCampaignProgress ();


	}

	/// <summary>
	/// Each case fixes which sprite every fight button shows for that fighter index, and so the
	/// order of opponents, since improvedPlayArcadeButton reads the opponent back from the sprite.
	/// For example, fighter 2 gives button 0 sprite 13 and button 3 sprite 0. An index outside 0 to
	/// 15 matches no case and leaves the images as the scene set them.
	/// </summary>
	void BtnImageSetUp(int permutation){     //all 16 permutation in total , all back and same placement btn reactions set up
		switch (permutation) {
		case 0:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [11];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 1:
			buttons [0].GetComponent<Image> ().sprite = sprites [14];
			buttons [1].GetComponent<Image> ().sprite = sprites [3];
			buttons [2].GetComponent<Image> ().sprite = sprites [9];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 2:
			buttons [0].GetComponent<Image> ().sprite = sprites [13];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [0];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 3:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [11];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 4:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [3];
			buttons [2].GetComponent<Image> ().sprite = sprites [9];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [11];
			buttons [5].GetComponent<Image> ().sprite = sprites [5];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 5:
			buttons [0].GetComponent<Image> ().sprite = sprites [2];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [0];
			buttons [4].GetComponent<Image> ().sprite = sprites [10];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 6:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [3];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [9];
			buttons [4].GetComponent<Image> ().sprite = sprites [11];
			buttons [5].GetComponent<Image> ().sprite = sprites [5];
			buttons [6].GetComponent<Image> ().sprite = sprites [4];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 7:
			buttons [0].GetComponent<Image> ().sprite = sprites [14];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [11];
			buttons [5].GetComponent<Image> ().sprite = sprites [5];
			buttons [6].GetComponent<Image> ().sprite = sprites [4];
			buttons [7].GetComponent<Image> ().sprite = sprites [6];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 8:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [9];
			buttons [3].GetComponent<Image> ().sprite = sprites [11];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 9:
			buttons [0].GetComponent<Image> ().sprite = sprites [13];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 10:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [11];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 11:
			buttons [0].GetComponent<Image> ().sprite = sprites [2];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [9];
			buttons [3].GetComponent<Image> ().sprite = sprites [0];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 12:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [3];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 13:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [11];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 14:
			buttons [0].GetComponent<Image> ().sprite = sprites [2];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [8];
			buttons [3].GetComponent<Image> ().sprite = sprites [0];
			buttons [4].GetComponent<Image> ().sprite = sprites [5];
			buttons [5].GetComponent<Image> ().sprite = sprites [4];
			buttons [6].GetComponent<Image> ().sprite = sprites [6];
			buttons [7].GetComponent<Image> ().sprite = sprites [7];
			buttons [8].GetComponent<Image> ().sprite = sprites [15];
			break;
		case 15:
			buttons [0].GetComponent<Image> ().sprite = sprites [1];
			buttons [1].GetComponent<Image> ().sprite = sprites [12];
			buttons [2].GetComponent<Image> ().sprite = sprites [9];
			buttons [3].GetComponent<Image> ().sprite = sprites [10];
			buttons [4].GetComponent<Image> ().sprite = sprites [11];
			buttons [5].GetComponent<Image> ().sprite = sprites [5];
			buttons [6].GetComponent<Image> ().sprite = sprites [4];
			buttons [7].GetComponent<Image> ().sprite = sprites [6];
			buttons [8].GetComponent<Image> ().sprite = sprites [7];
			break;
		}
	}

	/// <summary>
	/// Walks the fights in order and counts a fight as won only when its key exists and holds a
	/// time above zero. Each won fight has its button disabled and its time kept. The first fight
	/// that is not won ends the walk: its arrow is shown and its key name goes into fightnumber.
	/// Later keys are not read, even if they hold times. Example: FightOne = 30, FightTwo = 0,
	/// FightThree = 25 gives button 0 disabled, arrow 1 shown, fightnumber "FightTwo", result 30.
	/// </summary>
	float improvedButtonEnableOrDisable(){
		float arcadeprogress1 = 0f;
		float arcadeprogress2 = 0f;
		float arcadeprogress3 = 0f;
		float arcadeprogress4 = 0f;
		float arcadeprogress5 = 0f;
		float arcadeprogress6 = 0f;
		float arcadeprogress7 = 0f;
		float arcadeprogress8 = 0f;
		float arcadeprogress9 = 0f;


		// A missing key and a stored zero lead to the same else branch, so ResetYES can reopen a
		// fight by writing 0 instead of deleting the key.
		if(PlayerPrefs.HasKey("FightOne")){
			if (PlayerPrefs.GetFloat ("FightOne") > 0f) {
				buttons [0].interactable = false;
				arcadeprogress1 = PlayerPrefs.GetFloat ("FightOne");
				if(PlayerPrefs.HasKey("FightTwo")){
					if (PlayerPrefs.GetFloat ("FightTwo") > 0f) {
						buttons [1].interactable = false;
						arcadeprogress2 = PlayerPrefs.GetFloat ("FightTwo");
						if(PlayerPrefs.HasKey("FightThree")){
							if (PlayerPrefs.GetFloat ("FightThree") > 0f) {
								buttons [2].interactable = false;
								arcadeprogress3 = PlayerPrefs.GetFloat ("FightThree");
								if(PlayerPrefs.HasKey("FightFour")){
									if (PlayerPrefs.GetFloat ("FightFour") > 0f) {
										buttons [3].interactable = false;
										arcadeprogress4 = PlayerPrefs.GetFloat ("FightFour");
										if(PlayerPrefs.HasKey("FightFive")){
											if (PlayerPrefs.GetFloat ("FightFive") > 0f) {
												buttons [4].interactable = false;
												arcadeprogress5 = PlayerPrefs.GetFloat ("FightFive");
												if(PlayerPrefs.HasKey("FightSix")){
													if (PlayerPrefs.GetFloat ("FightSix") > 0f) {
														buttons [5].interactable = false;
														arcadeprogress6 = PlayerPrefs.GetFloat ("FightSix");
														if(PlayerPrefs.HasKey("FightSeven")){
															if (PlayerPrefs.GetFloat ("FightSeven") > 0f) {
																buttons [6].interactable = false;
																arcadeprogress7 = PlayerPrefs.GetFloat ("FightSeven");
																if(PlayerPrefs.HasKey("FightEight")){
																	if (PlayerPrefs.GetFloat ("FightEight") > 0f) {
																		buttons [7].interactable = false;
																		arcadeprogress8 = PlayerPrefs.GetFloat ("FightEight");
																		if(PlayerPrefs.HasKey("FightNine")){
																			if (PlayerPrefs.GetFloat ("FightNine") > 0f) {
																				buttons [8].interactable = false;
																				arcadeprogress9 = PlayerPrefs.GetFloat ("FightNine");
																				// Only reached when all nine fights hold positive
																				// times; in that case no arrow is shown.
																				fightnumber = "Complete";
																			} else {
																				arrows [8].SetActive (true);
																				fightnumber = "FightNine";

																			}
																		} else {
																			arrows [8].SetActive (true);
																			fightnumber = "FightNine";
																		}
																	} else {
																		arrows [7].SetActive (true);
																		fightnumber = "FightEight";
																	}
																} else {
																	arrows [7].SetActive (true);
																	fightnumber = "FightEight";
																}
															} else {
																arrows [6].SetActive (true);
																fightnumber = "FightSeven";
															}
														} else {
															arrows [6].SetActive (true);
															fightnumber = "FightSeven";
														}
													} else {
														arrows [5].SetActive (true);
														fightnumber = "FightSix";
													}
												} else {
													arrows [5].SetActive (true);
													fightnumber = "FightSix";
												}
											} else {
												arrows [4].SetActive (true);
												fightnumber = "FightFive";
											}
										} else {
											arrows [4].SetActive (true);
											fightnumber = "FightFive";
										}
									} else {
										arrows [3].SetActive (true);
										fightnumber = "FightFour";
									}
								} else {
									arrows [3].SetActive (true);
									fightnumber = "FightFour";
								}
							} else {
								arrows [2].SetActive (true);
								fightnumber = "FightThree";

							}
						} else {
							arrows [2].SetActive (true);
							fightnumber = "FightThree";
						}
					} else {
						arrows [1].SetActive (true);
						fightnumber = "FightTwo";
					}
				} else {
					arrows [1].SetActive (true);
					fightnumber = "FightTwo";
				}
			} else {
				arrows [0].SetActive (true);
				fightnumber = "FightOne";
			}
		
		} else {
			arrows [0].SetActive (true);
			fightnumber = "FightOne";

		
		}
		// Locals for fights the walk never reached are still 0, so only the unbroken run of won
		// fights from the first one is summed.
		return arcadeprogress1 + arcadeprogress2 + arcadeprogress3 + arcadeprogress4 + arcadeprogress5 + arcadeprogress6 + arcadeprogress7 + arcadeprogress8 + arcadeprogress9;
	}//ImprovedButtonEnableOrDisable method ends; every victories adding in new independent variable and total sum of the variables could be returned back as an result

	/// <summary>
	/// Writes 0 over every saved fight time that exists, which the scan treats as not won, so every
	/// fight opens again. It then sets the mode flags and sends the player back to character
	/// selection. Setting campaigncomplete to 0 lets the completion panel appear again after the
	/// next full run.
	/// </summary>
	public void ResetYES(){
		if(PlayerPrefs.HasKey("FightOne")){
			PlayerPrefs.SetFloat ("FightOne", 0f);
		}
		if(PlayerPrefs.HasKey("FightTwo")){
			PlayerPrefs.SetFloat ("FightTwo", 0f);
		}
		if(PlayerPrefs.HasKey("FightThree")){
			PlayerPrefs.SetFloat ("FightThree", 0f);
		}
		if(PlayerPrefs.HasKey("FightFour")){
			PlayerPrefs.SetFloat ("FightFour", 0f);
		}
		if(PlayerPrefs.HasKey("FightFive")){
			PlayerPrefs.SetFloat ("FightFive", 0f);
		}
		if(PlayerPrefs.HasKey("FightSix")){
			PlayerPrefs.SetFloat ("FightSix", 0f);
		}
		if(PlayerPrefs.HasKey("FightSeven")){
			PlayerPrefs.SetFloat ("FightSeven", 0f);
		}
		if(PlayerPrefs.HasKey("FightEight")){
			PlayerPrefs.SetFloat ("FightEight", 0f);
		}
		if(PlayerPrefs.HasKey("FightNine")){
			PlayerPrefs.SetFloat ("FightNine", 0f);
		}
	


		// These keys are not read here apart from campaigncomplete and FirstCampaignScreen, both
		// used by CheckCampaignProgress.
		PlayerPrefs.SetInt ("ArcadeChosen", 0);
		PlayerPrefs.SetInt ("campaigncomplete", 0);
		PlayerPrefs.SetString ("ArcadeOrNormal", "Arcade");
		PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
		SceneManager.LoadScene("ChooseACharacter");



	}
	/// <summary>
	/// Closes the confirmation panel without touching any saved value.
	/// </summary>
	public void ResetNo(){
		resetPanel.SetActive(false);
	}
	/// <summary>
	/// Unlike the progress scan, adds every existing fight key whatever its order or value. When
	/// all nine fights are won, which is the only case where CheckCampaignProgress calls this, both
	/// give the same sum.
	/// </summary>
	public float TotalTime(){      // calculating total time
		float arcadeprogress1 = 0f;
		float arcadeprogress2 = 0f;
		float arcadeprogress3 = 0f;
		float arcadeprogress4 = 0f;
		float arcadeprogress5 = 0f;
		float arcadeprogress6 = 0f;
		float arcadeprogress7 = 0f;
		float arcadeprogress8 = 0f;
		float arcadeprogress9 = 0f;

		if(PlayerPrefs.HasKey("FightOne")){
			arcadeprogress1 = PlayerPrefs.GetFloat ("FightOne");
		}
		if(PlayerPrefs.HasKey("FightTwo")){
			arcadeprogress2 = PlayerPrefs.GetFloat ("FightTwo");
		}
		if(PlayerPrefs.HasKey("FightThree")){
			arcadeprogress3 = PlayerPrefs.GetFloat ("FightThree");
		}
		if(PlayerPrefs.HasKey("FightFour")){
			arcadeprogress4 = PlayerPrefs.GetFloat ("FightFour");
		}
		if(PlayerPrefs.HasKey("FightFive")){
			arcadeprogress5 = PlayerPrefs.GetFloat ("FightFive");
		}
		if(PlayerPrefs.HasKey("FightSix")){
			arcadeprogress6 = PlayerPrefs.GetFloat ("FightSix");
		}
		if(PlayerPrefs.HasKey("FightSeven")){
			arcadeprogress7 = PlayerPrefs.GetFloat ("FightSeven");
		}
		if(PlayerPrefs.HasKey("FightEight")){
			arcadeprogress8 = PlayerPrefs.GetFloat ("FightEight");
		}
		if(PlayerPrefs.HasKey("FightNine")){
			arcadeprogress9 = PlayerPrefs.GetFloat ("FightNine");
		}

		return arcadeprogress1 + arcadeprogress2 + arcadeprogress3 + arcadeprogress4 + arcadeprogress5 + arcadeprogress6 + arcadeprogress7 + arcadeprogress8 + arcadeprogress9;
	}



	/// <summary>
	/// Only opens the confirmation panel; nothing is reset until ResetYES runs.
	/// </summary>
	public void ResetBtn(){
		if(!resetPanel.activeSelf){
			resetPanel.SetActive(true);
		}

	}
	/// <summary>
	/// Leaves for the menu scene without changing any saved value.
	/// </summary>
	public void MenuBtn(){
		SceneManager.LoadScene("FirstScene");
	}

	/// <summary>
	/// Saving campaigncomplete as 1 keeps completeCampaignPanel hidden on later visits, until
	/// ResetYES sets it back to 0.
	/// </summary>
	public void PanelMenuBtn(){    //youwon Panel's Back to menu Button method
		PlayerPrefs.SetInt ("campaigncomplete", 1);
		SceneManager.LoadScene("FirstScene");
	}


	/// <summary>
	/// Must run after the progress scan, because it branches on the fightnumber that the scan set.
	/// </summary>
	private void CheckCampaignProgress()
	{
		if(fightnumber == "Complete")
		{
			PlayServices.unlockCampaignAchivement();
			PlayServices.unlockCharacterAchivement (FighterChosen.GetComponent<Image>().sprite.name);
			// A lower total time is better: bestscore is written when none exists yet or when the
			// new total is strictly lower.
			if(PlayerPrefs.HasKey ("bestscore")){
				if(TotalTime() < PlayerPrefs.GetFloat ("bestscore")){
					PlayerPrefs.SetFloat ("bestscore", TotalTime ());
					// Submits whole milliseconds, cut rather than rounded; for example, 95.4321
					// seconds becomes 95432.
					PlayServices.putscore ("LEADERBOARD_ID_PLACEHOLDER", (int)(TotalTime()*1000));
				}
			}
			else{
				PlayerPrefs.SetFloat ("bestscore", TotalTime ());
				PlayServices.putscore ("LEADERBOARD_ID_PLACEHOLDER", (int)(TotalTime()*1000));

			}
			// An absent key is treated like 0 and shows the panel; any value other than 0 or 1
			// leaves the panel as the scene set it.
			if(PlayerPrefs.HasKey ("campaigncomplete")){
				if(PlayerPrefs.GetInt ("campaigncomplete") == 1){
					completeCampaignPanel.SetActive (false);
				}
				else if(PlayerPrefs.GetInt ("campaigncomplete") == 0){
					completeCampaignPanel.SetActive (true);
				}
			}
			else{
				completeCampaignPanel.SetActive (true);
			}
			// Win music plays when SoundOFFON is "ON" or absent; any other stored string keeps it
			// silent.
			if(PlayerPrefs.HasKey ("SoundOFFON")){
				if(PlayerPrefs.GetString ("SoundOFFON") == "ON"){
				GameUtils.playSoundBackGround(win,GetComponent<AudioSource>());
				}
			}
			else{
				GameUtils.playSoundBackGround(win,GetComponent<AudioSource>());
			}
			// A finished campaign offers restart instead of play.
			playbtn.SetActive (false);
			restartbtn.SetActive (true);
		}
		else
		{
			playbtn.SetActive (true);
			restartbtn.SetActive (false);
			if(PlayerPrefs.HasKey ("SoundOFFON")){
				// Normal music also needs FirstCampaignScreen to read 0. GetInt returns 0 for an
				// absent key, so a first visit plays it too.
				if(PlayerPrefs.GetString ("SoundOFFON") == "ON" && PlayerPrefs.GetInt ("FirstCampaignScreen") == 0){
				GameUtils.playSoundBackGround(normal,GetComponent<AudioSource>());
				}
			}
			else if(PlayerPrefs.GetInt ("FirstCampaignScreen") == 0){
				GameUtils.playSoundBackGround(normal,GetComponent<AudioSource>());
			}
		}

	}


	/// <summary>
	/// Saves fightnumber under FightNumber for the fight scene. It then finds the scene object
	/// named like fightnumber and reads its sprite name, which selects one of sixteen opponent
	/// indices. It stores that index under ArcadeOponent and loads GameScene. A sprite name
	/// matching none of the cases loads nothing, and the loading text stays visible.
	/// </summary>
	public void improvedPlayArcadeButton(){    // character whom you have to fight with
		PlayerPrefs.SetString ("FightNumber", fightnumber);

		loadingText.SetActive (true);
		if(fightnumber != "Complete"){
			// GameObject.Find looks the object up by name and finds only active objects, so an
			// object named exactly FightOne to FightNine, with an Image, must exist and be active
			// for the next fight.
			fightoponent = GameObject.Find (fightnumber).GetComponent<Image>().sprite.name;
		}
		// The saved opponent index follows the order of these cases, 0 to 15. Each case also sets
		// FirstCampaignScreen back to 0 before the scene loads.
		switch(fightoponent){
		case "Kunhalmi":
			PlayerPrefs.SetInt ("ArcadeOponent", 0);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Hadhazy":
			PlayerPrefs.SetInt ("ArcadeOponent", 1);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Fekete":
			PlayerPrefs.SetInt ("ArcadeOponent", 2);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Rogan":
			PlayerPrefs.SetInt ("ArcadeOponent", 3);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Szel":
			PlayerPrefs.SetInt ("ArcadeOponent", 4);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Ferenc":
			PlayerPrefs.SetInt ("ArcadeOponent", 5);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Vona":
			PlayerPrefs.SetInt ("ArcadeOponent", 6);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Gergely":
			PlayerPrefs.SetInt ("ArcadeOponent", 7);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Molnar":
			PlayerPrefs.SetInt ("ArcadeOponent", 8);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Tarlos":
			PlayerPrefs.SetInt ("ArcadeOponent", 9);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Ader":
			PlayerPrefs.SetInt ("ArcadeOponent", 10);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Kover":
			PlayerPrefs.SetInt ("ArcadeOponent", 11);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Varga":
			PlayerPrefs.SetInt ("ArcadeOponent", 12);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Juhasz":
			PlayerPrefs.SetInt ("ArcadeOponent", 13);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Nemeth":
			PlayerPrefs.SetInt ("ArcadeOponent", 14);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;
		case "Orban":
			PlayerPrefs.SetInt ("ArcadeOponent", 15);
			PlayerPrefs.SetInt ("FirstCampaignScreen", 0);
			SceneManager.LoadScene("GameScene");
			break;


		}



	}







}
