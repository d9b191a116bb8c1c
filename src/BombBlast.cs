/*
 * Every five seconds from the start, spawns the blast prefab at a random generation point and
 * plays the other object's audio, unless Global.isSucess or Global.isPause is set when Start runs.
 */
using UnityEngine;

public class BombBlast : MonoBehaviour
{
		public Transform prefeb;
		public GameObject[] bombGeneratePoint;
		int totalGenPoints;
		public GameObject other;
		
		// Use this for initialization
		void Start ()
		{
				if (Global.isSucess || Global.isPause) {
						print ("paused !!!!");
				} else {
						InvokeRepeating ("generateBlast", 0, 5);
				}
		}
		
		// Update is called once per frame
		void Update ()
		{
				
		}

		void generateBlast ()
		{
		
				// Integer Random.Range excludes 3, so only the first three points are ever picked,
				// and the array needs at least three entries.
				Instantiate (prefeb, bombGeneratePoint [Random.Range (0, 3)].transform.position, Quaternion.identity);
				other.GetComponent<AudioSource>().Play ();
		}



}
