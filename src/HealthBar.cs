/*
 * Shows a shared health value that drains every unpaused frame and passes the outcome on through
 * Global flags. Start reads the level and sets maxHealth, and Update calls AddjustCurrentHealth.
 * That method lowers curHealth and raises Global.attack when it drops below zero while stag-tagged
 * objects remain. It sets Global.isSucess 3 s after Global.deadCount reaches the level plus two,
 * then scales the bar width.
 */
using UnityEngine;
using System.Collections;

public class HealthBar : MonoBehaviour {
     
	public static int maxHealth = 100; 
	public static float curHealth =100;
	
	public Texture2D bgImage;
	public Texture2D fgImage;	
	public float healthBarLength;
	public GUISkin sking; 		
	
	bool isTimeUp;
	public Texture gameOver;
	int selectedLevel;
	    
		
		
	  private void initMaxHealth()
	  {    
	         // Levels 2 to 9 get the level plus 50, e.g. 57 on level 7; every other level gets the
	         // level plus a random 60 to 99.
	         if(1 < selectedLevel && selectedLevel < 10)
			 {
		         maxHealth = (selectedLevel+50);
			 } 
             else			 
			 {
             maxHealth = (selectedLevel +UnityEngine.Random.Range(60,100));
			 }			 
		} 
	
	void Start () { 
		 
		healthBarLength = Screen.width / 2; 		
		selectedLevel = PlayerPrefs.GetInt("selectedLevel",1);
		 
		initMaxHealth();
    
	}
	
	
	void Update () {
	  if(Global.isPause || Global.attack || Global.isSucess || Global.selectGuns)
	  {   
	    return;
	  }
	 AddjustCurrentHealth(2);   
	}
	 
	void OnGUI(){  
		GUI.BeginGroup(new Rect(0,0,Screen.width*0.5f,Screen.height*0.3f));
		GUI.Box(new Rect (0,0,1000,32),string.Empty,sking.customStyles[0]);
		GUI.Box(new Rect (0,0,healthBarLength,32),string.Empty,sking.customStyles[1]);
		GUI.EndGroup();
	}
	
	public void AddjustCurrentHealth(int adj){
	  GameObject[] deers = GameObject.FindGameObjectsWithTag("stag");
      // Each call subtracts a fixed 0.02, so the drain depends on frame rate; at 60 frames per
      // second, 100 health lasts about 83 s.
      curHealth -= 0.02f; 
		if(curHealth < 0 && deers.Length > 0)
		{  
		  curHealth = 0;
		  print("health bar Zero ");
		   isTimeUp = true;
		   Global.attack = true;
		} 
		else if(curHealth > 0 && Global.deadCount==(selectedLevel+2))
		{
		    StartCoroutine(WaitLife(3));
		}
		if(curHealth > maxHealth){
		curHealth = maxHealth;
		}
		if(maxHealth < 1){
		maxHealth=1;
		}
		healthBarLength = (Screen.width / 2) * (curHealth / maxHealth)  ;
	}
	
	IEnumerator WaitLife(int duration)
	{
	   yield return new WaitForSeconds(duration);
	   Global.isSucess = true;
	}
}
