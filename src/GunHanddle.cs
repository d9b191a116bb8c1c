using UnityEngine;

/// <summary>
/// The player's guns: one of them is current, and the set is shown or hidden as one. The shown gun
/// fires along the player's forward.
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public GameObject[] guns;
	public float range = 100f;
	public int[] damage = { 100, 100, 100, 100 };
	private int currentGun;

	void Start ()
	{
		// The round opens on MainGame's gun screen, which closes when a gun is chosen.
		Global.selectGuns = true;
	}

	void Update ()
	{
		// Panels, the gun screen and the kill screen hide the guns, so none fires then.
		if (!Input.GetButtonDown ("Fire1") || !guns [currentGun].activeSelf) {
			return;
		}
		RaycastHit hit;
		if (Physics.Linecast (transform.position, transform.position + transform.forward * range, out hit)) {
			Status status = hit.collider.GetComponent<Status> ();
			if (status != null && status.hp > 0) {
				status.hp -= damage [currentGun];
				// A dead deer counts toward the win and leaves, so the timer no longer counts it.
				if (status.hp <= 0 && hit.collider.tag == "stag") {
					Global.deadCount++;
					Destroy (hit.collider.gameObject);
				}
			}
		}
	}

	public void HideAllGuns ()
	{
		foreach (GameObject gun in guns) {
			gun.SetActive (false);
		}
	}

	public void showGuns ()
	{
		HideAllGuns ();
		guns [currentGun].SetActive (true);
	}

	public void SwitchGun (int index)
	{
		currentGun = index;
		showGuns ();
	}
}
