
/// <summary>
/// 单抽卡片上的各段动画; card_scale按tweenGroup存放(0,1发牌 2,3翻牌)
/// </summary>
public class stOneTweenUI
{
	/// <summary>
	/// Four entries, one per tween group named above.
	/// </summary>
	public TweenScale[] card_scale = new TweenScale[4];
	public sdUIObjectRotation card_objrotate;
	public TweenScale item_scale;
	public TweenScale effect_scale;
	public TweenScale effect1_scale;
	/// <summary>
	/// A scale tween, though named like a sprite.
	/// </summary>
	public TweenScale sprite_title;
}
