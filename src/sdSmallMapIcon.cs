/*
 * Per-icon state: matched ID, pending-destroy mark, and a style type starting at 127, a value no
 * style branch uses.
 */
using UnityEngine;

public class sdSmallMapIcon : MonoBehaviour
{
    public ulong m_ID = 0;
    public bool m_bDestroy = false;
    public byte m_nType = 127;
}
