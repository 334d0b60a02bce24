/*
 * Drives the tilt-controlled player. Every frame, Update reads the accelerometer and mouse
 * presses, keeps the position inside bounds that Awake takes from the camera's view, and picks
 * animations and effects from a set of boolean flags. The coroutines SwordATK, dismantlingJutsu,
 * BigHand and TrowSword write those flags when Update starts them from on-screen buttons, and
 * trigger hits with star pickups choose which special the second button fires. attackTimer and
 * dismantlingTimer are the cooldowns: the coroutines set them, and Update counts them down to
 * exactly zero and dims the buttons meanwhile. Touching an object tagged Enemy, CubeMetal or
 * SpikeBall plays a hit, then loads GameOver a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hiraku : MonoBehaviour {
	
	public Vector2 wrap = new Vector2(-6, 0); //Wrap to this position if player moves beyond wrapMax
	public Vector2 wrapMax = new Vector2(-6,0); //Max. distance player can move
	
	/// <summary>
	/// While true, Update crossfades the swing clip each frame and shows the sword and its effect
	/// unless swordBroken is set. SwordATK and dismantlingJutsu raise it for a fixed time.
	/// </summary>
	public bool swordat;
	public GameObject sword;
	public GameObject swordeffect;
	public GameObject swordcolisor;
	public GameObject swordcolisor1;
	public GameObject swordcolisor2;
	public GameObject aireffect1;
	public GameObject aireffect2;
	public GameObject aireffect3;
	public GameObject aireffect4;
	public GameObject target;

	/// <summary>
	/// Set by a press outside the GUI buttons and cleared on release. Update copies it into the
	/// Divingg component on DivingObject every frame.
	/// </summary>
	public bool Diving;
	public GameObject DivingObject;
	
	public void Start () {
		
		aireffect1.active = false;
		aireffect2.active = false;
		aireffect3.active = false;
		aireffect4.active = false;
		
		sword.active = false;
		swordeffect.active = false;
		
	}
	
	public void Awake () {

		// The three buttons are looked up by scene object name, so a missing or renamed object
		// makes Awake throw on the null result.
		BotaoAtivarmovUpDown = GameObject.Find("()SwordGUIUpDw").guiTexture;
		BotaoEspecial = GameObject.Find("()SwordGUIatk").guiTexture;
		BotaoEspecial2 = GameObject.Find("()SwordGUIskill").guiTexture;
		
		DivingObject = GameObject.Find("Diving").gameObject;

		// Higher layers override lower ones, so swing (3), throw (4), dismantling (5), big hand
		// (6) and hit (7) play over dive (2) and idle (1).
		animation["rigAction_014"].layer = 1;
		animation["rigAction_018"].layer = 2;
		animation["rigAction_016"].layer = 3;
		animation["rigAction_019"].layer = 4;
		animation["rigAction_002"].layer = 4;
		animation["rigAction_001"].layer = 5;
		animation["rigAction_000"].layer = 6;
		animation["rigAction_017"].layer = 7;
	
		// Physics.IgnoreLayerCollision is global, so objects on these two layers pass through each
		// other everywhere in the scene, not only for this player.
		Physics.IgnoreLayerCollision(10,8,true);
	
		// The camera's y is used as the depth, which is the distance from the camera at which the
		// bottom-left screen corner is projected into the world.
		Vector3 posR = Camera.main.ScreenToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y));//pega a corda 0 para e calcula ela para corda minima da tela
		// Both components take the left edge x minus 75, so z later wraps at the same value as x,
		// and the inspector default is replaced. For example, a left edge at x = -40 gives wrap
		// (-115, -115).
		wrap = new Vector2( posR.x - 75, posR.x - 75); //Wrap to this position if player moves beyond wrapMax

		Vector3 posRR = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height, Camera.main.transform.position.y));//pega a corda width e lenght e calcula para corda max
		// Mirrors wrap on the right edge: a right edge at x = 40 gives wrapMax (115, 115).
		wrapMax = new Vector2( posRR.x + 75, posRR.x + 75); //Max. distance player can move
	
		
	}
	
	
	/// <summary>
	/// Toggled by BotaoAtivarmovUpDown. When true, the accelerometer also moves the player
	/// vertically and that button is drawn brighter.
	/// </summary>
	public bool mg3dAtivar;
	
	public GUITexture BotaoAtivarmovUpDown;
	public GUITexture BotaoEspecial;

	public Color cor;
	/// <summary>
	/// Seconds left before SwordATK may run again, where zero means ready. Update counts it down
	/// and clamps it at zero because readiness is tested with == 0.
	/// </summary>
	public float attackTimer;
	public float cooldown = 5.0f; //variable to be used with attackTimer
	
	/// <summary>
	/// Components of the ready colour given to both special buttons once their timers reach zero.
	/// </summary>
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	public float TimerM;
	/// <summary>
	/// True while a GUI button was touched recently, so that the touch does not also start or end a
	/// dive.
	/// </summary>
	public bool tocandoemGUIs;
	/// <summary>
	/// Seconds left in that window; button presses reset it to 0.5.
	/// </summary>
	public float tGUI = 3;
	

	public void Update () {
		
		// Only one special may stay armed. The checks run in the order 1, 2, 3, so if several are
		// true the lowest-numbered survives; for example, 1 and 3 both true leaves only 1.
		if (activateEsp1)
		{
			activateEsp2 = false;
			activateEsp3 = false;
		}
		
		if (activateEsp2)
		{
			activateEsp1 = false;
			activateEsp3 = false;
		}
		
		if (activateEsp3)
		{
			activateEsp1 = false;
			activateEsp2 = false;
		}

		
		// BigHand and TrowSword set these flags. Crossfading each frame keeps the clip playing for
		// as long as the flag stays up.
		if (bigHandanim)
		{
			animation.CrossFade("rigAction_000");
			animation["rigAction_000"].speed = 1.5f;
		}
		if (TrowSwordanim)
		{
			animation.CrossFade("rigAction_002");
			animation["rigAction_002"].speed = 2;
		}
		
				
		
		// Sword state comes from the counters. Equal to the limit means broken; below the limit
		// the counter is raised to the limit, so the sword is broken from the next frame; above
		// the limit it is usable. With limit 0 and recharge 3, a blade pickup sets the counter to
		// 3 and clears swordBroken.
		if (swordcontToBroken == swordbrokenLimit)
		swordBroken = true;
		
		if (swordcontToBroken < swordbrokenLimit)
		swordcontToBroken = swordbrokenLimit;
		
		if (swordcontToBroken > swordbrokenLimit)
		swordBroken = false;
		
		
	
		// Vertical position is clamped to [-100, 100] rather than wrapped.
		if (transform.position.y > 100)
		{
			transform.position = new Vector3( transform.position.x, 100, transform.position.z);
		}
		
		if (transform.position.y < -100)
		{
			transform.position = new Vector3( transform.position.x, -100, transform.position.z);
		}
		
		
		// This check runs before the countdown, so the flag drops one frame after tGUI reaches
		// zero.
		if (tGUI == 0)
		tocandoemGUIs = false;
		
		if (tGUI > 0)
		{
			tocandoemGUIs = true;
			
			tGUI -= Time.deltaTime;
			
			if (tGUI < 0)
			tGUI = 0;
		}
		
		
		
		if (mg3dAtivar)
		BotaoAtivarmovUpDown.guiTexture.color = new Color(0.8f,0.8f,0.8f,0.2f);
		
		if (!mg3dAtivar)
		BotaoAtivarmovUpDown.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f);

	
		
		// Gives the ready colour at zero and a faint grey otherwise. The clamp below makes the
		// timer reach exactly zero, so this equality does hold.
		if(attackTimer == 0)
		cor = new Color(aa, aaa, aaaa, aaaaa);
		
		if(attackTimer > 0) //decrement cooldown timer while counter is above 0 each second
		{
			cor = new Color(0.5f,0.5f,0.5f,0.1f);
			

			attackTimer -= Time.deltaTime;
			
			if(attackTimer < 0)
			attackTimer = 0;
		}
		
			
		
		
		
		// Same scheme for the second button, driven by dismantlingTimer, which all three specials
		// share.
		if(dismantlingTimer == 0)
		cor2 = new Color(aa, aaa, aaaa, aaaaa);
		
		if(dismantlingTimer > 0) //decrement cooldown timer while counter is above 0 each second
		{
			cor2 = new Color(0.5f,0.5f,0.5f,0.1f);

			dismantlingTimer -= Time.deltaTime;
			
			if(dismantlingTimer < 0)
			dismantlingTimer = 0;
		}
		
		BotaoEspecial.guiTexture.color = cor;
		BotaoEspecial2.guiTexture.color = cor2;
		
		
		
		
		

		// x wraps to the opposite bound: passing wrapMax.x = 115 puts the player at wrap.x = -115,
		// and the reverse.
		if (transform.position.x > wrapMax.x) //Wrap player's x position when it goes beyond wrapMax
			transform.position = new Vector3( wrap.x, transform.position.y, transform.position.z);
		
		if (transform.position.x < wrap.x) //Wrap player's x position when it goes beyond wrapMax
			transform.position = new Vector3( wrapMax.x, transform.position.y, transform.position.z);
			
		
		// z wraps between wrap.y and wrapMax.y, which Awake filled from the screen's x extent.
		if (transform.position.z > wrapMax.y) //Wrap player's z position when it goes beyond wrapMax
			transform.position = new Vector3( transform.position.x, transform.position.y, wrap.y);
		
		if (transform.position.z < wrap.y) //Wrap player's z position when it goes beyond wrapMax
			transform.position = new Vector3( transform.position.x, transform.position.y, wrapMax.y);

		
		
		
				
		if(swordat == true){
				animation.CrossFade("rigAction_016"); //rigAction_016 - espada swing
				animation["rigAction_016"].speed = 3;
				
			// A broken sword still plays the swing, but its mesh and effect stay hidden.
			if (swordBroken == false)
				{
				sword.active = true;
				swordeffect.active = true;
				}
						
								}
		
		if(swordat == false){

				sword.active = false;
				swordeffect.active = false;
				
							}
		
		
	
		// The Divingg component is looked up on DivingObject every frame, and its ativardivingg
		// flag follows Diving.
		if (Diving == true)
		{		
			animation.CrossFade("rigAction_018");
			aireffect1.active = true;
			aireffect2.active = true;
			aireffect3.active = true;
			aireffect4.active = true;
			Divingg divingScript = (Divingg)DivingObject.GetComponent(typeof(Divingg));
			divingScript.ativardivingg = true;
		}
		
		
		if (Diving == false)
		{		
			// When not diving, the idle clip is crossfaded in each frame; clips on higher layers
			// still play over it.
			animation.CrossFade("rigAction_014");
			aireffect1.active = false;
			aireffect2.active = false;
			aireffect3.active = false;
			aireffect4.active = false;
			Divingg divingScript = (Divingg)DivingObject.GetComponent(typeof(Divingg));
			divingScript.ativardivingg = false;
			
		}
		
		
		// dismantlingJutsu raises this flag for its swing, and the clip plays at triple speed.
		if (dismantlingAnim == true)
		{		
			animation.CrossFade("rigAction_001");
			animation["rigAction_001"].speed = 3;
			
		}
		
		if (dismantlingAnim == false)
		{		
		
		}
		
		
		
		
		
		
		
		
		// Phone accelerometer touch input

		
		Vector3 moveFB = Vector3.zero;
		// Tilt sets the displacement per frame, not per second. An acceleration.y of -0.1 moves
		// the player 2 units along +x each frame.
		moveFB.x = -Input.acceleration.y * 20;
	    //change to vector3.zero or another value to taste. The values here assume Orientation is set to landscape-left

		transform.position = new Vector3( transform.position.x + moveFB.x, transform.position.y, transform.position.z);

		
		if (mg3dAtivar == true)
		{
		
		// The two minus signs cancel, so the vertical step is acceleration.x * 10 per frame; for
		// example, 0.2 gives +2 in y.
		moveFB.y = -Input.acceleration.x * -10; 
		
		transform.position = new Vector3( transform.position.x, transform.position.y + moveFB.y, transform.position.z);
		
		}
		
	

		
		
		
		
				
		// The else if makes one press toggle the mode only once. With two separate ifs, the first
		// would set mg3dAtivar true and the second would set it straight back.
		if (Input.GetMouseButtonDown(0) && BotaoAtivarmovUpDown.HitTest(Input.mousePosition) && mg3dAtivar == false)
		{	
		
			tocandoemGUIs = true;
			tGUI = 0.5f;
			mg3dAtivar = true;
			
		}
		
		else if (Input.GetMouseButtonDown(0) && BotaoAtivarmovUpDown.HitTest(Input.mousePosition) && mg3dAtivar == true)
		{	
			tocandoemGUIs = true;
					tGUI = 0.5f;
			mg3dAtivar = false;
			
		}
		
		
		if (Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			tGUI = 0.5f;
		
			// The press counts as a GUI touch even during cooldown, but the attack starts only
			// when attackTimer is exactly zero.
			if (attackTimer == 0)
			StartCoroutine(SwordATK());
			
		}
		
		
		
		// All three blocks test the same press, but after the checks at the top of Update at most
		// one activateEsp flag is true, so at most one special starts. The first two also need an
		// unbroken sword; the throw does not.
		if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			
			if (activateEsp1 == true)
			if (swordBroken == false)
			if (dismantlingTimer == 0)
			StartCoroutine(dismantlingJutsu());
			
		}
		
		if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			
			if (activateEsp2 == true)
			if (swordBroken == false)
			if (dismantlingTimer == 0)
			StartCoroutine(BigHand());
			
		}	
	
		
		if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			
			if (activateEsp3 == true)
			if (dismantlingTimer == 0)
			StartCoroutine(TrowSword());
			
				}	
		
		
		
		
		
		
		
		// Button presses earlier in this frame set tocandoemGUIs, so the same press does not also
		// start a dive.
		if (tocandoemGUIs == false)
		{
		if (Input.GetMouseButtonDown(0))
			Diving = true;
		
		if (Input.GetMouseButtonUp(0))
			Diving = false; 
		}
	
		
		
		
		
		
		
	}

	 
	 public bool swordBroken;
	 /// <summary>
	 /// Update compares this against swordbrokenLimit, and a blade pickup resets it to
	 /// swordRecharge.
	 /// </summary>
	 public int swordcontToBroken;
	 
	 public int swordbrokenLimit;
	 public int swordRecharge; 
	 
	 
	 
	 /// <summary>
	 /// Pickups are recognised by the exact name of a spawned clone, so an object with any other
	 /// name is ignored.
	 /// </summary>
	 public void OnTriggerEnter(Collider hit) {
		 
		if (hit.name == "NovaLaminaC(Clone)")
		{
			
		  swordcontToBroken = swordRecharge;
		  // Destroy takes effect at the end of the frame, so hit.transform is still readable when
		  // the next line places the star effect.
		  Destroy(hit.gameObject);
		  Instantiate(StarEffect, hit.transform.position, target.transform.rotation);
		}
		
		if (hit.name == "StarRed(Clone)")
		{
			// Each star arms one special for the second button and disarms the other two.
			activateEsp1 = true;
			activateEsp2 = false;
			activateEsp3 = false;
			Destroy(hit.gameObject);
			Instantiate(StarEffect, hit.transform.position, target.transform.rotation);
		}
		
		if (hit.name == "StarBlue(Clone)")
		{
			activateEsp2 = true;
			activateEsp1 = false;
			activateEsp3 = false;
			Destroy(hit.gameObject);
			Instantiate(StarEffect, hit.transform.position, target.transform.rotation);
		}
		
		if (hit.name == "StarYellow(Clone)")
		{
			activateEsp3 = true;
			activateEsp1 = false;
			activateEsp2 = false;
			Destroy(hit.gameObject);
			Instantiate(StarEffect, hit.transform.position, target.transform.rotation);
		}
	 }
	 
	 
	 public bool activateEsp1;

	 public bool activateEsp2;

	 public bool activateEsp3;

	
	
	public bool bigHandanim;
	public GameObject BigHandcolisor;
	
	
	public bool TrowSwordanim;
	public GameObject TrowSwordcolisor;
	public GameObject StarEffect;
	
	public GameObject ShadowScreen;
	
	
	
	public GUITexture BotaoEspecial2;
	
	
	public Color cor2;
	
	/// <summary>
	/// Shared cooldown of the three specials. Each coroutine sets its own length:
	/// dismantlingcooldown, 3 or 1.5 seconds.
	/// </summary>
	public float dismantlingTimer;
	
	public bool dismantlingAnim;
	
	public float dismantlingcooldown = 5.0f; //variable to be used with dismantlingTimer
	
	public GameObject sworderotffect;
  	
	
	
	public AudioSource hit;
    public AudioSource Slash;

    /// <summary>
    /// Unity runs a collision message declared as IEnumerator as a coroutine, which lets each
    /// branch wait a second for the hit clip and sound before GameOver loads.
    /// </summary>
    public IEnumerator OnCollisionEnter(Collision collision) 
	{
      if(collision.gameObject.tag == "Enemy"){
    
		animation.CrossFade("rigAction_017"); 
		animation["rigAction_017"].speed = 2;
		
		hit.Play();
	
      yield return new WaitForSeconds(1);

      Application.LoadLevel("GameOver");
		
      } 
		
	  if(collision.gameObject.tag == "CubeMetal"){
    
		animation.CrossFade("rigAction_017"); 
		animation["rigAction_017"].speed = 2;
		
		hit.Play();
	
      yield return new WaitForSeconds(1);

      Application.LoadLevel("GameOver");
		
      } 
	
		if(collision.gameObject.tag == "SpikeBall"){
    
		animation.CrossFade("rigAction_017"); 
		animation["rigAction_017"].speed = 2;
		
		hit.Play();
	
      yield return new WaitForSeconds(1);

      Application.LoadLevel("GameOver");
		
      } 

    }

	
	
	/// <summary>
	/// Sets the cooldown before its first wait, so a second press during the swing is refused. It
	/// spawns the hit collider only with an unbroken sword, then holds swordat for 0.8 s with the
	/// slash sound at the midpoint.
	/// </summary>
	public IEnumerator SwordATK() 
    {
		
		attackTimer = cooldown;
	
      
	  if (swordBroken == false)
	  {
		Instantiate(swordcolisor1, target.transform.position, target.transform.rotation); 
	  }
		
	  swordat = true; 

      // Wait for a certain seconds.
      yield return new WaitForSeconds(0.4f);
	  
	  Slash.Play();
	  
      yield return new WaitForSeconds(0.4f);
      
	  
	  
		swordat = false; 
    }
	
	
	
	/// <summary>
	/// shadow stays null when the sword is broken, so Destroy is called with null.
	/// </summary>
	public IEnumerator dismantlingJutsu() 
    {
		Object shadow = null;
		
		dismantlingTimer = dismantlingcooldown;
		
		dismantlingAnim = true;

		swordat = true; 
		
		
		
		
		
		if (swordBroken == false)
		{
		
		Instantiate(swordcolisor2, transform.position, transform.rotation);
		
		shadow = Instantiate(ShadowScreen, target.transform.position, Quaternion.Euler(0,0,0)); 
		
		yield return new WaitForSeconds(0.5f);
		
		Instantiate(sworderotffect, new Vector3(transform.position.x, transform.position.z, transform.position.y), transform.rotation);
		
		}
		
		
        // With an unbroken sword the swing lasts 0.8 s (0.5 + 0.3); with a broken one only this
        // 0.3 s wait runs. Either way the shadow goes 1 s after the swing ends.
        yield return new WaitForSeconds(0.3f);
	
		
		dismantlingAnim = false;

		swordat = false; 
		
		
		 yield return new WaitForSeconds(1);
      
		Destroy(shadow); 
    }
	
	
	
	public IEnumerator BigHand() 
    {
		
		// A fixed 3 s cooldown, independent of dismantlingcooldown. The hand clip runs for 1 s,
		// and the shadow is removed 2 s later, when the cooldown also ends.
		dismantlingTimer = 3;
		
		bigHandanim = true;
	
		Instantiate(swordcolisor, transform.position, transform.rotation);
		
		Instantiate(BigHandcolisor, transform.position, transform.rotation);
		
		var shadow = Instantiate(ShadowScreen, target.transform.position, Quaternion.Euler(0,0,0)); 
		
		yield return new WaitForSeconds(1);
      
		bigHandanim = false;
		
		yield return new WaitForSeconds(2);
      
		Destroy(shadow); 
    }
	
	
	
	public IEnumerator TrowSword() 
    {
		
		dismantlingTimer = 1.5f;
		
		TrowSwordanim = true;
		
		yield return new WaitForSeconds(0.5f);
		
		// The projectile appears 0.5 s into the throw clip and gets one push along its own
		// negative up axis with the default force mode.
		var clone = (GameObject)Instantiate(TrowSwordcolisor, transform.position, transform.rotation);
		
		var shadow = Instantiate(ShadowScreen, target.transform.position, Quaternion.Euler(0,0,0)); 
		
		clone.rigidbody.AddForce(clone.transform.up * -7000);
      
		yield return new WaitForSeconds(0.3f);
      
		TrowSwordanim = false;
		
		yield return new WaitForSeconds(1);
      
		
		// The shadow is removed 1.8 s after the throw began, by which time the 1.5 s cooldown has
		// already run out.
		Destroy(shadow); 
    }
}
