using UnityEngine;

/// <summary>
/// 手势初始化: the finger-input object's script; it holds the main character's finger control
/// (sdGlobalDatabase.GetFingerControl).
/// </summary>
public class FingerGesturesInitializer : MonoBehaviour
{
	public FingerControl CharFingerControl;
}
