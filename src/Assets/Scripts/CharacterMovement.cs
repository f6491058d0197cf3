using UnityEngine;

/// <summary>
/// Drives one fighter. The player's fighter follows the joystick, the AI's follows random rolls
/// made when its timers run out, and both take hits through trigger colliders. AiOrPlayer must be
/// exactly "Player" or "Ai". Any other value leaves only the timers and the end-of-game stop
/// running.
/// </summary>
public class CharacterMovement : MonoBehaviour
{

    private Rigidbody2D rb;//join rigid body
	public Animator anim;//joins animator

    private float movementX;//cheks which direction character is going
	private bool fistcolliderOn;
	private bool legcolliderOn;

    public float speed;//movement speed of character

    private bool Jump;
    public float JumpForce;
    private bool OnGround;//checks if character is on ground
    private bool faceright;
    public bool attackwep;
    public GameObject hand;
    public GameObject weapon;
    public string AiOrPlayer;//coose which character should be(Player or Ai)
    public GameObject[] hiteffect;
    public bool attackfist;
    public GameObject fist;
    private BoxCollider2D fistcollider;
    public GameObject leg;
    private BoxCollider2D legcollider;
    public bool legattack;
    public string wepname;
    public GameObject positionCheck;
	public GameObject enemy;
    private CharacterMovement enemyCM;
    private AudioSource audioPl;
	public float health;
    private string volumeoffon;
    float specialattack;
    public float startspecialattack;
    public bool specialready;
    public bool block;
    public GameObject blockEffect;
    public GameObject ozawaHitEffect;
    public GameObject yurikoHitEffect;
    public GameObject kanEffect;
    public GameObject hatoyamaEffect;
    int aitrigger;
    private bool wepattack;
    float fiststarttime;
    float legstarttime;
    string normalOrArcade;
    public string fightNumber;
    public GameObject AbeWep;
    public GameObject SeijiWep;
    public GameObject putinWep;
    public GameObject BaburinWep;
    public GameObject KoverWep;

    public Sprite[] weaponPicsOzawa;
    public Sprite[] weaponPicsKyoko;
    public Sprite[] weaponPicsTanaka;

    // Use this for initialization
    void Start()
    {
        // specialattack is the cooldown length and startspecialattack the time since the last
        // special. Starting both at 10 makes the special ready at once, with specialtimer() at 1.
        specialattack = 10;
        startspecialattack = 10;//timer for using special attack second time
        specialready = true;
        block = false;
        aitrigger = 0;
        wepattack = false;
        fistcolliderOn = false;
        fightNumber = string.Empty;
        // Sound counts as on unless SoundOFFON holds something other than "ON".
        if (PlayerPrefs.HasKey("SoundOFFON"))
        {
            volumeoffon = PlayerPrefs.GetString("SoundOFFON");
        }else
        {
            volumeoffon = "ON";
        }

		health = 100;//amount of health
        // These names are the ones Unity gives instantiated prefabs, with the "(Clone)" suffix. A
        // fighter placed in the scene under its bare name doesn't match.
        if (gameObject.name == "Baburin(Clone)")//automatic deactivate baburin wepon
        {
            BaburinWep.SetActive(false);
        }
        if (gameObject.name == "Putin(Clone)")//automatic deactivate putin wepon
        {
            putinWep.SetActive(false);
        }
        if (gameObject.name == "Kover(Clone)")//automatic deactivate kover wepon
        {
            KoverWep.SetActive(false);
        }
        rb = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator> ();
        // Facing follows the scale: exactly (1,1,1) means facing left, and any other scale means
        // facing right.
        if (transform.localScale == new Vector3(1, 1, 1))
        {
            faceright = false;
        }else
        {
            faceright = true;
        }
        movementX = 0;
        Jump = false;
        attackwep = false;
        attackfist = false;
        legattack = false;
        // fist and leg must each carry a BoxCollider2D. Both colliders start off and are switched
        // on only through the animation events below.
        fistcollider = fist.GetComponent<BoxCollider2D>();
        legcollider = leg.GetComponent<BoxCollider2D>();
        audioPl = GetComponent<AudioSource>();
        fistcollider.enabled = false;
        legcollider.enabled = false;

        // Any value other than "Arcade", an absent key included, plays as normal mode with no
        // fight number.
        normalOrArcade = PlayerPrefs.GetString("ArcadeOrNormal");

        if (normalOrArcade == "Arcade")
        {
            fightNumber = PlayerPrefs.GetString("FightNumber");
        }
        

        if (gameObject.name == "Baburin(Clone)" && transform.localScale == new Vector3(1, 1, 1))
        {
            BaburinWep.transform.localScale = new Vector3(1,1,1);
        }

    }

