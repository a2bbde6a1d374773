using UnityEngine;

/// <summary>
/// 剧情对话, 挂在关卡物体上; 对话进行时物体处于激活状态
/// </summary>
public class sdGuideDialogue : MonoBehaviour
{
}
