// Stand-in for the NGUI plug-in (see README): UIPlaySound, plays a sound when its object is clicked.
// Callers only switch it on or off; there is no audio output to play to.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
}