    // Update is called once per frame
    void Update()
    {
        //player moving can be only if player is player, game didnt end, game is not pausen and fight is started
        if(AiOrPlayer == "Player" && GameManager.gameEnd == false && GameManager.pause == false && CharacterSounds.gamestarts == true)
        {

            // During the knockback after a weapon hit the joystick's horizontal is not read, so
            // movementX keeps its last value.
            if (!wepattack)
            {
                movementX = JoyStick.instance.Horizontal();//joystick left and right
            }
            // Jump is read only on the ground and while not blocking. Once airborne it keeps its
            // value until landing clears it.
            if (OnGround == true && block == false)
            {
                Jump = JoyStick.instance.Vertical();//up joystick
            }
            updateanims();

            //timer for attack fist or leg for calm down
            if (StartFistOrLeg < AttackFistOrLegTime)
            {

                // Counts up to AttackFistOrLegTime and stops there.
                StartFistOrLeg += Time.deltaTime;
            }


            //if player blocking player cant move
            if (block)
            {
                rb.velocity = Vector3.zero;
            }
            

            if (enemyCM == null)
            {
                // enemy must be set by the time the fight starts. Its CharacterMovement is looked
                // up once and then kept.
                enemyCM = enemy.GetComponent<CharacterMovement>();
            }
        }
        //AI character start functions
        else if(AiOrPlayer == "Ai" && GameManager.gameEnd == false && GameManager.pause == false && CharacterSounds.gamestarts == true)
        {
            //to avoid player float in air and moving animation
            if (OnGround == false)
                {
                    // While airborne Walk is held at 0, so the walk animation doesn't play in
                    // mid-air.
                    anim.SetFloat("Walk", 0);
                }
                else
                {
                    anim.SetFloat("Walk", Mathf.Abs(rb.velocity.x));
                }

                AiMovement();//AI movements
                anim.SetBool("Block", block);

                if (enemyCM == null)
                {
                    enemyCM = enemy.GetComponent<CharacterMovement>();
                }
            
         }

        // game ended we set caracter to not move and animation move to 0
        if (GameManager.gameEnd == true || GameManager.pause == true)
        {
            // This runs for both fighters after the branches above, so an end or a pause overrides
            // any velocity they set this frame.
            movementX = 0;
            anim.SetFloat("Walk", Mathf.Abs(movementX));
            rb.velocity = Vector3.zero;
        }

        //timer for using special attacks
        if(specialready == false && GameManager.pause == false)
        {
            // The cooldown counts only while not paused. The special is ready again 10 s after
            // startspecialattack was set to 0.
            startspecialattack += Time.deltaTime;
            if(startspecialattack >= specialattack)
            {
                specialready = true;
            }
        }

        //activate fist collider when setted
        if (fistcolliderOn == true)
        {
            // Once the animation event sets fistcolliderOn, the collider stays enabled for
            // fisttotaltime (0.1 s) of frame time. Then it switches itself off and its timer
            // restarts from 0.
            fiststarttime += Time.deltaTime;
            fistcollider.enabled = true;
            if(fiststarttime >= fisttotaltime)
            {
                fistcollider.enabled = false;
                fistcolliderOn = false;
                fiststarttime = 0;
            }
        }

        //activate leg collider when setted
        if (legcolliderOn == true)
        {
            legstarttime += Time.deltaTime;
            legcollider.enabled = true;
            if(legstarttime >= legtotaltime)
            {
                legcollider.enabled = false;
                legcolliderOn = false;
                legstarttime = 0;
            }
        }
    }

    private void FixedUpdate()
    {
        //for player movements
        if (AiOrPlayer == "Player")
        {
            // These run in the physics step because they set rb.velocity or animator triggers. The
            // AI's movement is set in Update instead.
            MovementFunction();
            JumpFunction();
            attackfistfunction();
            attacklegfunction();
        }
        else if(AiOrPlayer == "Ai")
        {
            attackfistfunction();
            attacklegfunction();
        }

    }

    

    //sets animation
    void updateanims()
    {
        if (OnGround == false)
        {
            anim.SetFloat("Walk", 0);
        }
        else
        {
            anim.SetFloat("Walk", Mathf.Abs(movementX));
        }
        anim.SetBool("Jumping", Jump);
        anim.SetBool("Jump", Jump);
        anim.SetBool("Block", block);
    }


    private void OnCollisionEnter2D(Collision2D col)
    {

        //tag ground is ground, when player is on ground player can use joystick move function
        if (col.gameObject.tag == "ground")
        {
            // Only a collider tagged "ground" ends the jump. The player's joystick is reset on
            // landing unless a weapon knockback is running.
            Jump = false;
            OnGround = true;
            if(AiOrPlayer == "Player" && wepattack == false)
            {
                JoyStick.instance.OnGroundReset();
            }

            

        }

    }

    private void OnCollisionExit2D(Collision2D col)
    {

    }

