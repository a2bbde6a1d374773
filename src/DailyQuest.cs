/*
 * A data-only row with no behaviour; both text fields default to empty rather than null.
 */
using System;

/// <summary>
/// 每日任务表的一行.
/// </summary>
[Serializable]
public class DailyQuest
{
	public int DayQuestType;
	public int DayQuestCount;
	public int DayQuestScore;
	public int ResetEveryday;
	public int DayQuestId;
	public string QuestTitle = string.Empty;
	public string QuestDescription = string.Empty;
}
