// Stand-in for the radar HUD: the game only switches it on and off.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