    //if caracter have been attacked by wepon
    private void OnTriggerEnter2D(Collider2D col)
    {
        //once the fight has ended no hit counts
        if (GameManager.gameEnd)
        {
            return;
        }
        //if hitted by weapon and weapon isnt same character weapon
        if (col.gameObject.tag == "Weapon")
        {
            //if character is ai
            if(AiOrPlayer == "Ai")
            {
                //if wepon is not from same character
                if (col.gameObject.name != wepname)
                {
                    //if ai cant block or not blocking hes able to hit
                    if (block == false)
                    {
                        anim.SetTrigger("Hit");
                        // The three weapons toggled by animation events are never spawned by
                        // AttackWepFunction, so they are kept on contact. Any other weapon object
                        // is removed.
                        if (col.gameObject.name != "BaburinWep" && col.gameObject.name != "PutinWep" && col.gameObject.name != "KoverWep")
                        {
                            // Destroy takes effect at the end of the frame, so the name checks
                            // below still read this object.
                            Destroy(col.gameObject);
                        }
                        
                        if(col.gameObject.name == "AbeWep")
                        {
                            GameObject hiteffectspawn = Instantiate(hiteffect[0], col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 1f);
                        }
                        //checkes which atack effect to use
                        else if(col.gameObject.name == "MaltsevWep(Clone)")
                        {
                            GameObject hiteffectspawn = Instantiate(kanEffect, col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 0.7f);
                        }
                        else
                        {
                            GameObject hiteffectspawn = Instantiate(hiteffect[0], col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 1f);
                        }
                        //play sounds
                        if (volumeoffon == "ON")
                        {
                            PlayAudio(Sounds.instance.broke);
                        }
                        //minus from health
                        health = health - 8;

                        //if health left is more than 0, we do push back
                        if(health > 0)
                        {
                            // isKinematic is cleared first because AddForce has no effect on a
                            // kinematic body.
                            rb.isKinematic = false;
                            wepattack = true;
                            rb.velocity = Vector3.zero;
                            // A weapon hit costs 8 of the 100 health, so the 13th unblocked hit
                            // ends the fight (100 - 12*8 = 4, then 4 - 8 = -4). The AI is pushed
                            // toward +x, away from the player, whom the distance checks expect on
                            // its left.
                            rb.AddForce(new Vector2(5, 0), ForceMode2D.Impulse);
                            // wepattack holds off movement input for 0.7 s. resetWepAttack then
                            // clears it and stops the body.
                            Invoke("resetWepAttack", 0.7f);

                        }
                        else
                        {
                            //else we set game to end
                            rb.velocity = Vector3.zero;
                            // gameEnd is static on GameManager, so it stops both fighters, and the
                            // check at the top of this method drops every later hit.
                            GameManager.gameEnd = true;
                            anim.SetTrigger("Die");

                        }

                    }
                    else
                    {
                        if(volumeoffon == "ON")
                        {
                            PlayAudio(Sounds.instance.block);
                        }
                        // A blocked weapon costs no health, but it is still removed unless it is
                        // one of the three toggled ones.
                        if (col.gameObject.name != "BaburinWep" && col.gameObject.name != "PutinWep" && col.gameObject.name != "KoverWep")
                        {
                            Destroy(col.gameObject);
                        }
                        
                        GameObject blockeffectfighter = Instantiate(blockEffect, col.transform.position, Quaternion.identity);
                        Destroy(blockeffectfighter, 1.5f);

                    }
                }
                
            }
            //if character is Player
            else if(AiOrPlayer == "Player")
            {
                //if wepon is not from same character
                if (col.gameObject.name != wepname)
                {
                    //if player cant block or not blocking hes able to hit
                    if (block == false)
                    {
                        anim.SetTrigger("Hit");
                        if (col.gameObject.name != "BaburinWep" && col.gameObject.name != "PutinWep" && col.gameObject.name != "KoverWep")
                        {
                            Destroy(col.gameObject);
                        }

                        //checkes which atack effect to use
                        if (col.gameObject.name == "AbeWep")
                        {
                            GameObject hiteffectspawn = Instantiate(hiteffect[0], col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 1f);
                        }
                        else if (col.gameObject.name == "MaltsevWep(Clone)")
                        {
                            GameObject hiteffectspawn = Instantiate(kanEffect, col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 0.7f);
                        }
                        else
                        {
                            GameObject hiteffectspawn = Instantiate(hiteffect[0], col.transform.position, Quaternion.identity);
                            Destroy(hiteffectspawn, 1f);
                        }
                        //play sounds
                        if (volumeoffon == "ON")
                        {
                            PlayAudio(Sounds.instance.broke);
                        }

                        //checks if vibration is on then vibrate
                        if (PlayerPrefs.HasKey("VibrateOFFON"))
                        {
                            // Vibration is on unless VibrateOFFON holds something other than "ON".
                            // Only the player's fighter vibrates.
                            if (PlayerPrefs.GetString("VibrateOFFON") == "ON")
                            {
                                Handheld.Vibrate();
                            }
                        }
                        else
                        {
                            Handheld.Vibrate();
                        }
                        //minus from health
                        health = health - 8;
                        //if health left is more than 0, we do push back
                        if (health > 0)
                        {
                            wepattack = true;
                            rb.velocity = Vector3.zero;
                            // The player is pushed toward -x, away from the AI standing to its
                            // right.
                            rb.AddForce(new Vector2(-5, 0), ForceMode2D.Impulse);
                            Invoke("resetWepAttack", 0.7f);                            

                        }
                        else
                        {
                            //else we set game to end
                            rb.velocity = Vector3.zero;
                            GameManager.gameEnd = true;
                            anim.SetTrigger("Die");

                        }
                    }
                    else
                    {
                        if (volumeoffon == "ON")
                        {
                            PlayAudio(Sounds.instance.block);
                        }
                        if (col.gameObject.name != "BaburinWep" && col.gameObject.name != "PutinWep" && col.gameObject.name != "KoverWep")
                        {
                            Destroy(col.gameObject);
                        }
                        GameObject blockeffectfighter = Instantiate(blockEffect, col.transform.position, Quaternion.identity);
                        Destroy(blockeffectfighter, 1.5f);

                    }
                }
            }
        }
        //hited by fist
        else if (col.gameObject.tag == "Fist")
        {
            //if cant block or not blocking hes able to hit
            if (block == false)
            {
                // Fist and leg hits cost 3 each and give no knockback. They use hiteffect[1] and
                // hiteffect[2], so hiteffect needs at least three entries.
                anim.SetTrigger("Hit");
                GameObject hiteffectspawn = Instantiate(hiteffect[1], col.transform.position, Quaternion.identity);
                Destroy(hiteffectspawn, 0.5f);
                //play hit sound
                if (volumeoffon == "ON")
                {
                    // Random.Range with ints leaves out the upper bound, so this picks clip 0, 1
                    // or 2. punch needs at least three clips.
                    PlayAudio(Sounds.instance.punch[Random.Range(0,3)]);
                }
                //if caracter is player then checks if vibration is on, if yes plays it
                if (AiOrPlayer == "Player")
                {
                    if (PlayerPrefs.HasKey("VibrateOFFON"))
                    {
                        if (PlayerPrefs.GetString("VibrateOFFON") == "ON")
                        {
                            Handheld.Vibrate();
                        }
                    }
                    else
                    {
                        Handheld.Vibrate();
                    }
                }
                //minus from health
                health = health - 3;
                if (health > 0)
                {
                }
                else
                {
                    //else we set game to end
                    rb.velocity = Vector3.zero;
                    GameManager.gameEnd = true;
                    anim.SetTrigger("Die");

                }

            }
            else
            {
                //play block sound
                if (volumeoffon == "ON")
                {
                    PlayAudio(Sounds.instance.block);
                }
                GameObject blockeffectfighter = Instantiate(blockEffect, col.transform.position, Quaternion.identity);
                Destroy(blockeffectfighter, 1.5f);

            }


        }
        //hited by leg
        else if (col.gameObject.tag == "Leg")
        {
            //if cant block or not blocking hes able to hit
            if (block == false)
            {
                anim.SetTrigger("LowKick");
                GameObject hiteffectspawn = Instantiate(hiteffect[2], col.transform.position, Quaternion.identity);
                Destroy(hiteffectspawn, 0.5f);
                //play hit sound
                if (volumeoffon == "ON")
                {
                    PlayAudio(Sounds.instance.punch[Random.Range(0, 3)]);
                }
                //if caracter is player then checks if vibration is on, if yes plays it
                if (AiOrPlayer == "Player")
                {
                    if (PlayerPrefs.HasKey("VibrateOFFON"))
                    {
                        if (PlayerPrefs.GetString("VibrateOFFON") == "ON")
                        {
                            Handheld.Vibrate();
                        }
                    }
                    else
                    {
                        Handheld.Vibrate();
                    }
                }


                //minus from health
                health = health - 3;
                if (health > 0)
                {
                }
                else
                {
                    //else we set game to end
                    rb.velocity = Vector3.zero;
                    GameManager.gameEnd = true;
                    anim.SetTrigger("Die");

                }

            }
            else
            {
                //play block sound
                if (volumeoffon == "ON")
                {
                    PlayAudio(Sounds.instance.block);
                }

                GameObject blockeffectfighter = Instantiate(blockEffect, col.transform.position, Quaternion.identity);
                Destroy(blockeffectfighter, 1.5f);


            }


        }
    }

