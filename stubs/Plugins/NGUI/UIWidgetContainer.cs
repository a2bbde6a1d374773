// Stand-in for the NGUI plug-in (see README): UIWidgetContainer, the base of controls that hold widgets.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}
