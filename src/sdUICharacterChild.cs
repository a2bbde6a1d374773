
/**
 * @brief 角色子控件
 */
using UnityEngine;
using System.Xml.Serialization;



/// <summary>
/// Registers with the sdUICharacter singleton in Awake and removes itself in OnDestroy; the null
/// check there covers the singleton being gone first.
/// </summary>
public class sdUICharacterChild : MonoBehaviour
{
    private UILabel lblItem;

    public ChildUIType type;                //键类型

    public string strKey = string.Empty;	//键

    public string strFormat = string.Empty; //格式

    private string textValue = string.Empty;//属性值;


    void Awake()
    {
        lblItem = GetComponent<UILabel>();

        Singleton<sdUICharacter>.Instance.RegisterChild(this);

    }

    void OnDestroy()
    {

        if (Singleton<sdUICharacter>.Instance != null)
        {
            Singleton<sdUICharacter>.Instance.RemoveChild(this);
        }

    }

    public string GetValue()
    {
        return textValue;
    }

    //设置界面数据
    public virtual void Notify(string strValue)
    {
        // A disabled component ignores the value completely, so GetValue keeps returning the last
        // value received while enabled.
        if (!this.enabled)
        {
            return;
        }
        textValue = strValue;
        if (lblItem != null)
        {
            // For MilitaryLevel the value is stored but the label text is left unchanged.
            if (strKey == "MilitaryLevel")
                return;
            string value = string.Empty;
            if (strFormat != string.Empty)
            {
                // strFormat takes the value as {0}; e.g. "Lv {0}" with "30" gives "Lv 30".
                value = string.Format(strFormat, strValue);
            }
            else
            {
                value = strValue;
            }

            lblItem.text = value;
        }
    }
}