    //movements for player
    void MovementFunction()
    {
        //just to be firing no to early
        if (OnGround == true && block == false && wepattack == false && attackfist == false && legattack == false && AiOrPlayer == "Player" && enemy != null)
        {

            //player cannot move if enemy closer than 3,7
            if(movementX > 0)
            {
                // Moving right is refused when the enemy's check point is less than 3.7 ahead,
                // while moving left is never limited. The AI stops closing in at 3.9.
                if(enemyCM.positionCheck.transform.position.x - positionCheck.transform.position.x < 3.7f)
                {
                    rb.velocity = new Vector3(0, rb.velocity.y, 0);
                }
                else
                {
                    rb.velocity = new Vector3(movementX * speed, rb.velocity.y, 0);
                }
            }
            else if(movementX < 0)
            {
                rb.velocity = new Vector3(movementX * speed, rb.velocity.y, 0);
            }
            else if(movementX == 0)
            {
                rb.velocity = Vector3.zero;
            }

        }
    }


    //ai movements //just to be firing no to early
    void AiMovement()
    {
        
        //if enmey is not null, and on ground and game didnt ended
        if(enemyCM != null && OnGround == true && GameManager.gameEnd == false)
        {
            //if enemy is far hes run to him
            if(positionCheck.transform.position.x - enemyCM.positionCheck.transform.position.x >= 15)
            {
                if (block)
                {
                    block = false;
                }
                if (block == false && wepattack == false)
                {
                    rb.velocity = new Vector3(-speed, 0, 0);
                }
            }
            //if player is closer than 15, but not closer than 3,9 (thats his agresive range)
            else if (positionCheck.transform.position.x - enemyCM.positionCheck.transform.position.x < 15 && positionCheck.transform.position.x - enemyCM.positionCheck.transform.position.x >= 3.9f)
            {
                //then he make description of throw or block, in this project he dont know which one player do, hes just guessing
                AiThrow();
            }
            //if player is in his range (3,9)
            else if (positionCheck.transform.position.x - enemyCM.positionCheck.transform.position.x < 3.9f)
            {
                //he stop and trying to agre or block, donsnt matter
                if (wepattack == false)
                {
                    rb.velocity = new Vector3(0, 0, 0);
                }
                AiFistOrLegAttack();
            }

        }


        
    }

