/*
 * Fills and shows the level-up popup from the stat changes stored in sdUICharacter.lvupChange. The
 * main stat depends on the character's base job. The popup also shows attack, defence and HP gains
 * and a level line, then plays the level-up sound.
 */
using UnityEngine;

public class sdLevelUpPanel : MonoBehaviour
{
    public UILabel mainName;
    public UILabel mainPro;
    public UILabel attPro;
    public UILabel defPro;
    public UILabel hpPro;
    public UILabel lvChange;

    public void ShowPanel()
    {
        // Nothing is shown unless lvupChange has a "Level" entry. The other keys read below are
        // expected to exist alongside it.
        if (!Singleton<sdUICharacter>.Instance.lvupChange.Contains("Level"))
            return;
        string shuxian = string.Empty;
        // The job value is turned into an int through its string form before the switch maps it to
        // a stat key.
        int nJob = int.Parse(sdGlobalDatabase.Instance.mainChar.BaseJob.ToString());
        //0-none, 1-Warrior, 4-Wizzard, 7-Archer,  10-Paladin
        switch (nJob)
        {
            case 1:
                shuxian = "Str";
                break;
            case 4:
                shuxian = "Int";
                break;
            case 7:
                shuxian = "Dex";
                break;
            case 10:
                shuxian = "Fai";
                break;
        }
        mainName.text = sdConfDataMgr.Instance().GetShowStr(shuxian) + ":";
        mainPro.text = "+" + Singleton<sdUICharacter>.Instance.lvupChange[shuxian].ToString();
        attPro.text = "+" + Singleton<sdUICharacter>.Instance.lvupChange["AttDmg"].ToString();
        defPro.text = "+" + Singleton<sdUICharacter>.Instance.lvupChange["Def"].ToString();
        hpPro.text = "+" + Singleton<sdUICharacter>.Instance.lvupChange["HP"].ToString();

        string cyellow = sdConfDataMgr.Instance().GetColorHex(Color.yellow);
        string cwhite = sdConfDataMgr.Instance().GetColorHex(Color.white);
        // The "Level" entry fills the left side of "Lv.X >> Lv.Y", and the current base level
        // fills the right side. The [..] pairs are colour codes with yellow for "Lv." and white
        // for the numbers.
        int nChange = int.Parse(Singleton<sdUICharacter>.Instance.lvupChange["Level"].ToString());
        sdPlayerProperty prop = sdGlobalDatabase.Instance.MainCharBaseProp;
        int nLevelNow = prop.Level;
        lvChange.text = string.Format("[{0}]Lv.[{1}]{2}  >>  [{0}]Lv.[{1}]{3}",cyellow,cwhite,nChange,nLevelNow);

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/level_up.wav", 1f, 0);
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

}
