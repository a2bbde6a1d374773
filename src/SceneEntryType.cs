/// <summary>
/// Activity ids asked for with CS_GET_ACTIVITY_STATUS_REQ. The trade window asks for 13 when it
/// opens the black market tab; the trade section takes the id before it.
/// </summary>
public enum SceneEntryType
{
	TradeSection = 12,
	BlackMarket = 13,
}