    //settings which you make by attack throwing weapon
    void AiThrow()
    {

        // AiStarttime starts equal to AiAttackTime, so the first decision comes on the first frame
        // in range. Only the difficulty method resets it. A roll that leaves it alone is followed
        // by another roll on the next frame.
        AiStarttime += Time.deltaTime;

        //every minimum 2,1 second he make description what do
        if (AiStarttime >= AiAttackTime)
        {
            //if hes trigger smaller than 5 then he stop
            if (aitrigger < 5)
            {
                rb.velocity = new Vector3(0, 0, 0);
            }
            // aitrigger counts throw decisions. Once it reaches 5, a roll of 5 or 6 can send the
            // AI walking left and restart the count.
            aitrigger += 1;
            block = false;
            //keeps stop if hes doing wepon attack
            if (wepattack == false)
            {
                rb.velocity = new Vector3(0, 0, 0);
            }


            //depends which fight number player did choose, AI will be smarter
            if (normalOrArcade == "Arcade")
            {
                if (fightNumber != string.Empty)
                {
                    // In Arcade mode, an empty fight number or a name outside One to Nine makes no
                    // decision and leaves the timer running, so it is checked again every frame.
                    if (fightNumber == "FightOne" || fightNumber == "FightTwo" || fightNumber == "FightThree")
                    {
                        //for fight 1-3 he is easy
                        aiThrowDifficulty(0);
                    }
                    else if (fightNumber == "FightFour" || fightNumber == "FightFive" || fightNumber == "FightSix")
                    {
                        //for fight 4-6 he is medium
                        aiThrowDifficulty(1);
                    }
                    else if (fightNumber == "FightSeven" || fightNumber == "FightEight" || fightNumber == "FightNine")
                    {
                        //for fight 7-9 he is hard
                        aiThrowDifficulty(2);
                    }
                }
            }
            else
            {
                // Normal mode makes throw decisions at hard and melee decisions at medium.
                aiThrowDifficulty(2);//normal fight he is hard
            }
        }
    }

    
    //settings which you make by attack punches or kicks
    void AiFistOrLegAttack()
    {
        fightNumber = PlayerPrefs.GetString("FightNumber");

        AiStartFistOrLeg += Time.deltaTime;

        //every minimum 0,53 second he make description what do
        if (AiStartFistOrLeg >= AiAttackFistOrLegTime)
        {
            block = false;

            //depends which fight number player did choose, AI will be smarter
            if (normalOrArcade == "Arcade")
            {
                if (fightNumber != string.Empty)
                {
                    if (fightNumber == "FightOne" || fightNumber == "FightTwo" || fightNumber == "FightThree")
                    {
                        //for fight 1-3 he is easy
                        aiLegOrFistDifficulty(0);
                    }
                    else if (fightNumber == "FightFour" || fightNumber == "FightFive" || fightNumber == "FightSix")
                    {
                        //for fight 4-6 he is medium
                        aiLegOrFistDifficulty(1);
                    }
                    else if (fightNumber == "FightSeven" || fightNumber == "FightEight" || fightNumber == "FightNine")
                    {
                        //for fight 7-9 he is hard
                        aiLegOrFistDifficulty(2);
                    }
                }
            }
            else
            {
                aiLegOrFistDifficulty(1);//normal fight he is medium
            }
        }
    }

