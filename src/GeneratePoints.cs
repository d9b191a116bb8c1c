/*
 * Spawns patrolling animals at timed intervals for the level stored in PlayerPrefs. Awake resets
 * Global.enemyCounter, sets a skybox on some levels and starts WalkOnAtATime every
 * deerGenerateTime seconds after a 1 s delay. Update keeps totalGenPoints, the number of leading
 * generatingPoints used as spawn spots, matched to the level. Each spawn gets a random patrol
 * route with the walk animations and speed, and spawning stops once the counter reaches the level
 * number plus three.
 */
using System;  
using UnityEngine;  

public class GeneratePoints : MonoBehaviour {  

    /// <summary>
    /// Each entry is one route; a spawned animal follows the points of a single randomly chosen
    /// entry.
    /// </summary>
    public PatrolPoints[] patrolPoints; //array
    public Material skb1, skb2,skb3,skb4, skb5;
   
    public AnimationClip[] walkAnimationList;
    public AnimationClip[] runAnimationList;
    public GameObject generateObject;
    public GameObject secondGenerateObject;
    int selectedLevel;

    public Transform[] generatingPoints;
    int  totalGenPoints;
    public float walkSpeed = 1f;
    public float runSpeed = 2f;
    /// <summary>
    /// Seconds between spawn attempts.
    /// </summary>
    private float deerGenerateTime = 7;
   
    
	[Serializable]
	public class PatrolPoints
	{
	    public Transform[] points;
	}
	
	void Awake()
	{
	   
	    // Defaults to level 1 when no level has been stored.
	    selectedLevel = PlayerPrefs.GetInt("selectedLevel",1);
	    Global.enemyCounter = 0;

	    // Every branch starts the same repeating spawn. Levels 2, 4, 6, 8 and 10 leave the scene's
	    // skybox as it is, and only level 9 also enables secondGenerateObject.
	    if(selectedLevel == 1)
		{

		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		   RenderSettings.skybox = skb1; 
		}
		else if(selectedLevel == 2)
		{
		     print("level2");
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		}
		else if(selectedLevel == 3)
		{
		     print("level3");
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		  RenderSettings.skybox = skb2; 
		}
		else if(selectedLevel == 4)
		{
		   print("level4");
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		}
		else if(selectedLevel == 5)
		{
		     InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		     RenderSettings.skybox = skb3; 
		}
		else if(selectedLevel == 6)
		{
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		}
		else if(selectedLevel == 7)
		{
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		  RenderSettings.skybox = skb4; 
		}
		else if(selectedLevel == 8)
		{
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		}
		else if(selectedLevel == 9)
		{
		   print("9");
		   secondGenerateObject.SetActive(true);
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		  RenderSettings.skybox = skb5; 
		}
		else if(selectedLevel == 10)
		{
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		}
		else
		{
		   InvokeRepeating("WalkOnAtATime", 1f, deerGenerateTime);
		   RenderSettings.skybox = skb5; 
		   
		}
	}
	
	void Start()
	{
	  
	}  
	void Update ()
	{
	  // Level 3 and any unlisted level use the first 3 points, levels 5 and 7 the first 4, and
	  // level 9 the first 5, so generatingPoints needs at least that many entries.
	  if(selectedLevel == 3)
	  {
	        totalGenPoints = 3;
	  }
	  else if(selectedLevel == 5)
	  {
	        totalGenPoints = 4;
	  }
	  else if(selectedLevel == 7)
	  {
	        totalGenPoints = 4;
	  }
	  else if(selectedLevel == 9)
	  {
	        totalGenPoints = 5;
	  }
	  else
	   {
	        totalGenPoints = 3;
	  }
	}
	private void WalkOnAtATime()
	{
	    // A skipped tick neither spawns nor counts toward the limit.
	    if(Global.isPause || Global.attack || Global.isSucess || Global.selectGuns)
		{
		    return;
		}
	    
	    Global.enemyCounter++;
	    
		// Integer Random.Range excludes the upper bound, so the index runs from 0 to
		// totalGenPoints-1.
		GameObject GO = Instantiate(generateObject,generatingPoints[UnityEngine.Random.Range(0,totalGenPoints)].transform.position,Quaternion.identity) as GameObject;
		PatrolBehavior pb = GO.GetComponent<PatrolBehavior>();  
		pb.patrolPoints = patrolPoints[UnityEngine.Random.Range(0,patrolPoints.Length)].points; 		
        pb.patrolWalkAnimationList  = walkAnimationList;
		pb.patrolWalkSpeed = walkSpeed;
		
		 // The counter is raised before this check, so level 1 spawns four animals (counter 1 to
		 // 4) before cancelling, and level 5 spawns eight.
		 if(selectedLevel != 0 && Global.enemyCounter >= (selectedLevel+3))
		 {
		    CancelInvoke("WalkOnAtATime");
		 }
	}  
	private void WalkAndRun()
	{
		GameObject GO = Instantiate(generateObject,generatingPoints[UnityEngine.Random.Range(0,generatingPoints.Length)].transform.position,Quaternion.identity) as GameObject;
		PatrolBehavior pb = GO.GetComponent<PatrolBehavior>();  
		pb.patrolPoints = patrolPoints[UnityEngine.Random.Range(0,patrolPoints.Length)].points; 
		if(UnityEngine.Random.Range(0,2) == 1)
		{
		    pb.patrolWalkAnimationList = runAnimationList;
		    pb.patrolWalkSpeed = runSpeed;
		}
		else
		{
		    pb.patrolWalkAnimationList = walkAnimationList; 
		    pb.patrolWalkSpeed = walkSpeed;
		}
		GameObject[] deer = GameObject.FindGameObjectsWithTag("stag");
		if(deer.Length >= 9) 
		{  
		    CancelInvoke("WalkAndRun");
		    InvokeRepeating("WalkAndRun", 13f, 15f);
		}
	} 
    
} 
