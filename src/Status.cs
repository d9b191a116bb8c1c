using UnityEngine;

/// <summary>
/// Health of a deer, soldier or attacker; at 0 or below it is dead.
/// </summary>
public class Status : MonoBehaviour
{
	public int hp = 100;
}
