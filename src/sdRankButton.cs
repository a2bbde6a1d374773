/*
 * On click, only an object named divineInfo calls the role tip window's ShowDivineInfo with false
 * and ulong.MaxValue.
 */
using UnityEngine;

public class sdRankButton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    void OnClick()
    {
        if (gameObject.name == "divineInfo")
        {
            Singleton<sdUICharacter>.Instance.roleTipWnd.GetComponent<sdRoleTipWnd>().ShowDivineInfo(false, ulong.MaxValue);
        }
    }
}
