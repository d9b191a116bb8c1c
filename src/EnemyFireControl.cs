using UnityEngine;

public class EnemyFireControl : MonoBehaviour {

     public GameObject enemyFire;
     public Status status;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(status.hp <= 0)
	    {
	        return;
	    }
		
	    
	    // The fire object is shown only while play runs and the level has neither failed nor
	    // succeeded.
	    if(Global.isPause || Global.attack || Global.isSucess)
	    {
	        enemyFire.SetActive(false);
	    }
	    else
	    {
	        enemyFire.SetActive(true);
	    }
	}
}
