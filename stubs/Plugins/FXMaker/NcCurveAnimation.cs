// Stand-in for the FXMaker effect plug-in (see README): NcCurveAnimation. Callers only look for it on effects.
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
}