    //ai timers
    float AiStarttime = 2.1f;
    /// <summary>
    /// Each counter starts equal to its limit, so the first check passes at once.
    /// </summary>
    float AiAttackTime = 2.1f;
    float AiStartFistOrLeg = 0.53f;
    float AiAttackFistOrLegTime = 0.53f;
    float fisttotaltime = 0.1f;
    float legtotaltime = 0.1f;
    public float StartFistOrLeg = 0.25f;
    public float AttackFistOrLegTime = 0.25f;

    //function to jump;
    void JumpFunction()
    {
        //just to be firing no to early
        if (OnGround == true && Jump == true)
        {
            // Horizontal speed is kept and vertical speed set to JumpForce. Clearing OnGround
            // stops a second jump until the next landing.
            rb.velocity = new Vector3(rb.velocity.x, JumpForce, 0);
            OnGround = false;
        }
    }

    //do weapon attack
    void AttackWepFunction()
    {
        //if this character is not this 3 then do weapon
        if (gameObject.name != "Baburin(Clone)" && gameObject.name != "Putin(Clone)" && gameObject.name != "Kover(Clone)")
        {

            //chacks which direction face of char is facing
            if (transform.localScale == new Vector3(1, 1, 1))
            {
                faceright = false;
            }
            else
            {
                faceright = true;
            }

            if (attackwep == true)
            {
                GameObject wepSpawn = Instantiate(weapon, hand.transform.position, Quaternion.identity);
                Rigidbody2D rbweapon = wepSpawn.GetComponent<Rigidbody2D>();
                if (faceright == true)
                {
                    // The weapon flies at 7 along the facing. It is given a spin of 180 torque for
                    // every fighter name except the one tested below.
                    rbweapon.velocity = new Vector3(7, 0, 0);
                }
                else
                {
                    rbweapon.velocity = new Vector3(-7, 0, 0);
                }

                //if character is Rogan then wepon (throwing knife) doesnt rotate
                if (gameObject.name != "Rogan(Clone)")
                {
                    rbweapon.AddTorque(180);
                }



                //weapon destroyed after 10 second
                Destroy(wepSpawn, 10);
                // Clearing the flag makes one request spawn one weapon.
                attackwep = false;
            }
            //if player play special sound
            if (AiOrPlayer == "Player")
            {
                if (volumeoffon == "ON")
                {
                    PlayAudio(Sounds.instance.specialme);
                }
            }
            //if ai play special sound
            else if (AiOrPlayer == "Ai")
            {
                if (volumeoffon == "ON")
                {
                    PlayAudio(Sounds.instance.specialai);
                }
            }
        }

    }

    //function which use fist
    void attackfistfunction()
    {
        if (attackfist == true)
        {
            anim.SetTrigger("FistAttack");
            // The flag is cleared with the trigger, so one request plays one attack.
            // attacklegfunction follows the same pattern.
            attackfist = false;
        }
    }

    //use this function within fist animation event(when attack happening)
    void enablefistcollider()
    {
        // Animation events only set the flag. Update switches the collider itself.
        fistcolliderOn = true;
    }

    //use this function within fist animation event(when attack finish)
    void disablefistcollider()
    {
        fistcolliderOn = false;
    }

    //function what use kick attack
    void attacklegfunction()
    {
        if (legattack == true)
        {
            anim.SetTrigger("LegKick");
            legattack = false;
        }
    }

    //use this function within leg animation event(when attack happening)

    void enablelegcollider()
    {
        legcolliderOn = true;
    }

    //use this function within leg animation event(when attack finish)

    void disablelegcollider()
    {
        legcolliderOn = false;
    }

    //next functions use of events within animations for enable and disable weapon
    public void enableAbeWep()
    {
        // Each of these acts only when this object has the matching clone name. For any other
        // fighter the call does nothing.
        if (gameObject.name == "Abe(Clone)")
        {
            AbeWep.SetActive(true);
        }
    }

    public void disableAbeWep()
    {
        if (gameObject.name == "Abe(Clone)")
        {
            if (AbeWep != null)
            {
                AbeWep.SetActive(false);
            }

        }

    }

    public void enablePutinWep()
    {
        if (gameObject.name == "Putin(Clone)")
        {
            putinWep.SetActive(true);
        }
    }

    public void disablePutinWep()
    {
        if (gameObject.name == "Putin(Clone)")
        {
            if (putinWep != null)
            {
                putinWep.SetActive(false);
            }

        }

    }

    /// <summary>
    /// This serves all three toggled weapons, picked by this object's name.
    /// </summary>
    public void enableBaburWep()
    {
        if (gameObject.name == "Baburin(Clone)")
        {
            BaburinWep.SetActive(true);
        }
        else if (gameObject.name == "Putin(Clone)")
        {
            putinWep.SetActive(true);
        }
        else if (gameObject.name == "Kover(Clone)")
        {
            KoverWep.SetActive(true);
        }
    }

