/*
 * Handles presses on the pet-drug shortcut; releasing does nothing. On press-down it returns
 * without effect if the main character is skill-limited, has buff (4, 10006), the icon is cooling
 * down, no pet drug is equipped or no uses remain. Otherwise the drug is used directly through
 * sdGameItemMgr, or a CS_USE_PETDRUG_REQ message is sent in the listed level types.
 */
using UnityEngine;

class sdPetDrugSkillShortCutIcon : sdShortCutIcon
{
	protected override void OnPress(bool isDown)
	{
		if (isDown)
		{
            if (Singleton<sdGlobalDatabase>.Instance.mainChar.CheckDebuffState(HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL) == true)
            {
                return;
            }

            if (Singleton<sdGlobalDatabase>.Instance.mainChar.CheckBuff(4, 10006) == true)
            {
                return;
            }
            if (cooldown > 0.0f)
            {
                return;
            }

            sdGameItem petdrug = Singleton<sdGameItemMgr>.Instance.GetEquipPetDrugItem();
            if (petdrug != null)
            {  
                if (sdUICharacter.Instance.PetDrugUseTimes() > 0)
                {
                    // In these seven level types the use goes out as a request message. Every
                    // other level type applies the drug locally through UsePetDrug.
                    if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.DeadOrAlive
                        && sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVE
                        && sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVP_Sync
                        && sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVP_TeamSync
                        && sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildWar
                        && sdGameLevel.instance.levelType != sdGameLevel.LevelType.DualBattle
						&& sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVP_15V15)
                    {
                        Singleton<sdGameItemMgr>.Instance.UsePetDrug(petdrug.templateID);
                    }
                    else
                    {
                        sdItemMsg.Send_CS_USE_PETDRUG_REQ(petdrug.templateID);
                    }
                }
            }
		}
	}
}
