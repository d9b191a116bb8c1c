/*
 * Draws the title screen with immediate-mode GUI: a full-screen background with two buttons, one
 * loading scene index 1 and one opening a store page. Pressing Escape sets isExit, which swaps
 * those buttons for an exit panel whose buttons either quit the application or clear the flag to
 * bring the menu back.
 */
using UnityEngine;


public class FirstSceneScript : MonoBehaviour {
    
    public GUISkin skin;
    public Texture backgroung;
    public Texture playButton;
    public Texture Button; 
    public Texture btnExit; 
    
   private bool isExit = false;
   
	// Use this for initialization
	void Start () {
	 
		
	}
	
	// Update is called once per frame
	void Update () {
		  if(Input.GetKeyDown(KeyCode.Escape))
		  {
		      isExit = true;
		  }
	}
	
	void OnGUI()
	{
	   GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),backgroung);
	     
	    if(!isExit)
		{
        // Rects are fractions of the screen size so the layout scales with resolution; the buttons
        // have no text and take their look from the skin's customStyles entries.
        if (GUI.Button (new Rect (Screen.width*0.18f, Screen.height *0.55f,
         Screen.width *0.2f, Screen.height*0.1f),string.Empty,skin.customStyles[0]))
         {
          
          
         Application.LoadLevel(1);
         }
		 
        if (GUI.Button (new Rect (Screen.width*0.18f, Screen.height *0.77f,
         Screen.width *0.2f, Screen.height*0.1f),string.Empty,skin.customStyles[1]))
         {
          print(" Games...");
         Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
         }
		}
		 
		if(isExit)
		{
		   GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.width*0.140f, Screen.width*0.6f, Screen.height*0.60f),btnExit);
		
             if (GUI.Button (new Rect (Screen.width*0.28f, Screen.height *0.55f,
             Screen.width *0.15f, Screen.height*0.1f),string.Empty,skin.customStyles[3]))
             {
		        Application.Quit();
             }	
 
             if (GUI.Button (new Rect (Screen.width*0.58f, Screen.height *0.55f,
             Screen.width *0.15f, Screen.height*0.1f),string.Empty,skin.customStyles[4]))
             {
		        isExit = false;
             }
            
		}
		

	}
}