    public void disableBaburWep()
    {
        if (gameObject.name == "Baburin(Clone)")
        {
            if (BaburinWep != null)
            {
                BaburinWep.SetActive(false);
            }

        }
        else if (gameObject.name == "Putin(Clone)")
        {
            if (putinWep != null)
            {
                putinWep.SetActive(false);
            }

        }
        else if (gameObject.name == "Kover(Clone)")
        {
            if (KoverWep != null)
            {
                KoverWep.SetActive(false);
            }

        }

    }

    public void enableSeijiWep()
    {
        // One of these names is also accepted without the "(Clone)" suffix.
        if (gameObject.name == "Seiji(Clone)" || gameObject.name == "Hashimoto(Clone)" || gameObject.name == "Hashimoto")
        {
            SeijiWep.SetActive(true);
        }
    }

    public void disableSeijiWep()
    {
        if (gameObject.name == "Seiji(Clone)" || gameObject.name == "Hashimoto(Clone)" || gameObject.name == "Hashimoto")
        {
            if (SeijiWep != null)
            {
                SeijiWep.SetActive(false);
            }

        }

    }

    //plays sound
    void PlayAudio(AudioClip sound)
    {
        GameUtils.playSound(sound, audioPl);
    }

    //function used for sending character health to healthbar
    public float healthpercent()
    {
        // Gives 0 to 1 for the health bar while health lies in 0 to 100. The last hit can take it
        // below 0, as in -4 / 100 = -0.04.
        return health / 100;
    }

    //function used for sending special weapon timer to special weapon timerbar
    public float specialtimer()
    {
        // 0 right after a special is used, and 1 or a little above once it is ready.
        return startspecialattack / specialattack;
    }

    //weapon attack reset;
    void resetWepAttack()
    {
        wepattack = false;
        rb.velocity = Vector3.zero;
    }

    //ai settings for difficulty
    void aiThrowDifficulty(int difficulty)
    {
        //gives random number from 1 to 6
        int aiRandom = UnityEngine.Random.Range(1, 7);

        //for throw weapon
        if (aiRandom <= 3)
        {
            //if special weapon is ready
            if (specialready)
            {
                //depends what level is
                if (difficulty == 0)
                {
                    //2/3 attack with special weapon
                    if (aiRandom == 1 || aiRandom == 2)
                    {
                        //if weapon is throwing weapon, then we must set attack animation, if speaking weapon it will be speaking animation
                        attackwep = true;
                        // With difficulty 0 or 1 a throw needs a roll of 1 or 2, a 2 in 6 chance
                        // per decision. Difficulty 2 also throws on 3 and on 5. The fighter
                        // matched by these names, with or without "(Clone)", gets a speaking
                        // animation instead of the throw.
                        if (gameObject.name != "Tanaka" && gameObject.name != "Tanaka(Clone)"){
                            anim.SetTrigger("Throw");
                        }else
                        {
                            anim.SetTrigger("TanakaSpeak");
                        }

                        startspecialattack = 0;//weapon timer set to start count, when it will be 10 sec he will be able to use it again
                        specialready = false;

                    }

                }
                else if (difficulty == 1)
                {
                    //2/3 attack with special weapon
                    if (aiRandom == 1 || aiRandom == 2)
                    {
                        //if weapon is throwing weapon, then we must set attack animation, if speaking weapon it will be speaking animation
                        attackwep = true;
                        if (gameObject.name != "Tanaka" && gameObject.name != "Tanaka(Clone)"){
                            anim.SetTrigger("Throw");
                        }else
                        {
                            anim.SetTrigger("TanakaSpeak");
                        }

                        startspecialattack = 0;//weapon timer set to start count, when it will be 10 sec he will be able to use it again
                        specialready = false;

                    }
                }
                else if (difficulty == 2)
                {
                    //he will use special weapon
                    attackwep = true;
                    if (gameObject.name != "Tanaka" && gameObject.name != "Tanaka(Clone)")
                    {
                        anim.SetTrigger("Throw");
                    }
                    else
                    {
                        anim.SetTrigger("TanakaSpeak");
                    }

                    startspecialattack = 0;//weapon timer set to start count, when it will be 10 sec he will be able to use it again
                    specialready = false;

                }
            }
            else
            {
                //if special weapon is not ready, he will do block, be able to do it later
                if (difficulty == 1 || difficulty == 2)
                {
                    // While the special cools down, medium and hard block on any roll of 1 to 3.
                    // Easy blocks on half of those, since a second roll of 1 to 6 must come up 3
                    // or less.
                    block = true;
                }
                //but range must be balanced or he will be standing all time
                else if(UnityEngine.Random.Range(1, 7) <= 3)
                {
                    block = true;
                }
            }
            AiStarttime = 0;//timer must be set to 0 for next ai throw info
        }
        //if number 4
        else if (aiRandom == 4)
        {
            //will only do block if easy or hard
            if (difficulty == 2 || difficulty == 0)
            {
                block = true;
            }

            AiStarttime = 0;//timer must be set to 0 for next ai throw info
        }
        //if number 5
        else if (aiRandom == 5)
        {
            //if special weapon is ready
            if (specialready)
            {
                //depends what level is
                if (difficulty == 2)
                {
                    //he will attack with weapon
                    attackwep = true;
                    if (gameObject.name != "Tanaka" && gameObject.name != "Tanaka(Clone)"){
                        anim.SetTrigger("Throw");
                    }else
                    {
                        anim.SetTrigger("TanakaSpeak");
                    }

                    startspecialattack = 0;//weapon timer set to start count, when it will be 10 sec he will be able to use it again
                    specialready = false;

                }

            }
            else
            {
                //if ai is agresive for more than 5 times and not doing attack with weapon then he will start to move
                if (aitrigger >= 5)
                {
                    if (wepattack == false)
                    {
                        // The walk is a fixed -3 toward the player, not speed.
                        rb.velocity = new Vector3(-3, 0, 0);
                        aitrigger = 0;
                    }

                }

            }


            AiStarttime = 0;//timer must be set to 0 for next ai throw info
        }
        //if number 6
        else if (aiRandom == 6)
        {
            //if ai health is less than 30 he will do block
            if (health < 30)
            {
                // On a 6 with health below 30 only hard blocks, and AiStarttime is not reset. With
                // health of 30 or more it is reset only when aitrigger has reached 5.
                if (difficulty == 2)
                {
                    block = true;
                }
            }
            else
            {
                //if ai is agresive for more than 5 times and not doing attack with weapon then he will start to move
                if (aitrigger >= 5)
                {
                    if (wepattack == false)
                    {
                        rb.velocity = new Vector3(-3, 0, 0);
                        aitrigger = 0;
                    }

                    AiStarttime = 0;//timer must be set to 0 for next ai throw info
                }

            }
        }





    }

