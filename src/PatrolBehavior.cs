using UnityEngine;

/// <summary>
/// Walks its object from point to point of patrolPoints at patrolWalkSpeed, looping, facing where it
/// goes with a clip of patrolWalkAnimationList playing; it stands still while the game is paused.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
	public Transform[] patrolPoints;
	public AnimationClip[] patrolWalkAnimationList;
	public float patrolWalkSpeed = 1f;
	private int nextPoint;

	void Start ()
	{
		animation.Play (patrolWalkAnimationList [Random.Range (0, patrolWalkAnimationList.Length)].name, PlayMode.StopAll);
	}

	void Update ()
	{
		if (Global.isPause) {
			return;
		}
		Vector3 way = patrolPoints [nextPoint].position - transform.position;
		float step = patrolWalkSpeed * Time.deltaTime;
		if (way.magnitude <= step) {
			transform.position = patrolPoints [nextPoint].position;
			nextPoint = (nextPoint + 1) % patrolPoints.Length;
		} else {
			transform.forward = way;
			transform.Translate (Vector3.forward * step);
		}
	}
}
