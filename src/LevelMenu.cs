/************************************************************
 * Script Name : LevelMenu.cs
 * 
 * Description : Controls the level selection page for
 *               players to play.
 ************************************************************/

using UnityEngine;

/// <summary>
/// MonoBehaviour that draws a one-page-at-a-time level picker with OnGUI: counter selects which of
/// 30 preview textures is shown, and the Play button appears only when that level number is at or
/// below unlockedLevels.
/// </summary>
public class LevelMenu : MonoBehaviour {
	
	public float localSpeed = 5f;
	public Texture bg;
	public Texture GameLevel1;
	public Texture Gamelevel2;
	public Texture Gamelevel3;
	public Texture GameLevel4;
	public Texture Gamelevel5;
	public Texture Gamelevel6;
	public Texture Gamelevel7;
	public Texture Gamelevel8;
	public Texture Gamelevel9;
	public Texture Gamelevel10;
	public Texture GameLevel11;
	public Texture Gamelevel12;
	public Texture Gamelevel13;
	public Texture GameLevel14;
	public Texture Gamelevel15;
	public Texture Gamelevel16;
	public Texture Gamelevel17;
	public Texture Gamelevel18;
	public Texture Gamelevel19;
	public Texture Gamelevel20;
	public Texture GameLevel21;
	public Texture Gamelevel22;
	public Texture Gamelevel23;
	public Texture GameLevel24;
	public Texture Gamelevel25;
	public Texture Gamelevel26;
	public Texture Gamelevel27;
	public Texture Gamelevel28;
	public Texture Gamelevel29;
	public Texture Gamelevel30;
	/// <summary>
	/// Overlay drawn inside the preview area whenever the shown level is above unlockedLevels; in
	/// that case no Play button is drawn for that page.
	/// </summary>
	public Texture LevelLocked;
	/// <summary>
	/// Skin assigned to GUI.skin each OnGUI call; its customStyles are indexed directly: 7 for
	/// Back, 8 for Next, 9 for Play and 10 for Previous, so the skin needs at least 11 custom
	/// styles.
	/// </summary>
	public GUISkin skins;
	/// <summary>
	/// Level number of the page currently shown; Start seeds it from unlockedLevels and the
	/// Next/Previous buttons step it by one.
	/// </summary>
	public int counter;

	/// <summary>
	/// Screen size read once when the component is created; every Rect below is a fraction of these
	/// two values, so the layout does not follow later resolution changes.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	/// <summary>
	/// Highest playable level; Start replaces this default of 1 with the saved value.
	/// </summary>
	private int unlockedLevels = 1;
	
	public float playBtnWidth = 0.25f;
	public float playBtnHeight = 0.13f;
	public float levelBtnWidth = 0.23f;
	public float levelBtnHeight = 0.08f;

	private AndroidJavaObject jObject;
	private AndroidJavaClass pluginClass;
	
	/// <summary>
	/// Click sound played through the component's AudioSource, so the GameObject needs one attached
	/// for the audio property to work.
	/// </summary>
	public AudioClip buttonClick;

	/// <summary>
	/// Clears the shared death counter so a level started from this menu begins with zero deaths.
	/// </summary>
	private void resetVariable() {

		Global.deadCount = 0;

	}

	/// <summary>
	/// Runs once before the first OnGUI, so counter and unlockedLevels are set before any page is
	/// drawn.
	/// </summary>
	void Start()
	{
		resetVariable();

		// Reads the saved progress under the key "unlockLevel", with 1 as the default when nothing
		// has been stored yet.
		unlockedLevels = PlayerPrefs.GetInt("unlockLevel", 1);
	
		// Caps progress at 10, so even with a larger saved value the pages for levels 11 to 30
		// show the locked overlay. Only the upper end is bounded: a stored 0 or negative value
		// passes through unchanged.
		if(unlockedLevels > 10) {
			unlockedLevels = 10;
		}

		// Opens the menu on the highest unlocked level; for example a saved value of 4 shows level
		// 4's preview first, and a saved 14 is capped to 10.
		counter = unlockedLevels;

	}