    //ai settings depends difficulty
    void aiLegOrFistDifficulty(int difficulty)
    {
        //gives random number from 1 to 6
        int aiRandom = UnityEngine.Random.Range(1, 7);

        //if number is 1
        if (aiRandom == 1)
        {
            //he will use fist
            attackfist = true;

            // Every roll in this method resets AiStartFistOrLeg, so melee decisions come at most
            // once every 0.53 s.
            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
        //if number is 2
        else if (aiRandom == 2)
        {
            //he will use leg
            legattack = true;

            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
        //if number is 3
        else if (aiRandom == 3)
        {
            //for hard and medium level, ai will start attack
            if (difficulty == 2 || difficulty == 1)
            {

                attackfist = true;

            }
            //for easy level, range of ai attack must be less
            else if(difficulty == 0 && UnityEngine.Random.Range(1, 7) <= 3)
            {
               
                // Easy punches on about 1 decision in 4 (1/6 on a roll of 1 plus half of the 1/6
                // on a roll of 3). Medium and hard punch on 2 in 6.
                attackfist = true;
                
            }

            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
        //if number is 4
        else if (aiRandom == 4)
        {
            //for medium and hard level, ai will do block
            if (difficulty == 1 || difficulty == 2)
            {
                block = true;
            }


            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
        //if number is 5
        else if (aiRandom == 5)
        {
            //if special weapon is ready
            if (specialready)
            {
                //for easy medium and hard level, ai will do attack with weapon
                if (difficulty == 1 || difficulty == 2 || difficulty == 0)
                {
                    //he will use special weapon
                    attackwep = true;
                    // On a 5 with the special ready, every difficulty throws or speaks.
                    if (gameObject.name != "Tanaka" && gameObject.name != "Tanaka(Clone)"){
                        anim.SetTrigger("Throw");
                    }else
                    {
                        anim.SetTrigger("TanakaSpeak");
                    }

                    startspecialattack = 0;//weapon timer set to start count, when it will be 10 sec he will be able to use it again
                    specialready = false;
                }

            }
            else
            {
                //if special weapon not ready hard level ai will do block
                if(difficulty == 2)
                {
                    block = true;
                }
                
            }


            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
        //if number is 6
        else if (aiRandom == 6)
        {
            //if ai health is less than 35 he will do block
            if (health < 35)
            {
                //for all levels ai will do block
                if (difficulty == 2 || difficulty == 1 || difficulty == 0)
                {
                    block = true;
                }
            }
            else
            {
                //ai will do leg attack if above 35

                legattack = true;
            }

            AiStartFistOrLeg = 0;//timer must be set to 0 for next ai fist or leg info
        }
    }

    //function get player rigidbody and send to camera
    public Rigidbody2D getRigidBody()
    {
        return rb;
    }




}
