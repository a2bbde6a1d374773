// Stand-in for the NGUI plug-in (see README): UIFont, a bitmap font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
