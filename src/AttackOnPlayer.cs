using UnityEngine;

/// <summary>
/// Attacks when a collider tagged "attack" enters this trigger while status.hp is above zero.
/// </summary>
public class AttackOnPlayer : MonoBehaviour
{
	public PatrolBehavior patrolBehavior;
	public Status status;
	public AnimationClip[] attackAnimation;
	private GunHanddle gunHanddler;
	/// <summary>
	/// Static, so every instance shares the one texture loaded in Start.
	/// </summary>
	private static Texture killScreenEffect = null; // show red screen when zombie kill player
	private AttackOnPlayer scriptAttackOnPlayer;

	private bool showKillScreenEffect;
	/// <summary>
	/// Unused: an attack sets Global.attack, which the round reads.
	/// </summary>
	public static bool attack;

	// Start
	void Start ()
	{
		scriptAttackOnPlayer = this;

		// init texture
		killScreenEffect = Resources.Load ("kill-screen-effect") as Texture;
		gunHanddler = GameObject.Find ("Player").GetComponent<GunHanddle> ();
	}

	void OnTriggerEnter (Collider other)
	{
		print(other.tag);
		if (status.hp > 0 && other.tag == "attack") {
			// disable patrol script
			patrolBehavior.enabled = false;

			// Points forward straight at the player; any height difference tilts the enemy too.
			transform.forward = other.transform.position - transform.position;
			// Picks a random clip from all entries, since Range's upper bound is exclusive.
			animation.CrossFade (attackAnimation[Random.Range (0, attackAnimation.GetLength (0))].name, 0.2f, PlayMode.StopAll);
			showKillScreenEffect = true;
			gunHanddler.HideAllGuns ();
			Global.attack = true;
		}
	}

	// OnGUI
	void OnGUI ()
	{
		if (showKillScreenEffect) {
			// show screen
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), killScreenEffect);
		}
	}
}
