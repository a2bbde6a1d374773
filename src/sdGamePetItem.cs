// ±¦Îï×°±¸ÊôÐÔ
public class sdGamePetItem : sdGameItem
{
	public string strName = string.Empty;				// ÕÙ»½Ê¦×¨ÊôÃû×Ö
	public int iCharacter = -1;							// ÕÙ»½Ê¦×¨ÊôÐÔ¸ñ
	public int iRandomPropID;							// Ëæ»úÊôÐÔËùÐèID
	public int needLevel;
	public int iBookID;									// ÊéID
	public int iExcPetID;								// ´ø¶îÍââîÀû±«³èÎâµÄID
	
	public int GetAtkDmg()
	{
		// Adds the template's attack damage to the bonus from the random property. If templateID
		// is not found, the result is 0, without the bonus.
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(templateID);
		if(prop != null)
			return prop.GetAtkDmg() + GetRandomPropertyAtkDmg(iRandomPropID);
		else
			return 0;
	}
	
	/// <summary>
	/// Sums attack damage from the buff effects attached to a random property. Only nonzero effect
	/// IDs present in the effect table whose type is 6 count. An ID of 0 or less returns 0.
	/// </summary>
	public static int GetRandomPropertyAtkDmg(int RandomPropID)
	{
		float ret = 0.0f;
		if(RandomPropID > 0)
		{
			sdHashtable RandomPropPool = sdConfDataMgr.Instance().m_Buff;
			if(RandomPropPool != null)
			{
				SBuffProperty prop = RandomPropPool[RandomPropID] as SBuffProperty;
				if(prop != null)
				{
					int[] attachBuff = prop.adwBuffEffect_8_;
					for(int i=0; i<attachBuff.Length; i++)
					{
						if(attachBuff[i] != 0)
						{
							sdHashtable bufferEffect = sdConfDataMgr.Instance().m_BuffEffect;
							if(bufferEffect.ContainsKey(attachBuff[i]))
							{
								SBuffEffect effect = (SBuffEffect)(bufferEffect[attachBuff[i]]);
								if(effect.byEffectType == 6)
								{
									ret += sdItemProperty.GetAtkDmgByProperty((HeaderProto.EProperty)effect.byEffectExplain, effect.dwOperationData1);
								}
							}
						}
					}
				}
			}
		}
		
		// The float total is truncated, so 12.9 becomes 12.
		return (int)ret;
	}
}
