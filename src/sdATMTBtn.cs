/*
 * A button that switches the fight UI's ATMT mode. The mode index comes from the GameObject's
 * name, and the switch is refused in some level types.
 */
using UnityEngine;

public class sdATMTBtn : MonoBehaviour {
    void Start()
    {
        
    }
    void Update()
    {
        
    }

    void OnClick()
    {
        // In WorldHero and GuildMine levels, a yellow message line is shown and no switch happens.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("cannotswitchatmt"), MSGCOLOR.Yellow);
            return;
        }
        sdFightUi_1 f1 = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
        // Names map to indexes: atmt_mt to 0, atmt_at to 1 and atmt_atf to 2. Any other name does
        // nothing, so renaming the object disables the button.
        if (gameObject.name == "atmt_mt")
            f1.SwitchATMT(0);
        else if (gameObject.name == "atmt_at")
            f1.SwitchATMT(1);
        else if (gameObject.name == "atmt_atf")
            f1.SwitchATMT(2);
    }
}
