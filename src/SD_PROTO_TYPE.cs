/// <summary>
/// Depth (z) passed with CS_ROLE_INF_REQ for the role tip window; the character panel uses the
/// default depth 0.
/// </summary>
public static class SD_PROTO_TYPE
{
	public const int PANEL_CHARACTER = 0;
}
