// Stand-in for the NGUI plug-in (see README): SpringPanel, eases a scroll view to a position.
// Callers only switch it off (enabled = false); nothing here starts a spring.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
}
