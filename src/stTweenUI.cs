
/// <summary>
/// 十连抽一张卡片上的各段动画
/// </summary>
public class stTweenUI
{
	/// <summary>
	/// Unlike stOneTweenUI, the card here has one TweenScale, not an array of four.
	/// </summary>
	public TweenPosition item_pos;				//发牌位移
	public TweenPosition item_y_pos;			//上下浮动
	public TweenRotation card_rotate;			//翻牌旋转
	public TweenScale card_scale;				//卡片缩放
	public sdUIObjectRotation card_objrotate;	//卡片翻转
	public TweenScale item_scale;				//物品缩放
	public TweenScale effect_scale;				//特效1
	public TweenScale effect1_scale;			//特效2
}
