/*
 * Runs one level's flow through shared Global flags. Awake resets them; Update toggles pause on
 * Escape, and checkButton shows the pause panel at once, or the died or next panel two seconds
 * after Global.attack or Global.isSucess is set. While Global.selectGuns is set, OnGUI draws a gun
 * picker whose unlocked entries follow Global.gun2 to gun4. Panel buttons route through
 * clickPause, clickDead and clickSucess to Menu, Replay, Resume or Next. A repeating timer spawns
 * bomb explosions unless play is halted.
 */
using UnityEngine;
using System.Collections;


public class MainGame : MonoBehaviour
{
    GeneratePoints generate;
	public Texture buttonPause;
	public Texture buttonCleared;
	public GUISkin skin;
    /// <summary>
    /// Found on the "Player" object in Start, while gunHanddle below is assigned in the inspector;
    /// the picker calls both.
    /// </summary>
    GunHanddle gunHanddler;
	public RadarSystem radar;
	public static bool checkLevel = false;
	int selectedLevel;
	public static bool sucess;
	public GunHanddle gunHanddle;
	public HealthBar m_healthbar;
	public FPSInputController inputControler;
	/// <summary>
	/// Set by Next so checkDeath and checkDeath2 stop raising success while the next scene loads.
	/// </summary>
	bool isLoadingNext;
	public  BombBlast blst;
	public Texture gunsbg;
	public Transform pn_pause;
	public Transform pn_next;
	public Transform pn_died;
	public Transform bombexploin;
	public GameObject[] bombGeneratePoint;
	int totalGenPoints;
	public GameObject other;
	/// <summary>
	/// Awake runs before Start and before other objects' Start, so these shared statics begin each
	/// load cleared even though they outlive scene changes.
	/// </summary>
	void Awake()
    {
      
		Global.isSucess = false;
		Global.attack = false;
		Global.deadCount = 0;

		HealthBar.curHealth = 100;
		Global.selectGuns = false;


    }
	void Start () {
	
		gunHanddler = GameObject.Find("Player").GetComponent<GunHanddle>();
		selectedLevel = PlayerPrefs.GetInt("selectedLevel", 1);
		// Invoked by name, first after 3 seconds and then every 5, so renaming bombBlast stops
		// bombs with no compile error.
		InvokeRepeating("bombBlast",3f,5f);

	}
    void OnGUI()
    {
        
		if (Global.selectGuns)
        {
						// Guns stay hidden while the picker is open; choosing gun 1 or gun 3 shows
						// them again and re-enables input.
						gunHanddler.HideAllGuns ();
						GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.7f), gunsbg);
				if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [7]) || Input.GetKeyDown (KeyCode.F1)) {
						print ("gun1");
						inputControler.enabled = true;
						gunHanddler.showGuns ();
						gunHanddle.SwitchGun (0);
						Global.selectGuns = false;

				}
				// A locked gun still draws its button, plus a style 11 overlay, but clicks on
				// either are ignored.
				if (Global.gun2) {
										if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [8]) || Input.GetKeyDown (KeyCode.F1)) {

												gunHanddle.SwitchGun (1);
												Global.selectGuns = false;
										}
						} else {
										GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [8]);
										GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.38f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles [11]);
						}
				if (Global.gun3) {
										if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [9]) || Input.GetKeyDown (KeyCode.F2)) {
												inputControler.enabled = true;
												gunHanddler.showGuns ();
												gunHanddle.SwitchGun (2);
												Global.selectGuns = false;
										}
						} else {
										GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [10]);
										GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles [11]);
						}
				if (Global.gun4) {
						print ("gi=un 4");
										if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [10]) || Input.GetKeyDown (KeyCode.F3)) {
												gunHanddle.SwitchGun (3);
												Global.selectGuns = false;
										}
						} else {
										print ("gun 4...");
										GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [10]);
										GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles [11]);
						}
				}
    }
	void checkDeath()
	{
		// Success when no object tagged "stag" is left.
		GameObject[] obj = GameObject.FindGameObjectsWithTag("stag");
		if(obj.Length == 0)
		{
            if(!isLoadingNext)
            {
			    Global.isSucess = true;
            }else
            {
                return;
            }
		}
	}
	void checkDeath2()
	{
	
		
		
		// Levels 2 to 9 need exactly selectedLevel + 2 deaths, so level 5 succeeds at a deadCount
		// of 7.
		if(1 < selectedLevel && selectedLevel < 10)
		{
			if(Global.deadCount == selectedLevel + 2)
			{
                if(!isLoadingNext)
                {
				        Global.isSucess = true;
                }else
                {
                    return;
                }
			}
		}else
		{
            // The integer overload excludes the maximum, so the target is drawn from 10 to 14 anew
            // on each call.
            int rd = Random.Range(10,15);
			if( Global.deadCount == rd)
			{
                if(!isLoadingNext)
                {
				    Global.isSucess = true;
                }else
                {
                     return;
                }
			}
		}
	
		
	}
	void Update()
    {
        
		if (Input.GetKeyDown (KeyCode.Escape)) {
						if (!Global.isPause) {
								Global.isPause = true;
								Global.selectGuns = false;
				  
						} else if (Global.isPause) {
								// Leaving pause through Escape also restores the HUD, guns and
								// input.
								Global.isPause = false;
								setDeActivePanel (pn_pause);
						}
				}
		
		checkButton ();
	}
	public void clickPause(int id)
	{
		print ("click");
		Global.isPause = false;
		// Button ids: 1 goes to the menu, 2 replays, 3 resumes.
		if(id == 1)
		{
			Menu();

		}else if(id == 2)
		{
			Replay();
        
		}else if(id == 3)
		{
			Resume();
		}
	}
	public void clickDead(int id)
	{
		print ("click");
		Global.isPause = false;
		// The death panel offers no resume, so id 3 does nothing here.
		if (id == 1) {
						Menu ();

				} else if (id == 2) {
						Replay ();
				} 
	}
	public void clickSucess(int id)
	{
		print ("click");
		Global.isPause = false;
		if(id == 1)
		{
			Menu();
		}else if(id == 2)
		{
			Replay();
		}else if(id == 3)
		{
			Next();
		}
	}
	void Replay()
	{
		print("Replay");
		Global.isPause = false;
		Global.isSucess = false;
		// Scene 2 is reloaded, and Awake resets the shared flags.
		Application.LoadLevel(2);
	}
	void Resume()
	{
		print ("Resume");
		setDeActivePanel (pn_pause);
	
	}
	void Menu()
	{
		print("Menu");
		Global.isPause = false;
		Global.isSucess = false;
		Global.attack = false;
		// Scene 0 is loaded after clearing the flags that would otherwise carry into it.
		Application.LoadLevel(0);
	}
	void Next()
	{
		print ("Next");
        // Success is cleared first so checkButton stops reopening the next panel before the load.
        isLoadingNext = true;
        Global.isSucess = false;
		// Finishing level 3 stores 4 as the selected level, and as the unlocked one unless a higher
		// level is unlocked already.
		PlayerPrefs.SetInt("selectedLevel", selectedLevel + 1);
		PlayerPrefs.Save();
		
		PlayerPrefs.SetInt("unlockLevel", System.Math.Max(PlayerPrefs.GetInt("unlockLevel", 1), selectedLevel + 1));
		PlayerPrefs.Save();
		
		// Loads scene 1, not scene 2, after the new selected level is saved.
		Application.LoadLevel(1);
	}
	void checkButton()
	{
		// Pause takes precedence over death, and death over success, when several flags are set.
		if (Global.isPause)
		{
			setActivePanel(pn_pause);
			
		}else if(Global.attack)
		{
			StartCoroutine(WaitLife( 2, 1));
		}else if(Global.isSucess)
		{
			StartCoroutine(WaitLife( 2, 2));
		}
		if(Global.selectGuns)
		{
		}

	}
	/// <summary>
	/// Index 2 opens the next panel and any other index the died panel, after the given number of
	/// seconds.
	/// </summary>
	IEnumerator WaitLife(int duration, int index)
	{
        
		yield return new WaitForSeconds(duration);
		if(index == 2)
		{
			setActivePanel(pn_next);
		}else
		{
			setActivePanel(pn_died);
		}
		
	}
	/// <summary>
	/// Turns off the health bar, radar, guns and input so only the panel responds; setDeActivePanel
	/// undoes each step.
	/// </summary>
	void setActivePanel(Transform obj)
	{
		print ("setActivePanel");
		m_healthbar.enabled = false;
		radar.enabled = false;
		gunHanddler.HideAllGuns ();
		inputControler.enabled = false;
		obj.gameObject.SetActive(true);
		
	}
	void setDeActivePanel(Transform obj)
	{
		print ("setDeActivePanel");
		m_healthbar.enabled = true;
		radar.enabled = true;
		
		
		gunHanddler.showGuns ();
		inputControler.enabled = true;

		obj.gameObject.SetActive(false);
	}
	void bombBlast()
	{
		// No bombs spawn after success, while paused, after an attack or while the gun picker is
		// open.
		if(Global.isSucess || Global.isPause || Global.attack || Global.selectGuns )
		{
			return;
		}
		// The integer range yields 0 to 2, so bombGeneratePoint needs at least three entries and
		// any beyond the third are never used.
		Instantiate(bombexploin,bombGeneratePoint[ Random.Range (0,3)].transform.position,Quaternion.identity);
		// The other object must carry an AudioSource, or GetComponent returns null here.
		other.GetComponent<AudioSource>().Play();
	}

	void Load()
	{

		// Handheld configures and starts the platform's large spinning activity indicator.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
	}
}
