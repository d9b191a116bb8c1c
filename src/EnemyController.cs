/*
 * Drives an enemy shooter. Each frame it does nothing while dead, idles while paused or once the
 * player's health is gone, and otherwise picks a behaviour from its distance to the player. Beyond
 * activationDistance it idles. Between that and attackDist it turns toward the player and, if
 * runTowrdsPlayer is set, runs at it. Inside attackDist it stops and calls Attack, which fires
 * only when the random volley pause is over and a linecast reaches the player. BulletFire then
 * spends the magazine at fireRate and calls ReloadGun when it is empty.
 */
using System;  
using UnityEngine;  

 public class EnemyController : MonoBehaviour  
 {
	//Animation references
	public AnimationClip idleAnim;		
	public AnimationClip attackAnim;  
	public AnimationClip reloadAnim;
	public AnimationClip runAnim;		
	public Transform bullet;			
	private float localSpeed = 5f;
	
	public int activationDistance=40;  
	public float attackDist = 30f;
	
	public float runSpeed = 2f;
	public Transform bulletPosition;	
	public Transform flamePos;			
	public Transform player; 
	public Transform seePlayerFrom; 
	
	public float bulletSpeed = 100f;
	public int totalBulletsFireInSingleShoot = 1;
	public int currentBulletsInMagazine = 30;
	public int maximumBulletsInMagazine = 30;
	/// <summary>
	/// Reserve outside the magazine; ReloadGun draws whole magazines from it until it runs out.
	/// </summary>
	public int totalBullets = 900000;
	public float fireRate= 0.2f;
	public float reloadTime= 2f;
	
	public Status status;
	
	private float tempspeed;

	public bool runTowrdsPlayer = false;
	private float time = 0;
	/// <summary>
	/// Earliest Time.time at which the next volley may go; BulletFire moves it fireRate seconds
	/// ahead after each volley.
	/// </summary>
	private float nextFire = 0;
	/// <summary>
	/// Time.time until which Attack holds fire; the volley pause in BulletFire sets it.
	/// </summary>
	private float stopFiringForSomeTime = 0;
	private int countVolleys = 0;
	/// <summary>
	/// Time.time when the current reload ends; only BulletFire checks it, so a reload clears on the
	/// first firing attempt after that time.
	/// </summary>
	private float reloadEndTime = 2f;
	public GameObject flame;	 
	/// <summary>
	/// Set by ReloadGun and cleared by BulletFire; while set, Attack skips the idle animation so
	/// the reload clip keeps playing.
	/// </summary>
	private bool isReloading = false; 
	public LayerMask mask;
	
	 void Start()  
	 {  
		if(player == null)
		{
		    // Falls back to the scene object named Player when none is assigned in the Inspector.
		    player = GameObject.Find ("Player").transform;
		}
         // Keeps the starting localSpeed so it can be restored when the enemy leaves attack range.
         tempspeed = localSpeed;  
	 }  
	void Update()  
	{ 
	    // A dead enemy does nothing, not even the idle animation.
	    if(status.hp <= 0)
	    {
	        return;
	    }
		
		     if(Global.isPause || HealthBar.curHealth <= 0)
		     {
			     print("Stop all Enemy");
                 animation.Play(idleAnim.name, PlayMode.StopAll);
                 return;	
			}	
			
			
				 if(Vector3.Distance(player.position,transform.position)<= activationDistance){
		            float distance = Vector3.Distance(transform.position,player.position);
		
		            if(distance > attackDist)
					{
		                if (runTowrdsPlayer)
						{  
						    RunTowardsPlayer();
						}
					 
					   localSpeed = tempspeed;
                       // Slerp by Time.deltaTime*9 turns part of the way each frame; the next line
                       // keeps only yaw so the enemy stays upright when the player is above or
                       // below it.
                       transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(player.position-transform.position),Time.deltaTime*9f);
                       transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);						
						
		            }
                    else
					{
                         if(distance <= attackDist)
						 {
			                localSpeed = 0f;
			                Attack();
			             }
			            else
						{
						 print("Stop all Enemy1");
                         animation.Play(idleAnim.name, PlayMode.StopAll);
						}
		            }
		        }
				else
				{
				 print("Stop all Enemy2");
                 animation.Play(idleAnim.name, PlayMode.StopAll);
				}

        }
	 void RunTowardsPlayer(){ 

         animation.Play(runAnim.name,PlayMode.StopAll);  		 
		     // Points straight at the player, vertical offset included, then moves along local
		     // forward at runSpeed units per second.
		     transform.forward=player.position-transform.position;
		     transform.Translate(Vector3.forward * runSpeed * Time.deltaTime);
	 }
	 void Attack(){
                

		      // Firing needs the volley pause to be over and a clear line to the player; otherwise
		      // the enemy idles unless a reload is running.
		      if( Time.time > stopFiringForSomeTime && IsPlayerInFront()){
		        BulletFire();
	          }else{ 

				if(!isReloading)
				{
				   print("Stop all Enemy3");
                   animation.Play(idleAnim.name, PlayMode.StopAll);
				}

	          }
			  
			  transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(player.position-transform.position),Time.deltaTime*9f);
              transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
	 }
	 void Spark(){
	     GameObject flameClone = Instantiate(flame, flamePos.transform.position, flamePos.transform.rotation) as GameObject;
	     Destroy(flameClone, 7E-08f);
	     print("Spark");
		 Invoke("Spark", 25f);
	 } 
	 void BulletFire(){  
		 
		        if(isReloading && reloadEndTime < Time.time)
				{
				   isReloading = false;
				}
		 

		      if(Time.time > nextFire && !(isReloading)){  		      
		        // With an empty magazine no bullets spawn and the else branch reloads instead.
		        if(currentBulletsInMagazine > 0){      
                 animation.Play(attackAnim.name,PlayMode.StopAll);      

		         for(int i=1; i <= totalBulletsFireInSingleShoot;i++){

		            Transform bulletClone = Instantiate(bullet,bulletPosition.position, player.rotation)  as Transform;
                    // Velocity points from the muzzle to the player's current position with
                    // magnitude bulletSpeed, so a moving player is not led.
                    Vector3 bulletVelocity = (player.position - bulletPosition.position).normalized * bulletSpeed;  					
					bulletClone.rigidbody.velocity = bulletVelocity;   
                    Destroy(bulletClone.gameObject, 2.5f);  
		            currentBulletsInMagazine--;  
		           }  

		        nextFire = Time.time + fireRate;  
				// Every 15th volley starts a 2 to 5 second pause, about 3 s of fire at a fireRate of 0.2.
				countVolleys++;
				if(countVolleys > 14)
				{
				   countVolleys = 0;
				   stopFiringForSomeTime = UnityEngine.Random.Range(2f,5f) + Time.time;
				}
		      }else{            
		        ReloadGun();  
		      }  
		    }  
	  }  

     void ReloadGun(){  

			  // The flag is set even with no reserve left, so once both are empty BulletFire keeps
			  // clearing it and calling back here, and no more bullets are fired.
			  isReloading = true;
		      if(totalBullets > 0){
				  
       
                animation.Play(reloadAnim.name,PlayMode.StopAll);  
				reloadEndTime = Time.time + reloadTime; 				
                
                 // The magazine is assigned, not topped up, because this runs only when it is
                 // empty; a reserve of 900000 with a maximum of 30 leaves 899970, and a smaller
                 // reserve goes entirely into the magazine.
                 if(totalBullets >= maximumBulletsInMagazine)
				  {
		            totalBullets -= maximumBulletsInMagazine;
		            currentBulletsInMagazine = maximumBulletsInMagazine;
				  }
                 else
				  {
		            currentBulletsInMagazine = totalBullets;
		            totalBullets = 0;
				  }					
		      } 
	  } 
	  
	  bool IsPlayerInFront()
	  {
        RaycastHit hit;
        // The player counts as in front only when the first collider on the mask layers hit by the
        // line is tagged Player.
        bool isRayCast = Physics.Linecast(seePlayerFrom.position, player.position, out hit,mask.value);
	    if(isRayCast)
		{
		    if(hit.collider.tag == "Player")
			{
			   Debug.DrawLine(seePlayerFrom.position, player.position,Color.green, 0.5f);
			   return true;
			}
		}
		else
		{
		    // Red means nothing on the mask was hit; a blocking collider with another tag draws no
		    // line.
		    Debug.DrawLine(seePlayerFrom.position, player.position,Color.red, 0.5f);
		}
		 
		return false;
	  }  
	  
	void OnDrawGizmosSelected()
	{  
	   // Editor rings around the selected enemy: blue for activationDistance, red for attackDist.
	   Gizmos.color = Color.blue;
	   Gizmos.DrawWireSphere(transform.position, activationDistance);  
	   
	   Gizmos.color = Color.red;
	   Gizmos.DrawWireSphere(transform.position, attackDist);  	          
	}  
	  
 } 
