/*
 * Fills the first-charge reward window with three sets of item icons. They are task rewards from
 * one mission record, rewards from the first-charge config table, and VIP rewards from the
 * converted VIP table. Awake wires the charge, close and backdrop buttons and keeps the hidden
 * effect template. Each Open first destroys the effect clones from the previous call. It then sets
 * every icon and attaches a scaled effect clone to each icon whose item has orange quality,
 * recording the clone in lst for the next cleanup.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
public class sdFirstChargeWnd : MonoBehaviour
{
    private GameObject effecttemplate;
    /// <summary>
    /// Effect clones made by Open; they are destroyed and cleared at the start of each Open.
    /// </summary>
    private List<GameObject> lst = new List<GameObject>();
    /// <summary>
    /// Uniform scale given to every effect clone relative to its icon.
    /// </summary>
    private float m_fScale = 0.6f;
    void Awake()
    {
        GameObject chargeBtn = gameObject.transform.FindChild("btn_charge").gameObject;
        UIEventListener.Get(chargeBtn).onClick = Charge_click;

        GameObject closeBtn = gameObject.transform.FindChild("btn_close").gameObject;
        UIEventListener.Get(closeBtn).onClick = Close_Click;

        GameObject closeGrey = gameObject.transform.FindChild("FullscreenFrame/bg_grey").gameObject;
        UIEventListener.Get(closeGrey).onClick = Close_Click;

        effecttemplate = gameObject.transform.FindChild("effect").gameObject;

    }


    public void Open()
    {
        for (int i = 0; i < lst.Count; i++)
        {
            Destroy(lst[i]);
        }
        lst.Clear();
        
        sdItemProperty itemconfig = null;
        // Four slots shared by all three sections, each section overwriting them in turn.
        int[] itemlst = new int[4];
        int[] itemnum = new int[4];



        // Ids are reset but counts are not. In the task section a slot with id 0 is hidden, so its
        // stale count never shows there.
        itemlst[0] = 0;
        itemlst[1] = 0;
        itemlst[2] = 0;
        itemlst[3] = 0;

        // The mission holds only three reward pairs, so slot 3 keeps id 0 and task/$item3 is
        // hidden.
        Mission tempmission = sdConfDataMgr.Instance().m_missionDB[570001] as Mission;
        if (tempmission != null)
        {
            if (tempmission.r0_ItemID != 0)
            {
                itemlst[0] = tempmission.r0_ItemID;
                itemnum[0] = tempmission.r0_Count;
            }
            if (tempmission.r1_ItemID != 0)
            {
                itemlst[1] = tempmission.r1_ItemID;
                itemnum[1] = tempmission.r1_Count;
            }
            if (tempmission.r2_ItemID != 0)
            {
                itemlst[2] = tempmission.r2_ItemID;
                itemnum[2] = tempmission.r2_Count;
            }

            for (int i = 0; i < itemlst.Length; i++)
            {
                // Missing icon objects are skipped here instead of being dereferenced.
                Transform item = gameObject.transform.FindChild("task/$item" + i);
                if (item == null)
                {
                    continue;
                }

                if (itemlst[i] == 0)
                {
                    if (item != null)
                    {
                        item.gameObject.SetActive(false);
                    }
                }
                else
                {
                    GameObject obj = item.gameObject;
                    if (itemlst[i] != 0)
                    {
                        obj.SetActive(true);
                        obj.GetComponent<sdItemIcon_1>().SetInfo((ulong)itemlst[i], itemnum[i]);
                        itemconfig = sdConfDataMgr.Instance().GetItemById(itemlst[i]);
                        // Orange-quality items get a clone of the effect template, centred on the
                        // icon, scaled by m_fScale and tracked in lst.
                        if (itemconfig.Quility == (byte)EquipmentQuility.EQU_ORANGE)
                        {
                            GameObject effectobj = Instantiate(effecttemplate) as GameObject;
                            effectobj.SetActive(true);
                            effectobj.transform.parent = obj.transform;
                            effectobj.transform.localPosition = Vector3.zero;
                            effectobj.transform.localScale = new Vector3(m_fScale, m_fScale, m_fScale);
                            effectobj.transform.localRotation = Quaternion.identity;
                            lst.Add(effectobj);
                        }
                    }
                    else
                    {
                        obj.SetActive(false);
                    }
                }
            }
        }

        sdHashtable rmbfirstcharge = sdConfDataMgr.Instance().GetRmbFirstChargeTable();
        if (rmbfirstcharge != null)
        {
            // Every table row writes into the same four first/$item icons, so the values left
            // showing come from the last row.
            for (int i = 0; i < rmbfirstcharge.Count; i++)
            {
                sdHashtable item = (sdHashtable)rmbfirstcharge.ValueByIndex(i);
                itemlst[0] = (int)item["Item1"];
                itemnum[0] = (int)item["Num1"];
                itemlst[1] = (int)item["Item2"];
                itemnum[1] = (int)item["Num2"];
                itemlst[2] = (int)item["Item3"];
                itemnum[2] = (int)item["Num3"];
                itemlst[3] = (int)item["Item4"];
                itemnum[3] = (int)item["Num4"];
                for (int j = 0; j < itemlst.Length; j++)
                {
                    // Unlike the task section, all four slots here are filled as read, with no
                    // hiding of zero ids.
                    GameObject obj = gameObject.transform.FindChild("first/$item" + j).gameObject;
                    obj.GetComponent<sdItemIcon_1>().SetInfo((ulong)itemlst[j], itemnum[j]);
                    itemconfig = sdConfDataMgr.Instance().GetItemById(itemlst[j]);
                    if (itemconfig.Quility == (byte)EquipmentQuility.EQU_ORANGE)
                    {
                        GameObject effectobj = Instantiate(effecttemplate) as GameObject;
                        effectobj.SetActive(true);
                        effectobj.transform.parent = obj.transform;
                        effectobj.transform.localPosition = Vector3.zero;
                        effectobj.transform.localScale = new Vector3(m_fScale, m_fScale, m_fScale);
                        effectobj.transform.localRotation = Quaternion.identity;
                        lst.Add(effectobj);

                    }
                }
            }
        }

        System.Collections.Hashtable vipInfo = sdConfDataMgr.Instance().ConvertToVipTabToOld();
        // These rewards come from the entry keyed 1 in the converted VIP table.
        VipUpgrade vipupgrade = vipInfo[1] as VipUpgrade;
        itemlst[0] = vipupgrade.VIPItem1;
        itemlst[1] = vipupgrade.VIPItem2;
        itemlst[2] = vipupgrade.VIPItem3;
        itemlst[3] = vipupgrade.VIPItem4;

        itemnum[0] = vipupgrade.VipItemNumber1;
        itemnum[1] = vipupgrade.VipItemNumber2;
        itemnum[2] = vipupgrade.VipItemNumber3;
        itemnum[3] = vipupgrade.VipItemNumber4;

        for (int i = 0; i < itemlst.Length; i++)
        {
            GameObject obj = gameObject.transform.FindChild("vip/$item" + i).gameObject;
            obj.GetComponent<sdItemIcon_1>().SetInfo((ulong)itemlst[i], itemnum[i]);
            itemconfig = sdConfDataMgr.Instance().GetItemById(itemlst[i]);
            if (itemconfig.Quility == (byte)EquipmentQuility.EQU_ORANGE)
            {
                GameObject effectobj = Instantiate(effecttemplate) as GameObject;
                effectobj.SetActive(true);
                effectobj.transform.parent = obj.transform;
                effectobj.transform.localPosition = Vector3.zero;
                effectobj.transform.localScale = new Vector3(m_fScale, m_fScale, m_fScale);
                effectobj.transform.localRotation = Quaternion.identity;
                lst.Add(effectobj);
            }
        }
    }



    private void Charge_click(GameObject obj)
    {
        // The window is closed before the mall opens on its charge tab.
        Close_Click(null);
        Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_CHARGE);
    }

    private void Close_Click(GameObject obj)
    {
        // Both the close button and the grey backdrop lead here, and sdUICharacter does the
        // hiding.
        Singleton<sdUICharacter>.Instance.ShowFirstChargeWnd(false);
    }
}
