/*
 * Empty MonoBehaviour component; it defines no fields, state or behaviour.
 */
using UnityEngine;

public class sdVoiceTipControl : MonoBehaviour
{
    public sdVoiceTipControl()
    {
    }
}
