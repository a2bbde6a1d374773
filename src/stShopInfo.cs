/// <summary>
/// Client state of one shop (sdMysteryShopMgr.ShopInfo, indexed by shop type). Times are in
/// sdGlobalDatabase.TimeNow ticks.
/// </summary>
public class stShopInfo
{
	public bool bOpen;
	public long m_RemainOpenTime;
	public byte NotifyState;
	public int m_RefreshedCount;
	public long m_RefreshTime;
	public bool bRefreshEnable;
}
