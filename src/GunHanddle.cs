using UnityEngine;

/// <summary>
/// The player's guns: one of them is current, and the set is shown or hidden as one.
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public GameObject[] guns;
	private int currentGun;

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
