using UnityEngine;

/// <summary>
/// 资源加载的参数: 加载完成时原样交给 ResLoadDelegate 回调. userdata0..4 和 info 由调用者自用;
/// pos/rot/scale 给特效池实例化时用; _name 是加载的路径, _reqIndex 为 uint.MaxValue 时 obj 是
/// 已经实例化好的对象(特效池复用), 否则 obj 是需要 Instantiate 的原型.
/// </summary>
public class ResLoadParams
{
	public string info = string.Empty;
	public object userdata0;
	public object userdata1;
	public object userdata2;
	public object userdata3;
	public object userdata4;
	public Vector3 pos = Vector3.zero;
	public Quaternion rot = Quaternion.identity;
	public Vector3 scale = Vector3.one;
	public string _name = string.Empty;
	public uint _reqIndex;
}
