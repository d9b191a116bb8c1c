// Stand-in for Unity's standard first-person input controller: the game only switches it on and
// off, and the host moves or turns the player only while it is enabled.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}
