/// <summary>
/// State of a guild party in SGuildParty.m_State (0 not ready, 1 started); a party whose
/// notification carries an end or overdue state is removed from the list.
/// </summary>
public enum SGuildPartyState
{
	EGuildParty_PartyEnd = 2,
	EGuildParty_PartyOverdue = 3,
}