	/// <summary>
	/// Handles the hardware back key, which Unity reports as KeyCode.Escape, by returning to scene
	/// index 0 just as the on-screen Back button does.
	/// </summary>
	void Update() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Load ();
			// Load is called first so the spinner is visible while scene 0 loads.
			Application.LoadLevel (0);
		}
	}


	/// <summary>
	/// Unity may call OnGUI several times per frame for layout, repaint and input events;
	/// GUI.Button returns true only during the event that carries the click, so each action below
	/// runs once per click.
	/// </summary>
	void OnGUI()
	{
		//Setting skin theme for the whole page.
		GUI.skin = skins; 	

		//Setting background for the whole page.
		GUI.DrawTexture(new Rect(0, 0, SW, SH), bg);

		// Picks the preview texture by page number. The preview sits at the screen centre: on a
		// 1280x720 screen the rect is x 512, y 216, width 256, height 288. A counter outside 1..30
		// matches no branch and no preview is drawn.
		if (counter == 1)
		{
			// Level 1 has no unlock check here or in the Play section, so it is always shown as
			// playable.
			GUI.DrawTexture(new Rect(SW *0.4f, SH *0.3f,SW *0.2f,SH *0.4f), GameLevel1);
		}
		else if (counter==2)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel2);
		}
		else if (counter == 3)
		{
			GUI.DrawTexture(new Rect(SW* 0.4f, SH * 0.3f, SW* 0.2f, SH * 0.4f), Gamelevel3);
		}
		else if (counter == 4)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), GameLevel4);
		}
		else if (counter == 5)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel5);
		}
		else if (counter == 6)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel6);
		}
		else if (counter == 7)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel7);
		}
		else if (counter == 8)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel8);
		}
		else if (counter == 9)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel9);
		}
		else if (counter == 10)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel10);
		}
		else if (counter == 11)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), GameLevel11);
		}
		else if (counter == 12)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel12);
		}
		else if (counter == 13)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel13);
		}
		else if (counter == 14)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), GameLevel14);
		}
		else if (counter == 15)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel15);
		}
		else if (counter == 16)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel16);
		}
		else if (counter == 17)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel17);
		}
		else if (counter == 18)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel18);
		}
		else if (counter == 19)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel19);
		}
		else if (counter == 20)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel20);
		}
		else if (counter == 21)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), GameLevel21);
		}
		else if (counter == 22)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel22);
		}
		else if (counter == 23)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel23);
		}
		else if (counter == 24)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), GameLevel24);
		}
		else if (counter == 25)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel25);
		}
		else if (counter == 26)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel26);
		}
		else if (counter == 27)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel27);
		}
		else if (counter == 28)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel28);
		}
		else if (counter == 29)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel29);
		}
		else if (counter == 30)
		{
			GUI.DrawTexture(new Rect(SW * 0.4f, SH * 0.3f, SW * 0.2f, SH * 0.4f), Gamelevel30);
		}

		//Set back button to go back main menu.
		if(GUI.Button(new Rect(SW*0.085f,
		                       SW*0.045f,
		                       SW*0.13f,
		                       SH*0.12f), "",skins.customStyles[7]))
		{ 
			// SoundOn is compared as a string; the click plays at volume 0.1 only when the stored
			// value is exactly "True", and a missing key counts as on.
			if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}

			// Shows the loading spinner before the scene change; the same Load-then-LoadLevel pair
			// is used by Escape in Update.
			Load();
			// Scene index 0 in the build settings is the target of both the Back button and the
			// Escape key.
			Application.LoadLevel(0); 
		}
		
		// Second chain over counter draws the Play button for the shown page. Its rect starts at
		// 73% of the height, just below the preview, which ends at 70% (0.3 + 0.4); on 1280x720 it
		// is x 512, y 525.6, width 256, height 72.
		if (counter == 1)
		{
			if (GUI.Button(new Rect(SW*0.4f,
				SH*0.73f,
				SW*0.2f,
				SH*0.1f),"", skins.customStyles[9]) )
			{
				if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
				{
					audio.PlayOneShot(buttonClick, 0.1f);
				}

				Load();
				// The chosen level is passed to the next scene only through PlayerPrefs under
				// "selectedLevel"; Save writes it to disk before the scene change is requested.
				PlayerPrefs.SetInt("selectedLevel", 1 );
				PlayerPrefs.Save();
				// Every Play button loads scene index 2 and differs only in the selectedLevel
				// value written just before.
				Application.LoadLevel(2);
				// Set after the scene load is requested; it is the only Global.gun flag here that
				// depends on a click rather than on a page being drawn.
				Global.gun1=true;
			}
		}
		else if(counter==2)
		{
			// Gate shared by pages 2 to 30: the Play button is drawn only when unlockedLevels
			// reaches the page number; otherwise the locked overlay is drawn. With the cap in
			// Start, this test fails for every page from 11 up.
			if (unlockedLevels >=2)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel",2 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				// The locked overlay is inset in the preview: on 1280x720 it is x 550.4, y 244.8,
				// width 192, height 216, so the preview's edges stay visible around it.
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==3)
		{
			if (unlockedLevels >=3)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					// In this branch Load runs before the click sound, while in some other
					// branches the order is reversed; both steps still happen before the level
					// number is stored.
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 3 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==4)
		{
			if (unlockedLevels >=4)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 4 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==5)
		{
			if (unlockedLevels >=5)
			{

				// Set on every OnGUI call while page 5 is shown and unlocked, whether or not Play
				// is pressed, so just browsing to this page turns the flag on.
				Global.gun2=true;
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 5 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==6)
		{
			if (unlockedLevels >=6)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 6 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==7)
		{
			if (unlockedLevels >=7)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 7 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==8)
		{
			if (unlockedLevels >=8)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel",8 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else 
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==9)
		{
			if (unlockedLevels >=9)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 9 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==10)
		{
			if (unlockedLevels >=10)
			{
				
				// Same pattern as page 5: drawing page 10 while it is unlocked sets gun3, with no
				// click needed.
				Global.gun3=true;
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 10 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==11)
		{
			if (unlockedLevels >=11)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 11 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==12)
		{
			if (unlockedLevels >=12)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 12 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==13)
		{
			if (unlockedLevels >=13)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 13 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==14)
		{
			if (unlockedLevels >=14)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 14 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==15)
		{
			if (unlockedLevels >=15)
			{
				
				// Page 15 sets the same gun3 flag as page 10; under the cap in Start,
				// unlockedLevels cannot reach 15, so this line runs only if unlockedLevels is
				// changed some other way.
				Global.gun3=true;
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 15 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==16)
		{
			if (unlockedLevels >=16)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 16 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==17)
		{
			if (unlockedLevels >=17)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 17 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==18)
		{
			if (unlockedLevels >=18)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 18 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==19)
		{
			if (unlockedLevels >=19)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 19 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==20)
		{
			if (unlockedLevels >=20)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 20 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==21)
		{
			if (unlockedLevels >=21)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 21 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==22)
		{
			if (unlockedLevels >=22)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 22 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==23)
		{
			if (unlockedLevels >=23)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel",23 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}

		}
		else if(counter==24)
		{
			if (unlockedLevels >=24)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 24 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
			
		}
		else if(counter==25)
		{
			if (unlockedLevels >=25)
			{
				// Sets gun4 while page 25 is drawn and unlocked; as with page 15, the cap on
				// unlockedLevels keeps this branch from running on the values set in Start.
				Global.gun4=true;
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 25 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==26)
		{
			if (unlockedLevels >=26)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 26 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==27)
		{
			if (unlockedLevels >=27)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 27 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==28)
		{
			if (unlockedLevels >=28)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					Load();
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					PlayerPrefs.SetInt("selectedLevel", 28 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==29)
		{
			if (unlockedLevels >=29)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 29 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}
		else if(counter==30)
		{
			if (unlockedLevels >=30)
			{
				if (GUI.Button(new Rect(SW*0.4f,
					SH*0.73f,
					SW*0.2f,
					SH*0.1f),"", skins.customStyles[9]) )
				{
					if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
					{
						audio.PlayOneShot(buttonClick, 0.1f);
					}

					Load();
					PlayerPrefs.SetInt("selectedLevel", 30 );
					PlayerPrefs.Save();
					Application.LoadLevel(2);
				}
			}
			else
			{
				// Last page; locked pages show the overlay in place of a Play button, and the Next
				// button below is omitted on this page.
				GUI.DrawTexture(new Rect(SW* 0.43f, SH * 0.34f, SW* 0.15f, SH * 0.3f), LevelLocked);
			}
		}



		//NEXT


		if(counter==30)
		{

		}
		else if (GUI.Button(new Rect(SW*0.65f,
			SH*0.4f,
			SW*0.12f,
			SH*0.17f),"", skins.customStyles[8]))
		{
			// The Next button is drawn only when counter is not 30, so it cannot move the page
			// past 30; the new preview appears on the next OnGUI call.
			if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			// Only the page number changes here; unlockedLevels is untouched, so moving to a
			// higher page shows its preview with the locked overlay until progress reaches it.
			counter++;
		}

		//PREVIOUS

		if(counter==1)
		{
			
		}
		else if(GUI.Button(new Rect(SW*0.2f,
			SH*0.4f,
			SW*0.12f,
			SH*0.17f),"", skins.customStyles[10]))
		{
			// The Previous button is drawn only when counter is not 1, so from any page of 2 or
			// more it stops at 1.
			if (PlayerPrefs.GetString("SoundOn", "True") == "True") 
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			// Counter changes during this OnGUI pass, and the Next and Previous checks above
			// already ran with the old value.
			counter--;

			// Reached only when counter was 0 before the click, which happens if Start read a
			// saved value of 0; counter then becomes -1 and the menu leaves for the scene named
			// "0" (loaded by name, not by index).
			if (counter<0)
			{
				Load();
				Application.LoadLevel("0");
			}
		}
	}



	/// <summary>
	/// Shows the platform's large busy spinner through Handheld; it is called before each scene
	/// load so the player sees activity during loading.
	/// </summary>
	void Load()
	{
		// The style has to be set before StartActivityIndicator for the large Android style to
		// take effect.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		Handheld.StartActivityIndicator();
	}

}
