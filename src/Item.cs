/*
 * Tracks which items each UI panel holds, describes item properties, and links an NGUI slot to an
 * equipment container. sdItemMgr is a single shared instance whose table maps each panel key to an
 * item list. MoveItem takes an item out of one list, packs the remaining entries together, appends
 * the item to the target list, and can move a second item back the other way. sdItemProperty holds
 * one item's property fields and reads or writes 44 of them by numeric id, which GetAtkDmg uses to
 * turn up to four of them into one weighted damage figure.
 */
using System;
using System.Collections;
using UnityEngine;
using static HeaderProto;

/// <summary>
/// Shared store of per-panel item lists, reached through inst() rather than by constructing new
/// instances.
/// </summary>
public class sdItemMgr
{
    /// <summary>
    /// Each panel's SItemList is stored under its panel key, and MoveItem converts the byte it is
    /// given to that key.
    /// </summary>
    Hashtable m_ItemInfo = new Hashtable();

    /// <summary>
    /// Created once, when the type is first initialised, so every caller of inst() shares one
    /// table.
    /// </summary>
    private static sdItemMgr instance = new sdItemMgr();
    public static sdItemMgr inst()
    {
        return instance;   
    }

	/// <summary>
	/// Returns null when no list has been stored for the panel, because a Hashtable lookup of a
	/// missing key yields null and casting null to a class is allowed.
	/// </summary>
	public SItemList GetItemInfoByType(PanelType type)
    {
        return (SItemList)m_ItemInfo[type];
    }

    /// <summary>
    /// Returns the manager's own table rather than a copy, so adding or removing entries through it
    /// changes what MoveItem and GetItemInfoByType see.
    /// </summary>
    public Hashtable GetItemInfo()
    {
        return m_ItemInfo;
    }

    /// <summary>
    /// Nothing happens if the source panel has no list or holds no item with uuId; in both cases
    /// the destination list is left untouched.
    /// </summary>
    public void MoveItem(byte fromPanel, byte toPanel, ulong uuId, ulong uuOtherId)
    {
        // Keys are stored as boxed PanelType values, so the byte has to be cast before the lookup;
        // a boxed byte would not equal a boxed enum key.
        if (m_ItemInfo[(PanelType)fromPanel] != null)
        {
            SItemList items = (SItemList)m_ItemInfo[(PanelType)fromPanel];

            SUUItemInfo item = null;
            // Only the first m_Count slots are scanned, so the live items are expected to sit
            // packed at the front of the array.
            int count = items.m_Count;

            // One pass removes the match and compacts the list. Take [A,B,C] with count 3 and
            // remove B: at i=1, B is taken and its slot nulled. At i=2, C shifts to slot 1 and
            // slot 2 is nulled, giving [A,C,null] with m_Count 2.
            for (int i = 0; i < count; i++)
            {
                // The shift is tested before the match, so it does not run on the iteration where
                // the item is found, only on later ones.
                if (item != null)
                {
                    items.m_ItemList[i - 1] = items.m_ItemList[i];
                    // Clears the old last slot after its entry has moved down. If the match was
                    // itself the last entry, no shift runs and that slot was already nulled.
                    if (i == count - 1) items.m_ItemList[i] = null;
                }

                // The item == null test stops a second entry with the same uuId from being removed
                // in the same call.
                if (item == null && items.m_ItemList[i] != null && items.m_ItemList[i].m_UUID == uuId)
                {
                    item = items.m_ItemList[i];
                    items.m_ItemList[i] = null;
                    items.m_Count --;
                }
            }

            if (item != null)
            {
                SItemList otherItems = (SItemList)m_ItemInfo[(PanelType)toPanel];

                // The first move into a panel creates its list and registers it under the
                // destination key.
                if (otherItems == null)
                {
                    otherItems = new SItemList();
                    otherItems.m_Count = 0;
                    m_ItemInfo.Add((PanelType)toPanel, otherItems);
                }

                // Appends at index m_Count, the first slot past the packed entries.
                otherItems.m_ItemList.SetValue(item, otherItems.m_Count);
                

                otherItems.m_Count++;

                // 0xffffffffffffffff is ulong.MaxValue. Passing it skips the second pass, so the
                // move goes one way only; any other id is searched for in the destination and
                // moved back to the source.
                if (uuOtherId != 0xffffffffffffffff)
                {
                    item = null;
                    // Counts after the append, so the item just moved in is scanned too.
                    // Continuing the example, if the destination was [X,B] and uuOtherId is X, X
                    // goes to source slot 2, giving [A,C,X]. B then shifts down, leaving the
                    // destination as [B,null].
                    count = otherItems.m_Count;

                    for (int i = 0; i < count; i++)
                    {
                        if (item != null)
                        {
                            otherItems.m_ItemList[i - 1] = otherItems.m_ItemList[i];
                            if (i == count - 1) otherItems.m_ItemList[i] = null;
                        }
                
                        if (item == null && otherItems.m_ItemList[i] != null && otherItems.m_ItemList[i].m_UUID == uuOtherId)
                        {
                            item = otherItems.m_ItemList[i];
                            otherItems.m_ItemList[i] = null;
                            // Appends to the source list after its compaction, so the returned
                            // item lands right after the remaining entries.
                            items.m_ItemList.SetValue(item, items.m_Count);                        
                            items.m_Count ++;
                            otherItems.m_Count --;          
                        }
                    }
                }
            }
        }
    }

}

/// <summary>
/// Flat record of one item's properties. Get and Set reach only the 44 fields from Str to PVPPET by
/// numeric id; every other field is read and written directly.
/// </summary>
public class sdItemProperty
{
    public int ID;
    public string ShowName;
    public int ItemObjType;
    public int Class;
    public int SubClass;
    public int Character;
    public int Expend;
    public int Quility;
    public int Level;
    public int Value;
    public int BindType;
    public int Count;
    public int MaxNum;
    public int ExistTime;
    public int NeedJob;
    public int NeedLevel;
    public int MaxUp;
    public int NeedSex;
    public int SetID;
    public int MainType;
    public int MainType2;
    public int Str;
    public int Int;
    public int Dex;
    public int Sta;
    public int Fai;
    public int MaxHP;
    public int MaxSP;
    public int HPTick;
    public int SPTick;
    public int AtkDmgMin;
    public int AtkDmgMax;
    public int Def;
    public int IceAtt;
    public int FireAtt;
    public int PoisonAtt;
    public int ThunderAtt;
    public int IceDef;
    public int FireDef;
    public int PoisonDef;
    public int ThunderDef;
    public int Pierce;
    public int Hit;
    public int Dodge;
    public int Cri;
    public int Flex;
    public int CriDmg;
    public int CriDmgDef;
    public int BodySize;
    public int AttSize;
    public int AttSpeedModPer;
    public int MoveSpeedModPer;
    public int PiercePer;
    public int HitPer;
    public int DodgePer;
    public int CriPer;
    public int FlexPer;
    public int AttSpeed;	
    public int MoveSpeed;	
    public int MaxEP;
    public int MaxAP;
    public int ExpPer;
    public int MoneyPer;
    public int PVPROLE;
    public int PVPPET;
    public int Up1;
    public int Up2;
    public int Up3;
    public int EffectID1;
    public int EffectID2;
    public int EffectID3;
    public int RandomMin;
    public int RandomMax;
    public int HoleMin;
    public int HoleMax;
    public int HolePos;
    public int UpMin;
    public int UpMax;
    public int CanUse;
    public int UseNum;
    public int CoolDownTime;
    public int SetTime;
    public int UseCondition;
    public int Effect;
    public int IntExtra1;
    public int IntExtra2;
    public int IntExtra3;
    public int IntExtra4;
    public string StringExtra1;
    public string StringExtra2;
    public string StringExtra3;
    public string StringExtra4;
    public string IconPath;
    public string Filename;
    public string FilenameW;
    public string FilePart;
    public string Description;
    public int SoundMat;
    public int IconID;
    public string EventUse;
    public string EventAddBag;
	public int UpBaseExp;
    public int UpBaseMoney;
    public int SuitID;
    public int DropID;
    public int GatherCostCount;
    public int GatherItemID;
    public int GatherCount;
    public int GenItemID;
    public int GenItemCount;
    public string GetID; 
    public int ItemExp;
    public int ItemMoney;
    public int UpGroup;
    public int PetExp;
    public int UseCostItemID;
    public int UseCostItemNum;
    public int SapFront_Up;
    public int SapFront_SapID;
    public int SapFront_RDDrop;
    public int SapFront_RDDropPer;
    public int SapFront_RDDrop2;
    public int SapFront_RDDrop2Per;
    public int EquipFront_EquipMoney;
    public int EquipFront_UnEquipMoney;
    public string EventUp;
    public int MainBase;
    public int TempCount;
    public int BookID;
    public int ExcPetID;
    public int IsTransparent;
    public int ActiveSuitID;
    public int Avatar_Type;
    public int Avatar_PropertyMin;
    public int Avatar_PropertyMax;
    public int Avatar2_Type;
    public int Avatar2_PropertyMin;
    public int Avatar2_PropertyMax;
    public int Avatar3_Type;
    public int Avatar3_PropertyMin;
    public int Avatar3_PropertyMax;

    /// <summary>
    /// Maps ids 0 to 43 onto the stat fields in declaration order; for example, id 9 reads
    /// AtkDmgMin.
    /// </summary>
    public int Get(int id)
    {
        switch (id)
        {
            case 0:	return Str;
		    case 1:	return Int;
		    case 2:	return Dex;
		    case 3:	return Sta;
		    case 4:	return Fai;
		    case 5:	return MaxHP;
		    case 6:	return MaxSP;
		    case 7:	return HPTick;
		    case 8:	return SPTick;
		    case 9:	return AtkDmgMin;
		    case 10:	return AtkDmgMax;		
		    case 11:	return Def;		
		    case 12:	return IceAtt;		
		    case 13:	return FireAtt;
		    case 14:	return PoisonAtt;
		    case 15:	return ThunderAtt;
		    case 16:	return IceDef;		
		    case 17:	return FireDef;
		    case 18:	return PoisonDef;
		    case 19:	return ThunderDef;			
		    case 20:	return Pierce;
		    case 21:	return Hit;
		    case 22:	return Dodge;
		    case 23:	return Cri;
		    case 24:	return Flex;
		    case 25:	return CriDmg;
		    case 26:	return CriDmgDef;
		    case 27:	return BodySize;
		    case 28:	return AttSize;		
		    case 29:	return AttSpeedModPer;
		    case 30:	return MoveSpeedModPer;		    
		    case 31:	return PiercePer;
		    case 32:	return HitPer;
		    case 33:	return DodgePer;
		    case 34:	return CriPer;
		    case 35:	return FlexPer;	
		    case 36:	return AttSpeed;	
		    case 37:	return MoveSpeed;	
		    case 38:	return MaxEP;
		    case 39:	return MaxAP;
		    case 40:	return ExpPer;
		    case 41:	return MoneyPer;
		    case 42:	return PVPROLE;
		    case 43:	return PVPPET;
		    // Any id outside 0 to 43 reads as 0 rather than throwing.
		    default:	return 0;
        }
    }

    /// <summary>
    /// Uses the same id mapping as Get; an id outside 0 to 43 is silently ignored.
    /// </summary>
    public void Set(int id, int val)
    {
        switch (id)
        {
            case 0: Str = val; break;
            case 1: Int = val; break;
            case 2: Dex = val; break;
            case 3: Sta = val; break;
            case 4: Fai = val; break;
            case 5: MaxHP = val; break;
            case 6: MaxSP = val; break;
            case 7: HPTick = val; break;
            case 8: SPTick = val; break;
            case 9: AtkDmgMin = val; break;
            case 10: AtkDmgMax = val; break;
            case 11: Def = val; break;
            case 12: IceAtt = val; break;
            case 13: FireAtt = val; break;
            case 14: PoisonAtt = val; break;
            case 15: ThunderAtt = val; break;
            case 16: IceDef = val; break;
            case 17: FireDef = val; break;
            case 18: PoisonDef = val; break;
            case 19: ThunderDef = val; break;
            case 20: Pierce = val; break;
            case 21: Hit = val; break;
            case 22: Dodge = val; break;
            case 23: Cri = val; break;
            case 24: Flex = val; break;
            case 25: CriDmg = val; break;
            case 26: CriDmgDef = val; break;
            case 27: BodySize = val; break;
            case 28: AttSize = val; break;
            case 29: AttSpeedModPer = val; break;
            case 30: MoveSpeedModPer = val; break;
            case 31: PiercePer = val; break;
            case 32: HitPer = val; break;
            case 33: DodgePer = val; break;
            case 34: CriPer = val; break;
            case 35: FlexPer = val; break;
            case 36: AttSpeed = val; break;
            case 37: MoveSpeed = val; break;
            case 38: MaxEP = val; break;
            case 39: MaxAP = val; break;
            case 40: ExpPer = val; break;
            case 41: MoneyPer = val; break;
            case 42: PVPROLE = val; break;
            case 43: PVPPET = val; break;
        }
    }

    /// <summary>
    /// Adds together the weighted values of up to four properties, each chosen by one of IntExtra1
    /// to IntExtra4.
    /// </summary>
    public int GetAtkDmg()
    {
        float atkdmg = 0;
        // The same number is used twice: cast to EProperty to pick the weight, and passed to Get
        // to read the field value.
        atkdmg += GetAtkDmgByProperty((HeaderProto.EProperty)IntExtra1, Get(IntExtra1));
        atkdmg += GetAtkDmgByProperty((HeaderProto.EProperty)IntExtra2, Get(IntExtra2));
        atkdmg += GetAtkDmgByProperty((HeaderProto.EProperty)IntExtra3, Get(IntExtra3));
        atkdmg += GetAtkDmgByProperty((HeaderProto.EProperty)IntExtra4, Get(IntExtra4));

        // The float total is truncated toward zero, so a sum of 13.9 returns 13.
        return (int)atkdmg;
    }

    /// <summary>
    /// Multiplies value by a fixed weight chosen by property. For example, PROPERTY_Pierce with
    /// value 50 gives 50 × 0.28 = 14.
    /// </summary>
    public static float GetAtkDmgByProperty(HeaderProto.EProperty property, int value)
    {
        float atkdmg = 0;
        switch (property)
        {
            case HeaderProto.EProperty.PROPERTY_BaseMax:
                atkdmg = value * 0.04f;
                break;
            case HeaderProto.EProperty.PROPERTY_AtkDmgMax:
                atkdmg = value * 0.13f;
                break;
            case HeaderProto.EProperty.PROPERTY_AtkDmgMin:
                atkdmg = value * 0.21f;
                break;
            case HeaderProto.EProperty.PROPERTY_Def:
                atkdmg = value * 0.37f;
                break;
            case HeaderProto.EProperty.PROPERTY_Pierce:
                atkdmg = value * 0.28f;
                break;
            case HeaderProto.EProperty.PROPERTY_Hit:
                atkdmg = value * 0.74f;
                break;
            case HeaderProto.EProperty.PROPERTY_Dodge:
                atkdmg = value * 0.98f;
                break;
            case HeaderProto.EProperty.PROPERTY_Cri:
                atkdmg = value * 0.87f;
                break;
            case HeaderProto.EProperty.PROPERTY_Flex:
                atkdmg = value * 0.87f;
                break;
            case HeaderProto.EProperty.PROPERTY_CriDmg:
                atkdmg = value * 0.36f;
                break;
            case HeaderProto.EProperty.PROPERTY_CriDmgDef:
                atkdmg = value * 0.36f;
                break;
            case HeaderProto.EProperty.PROPERTY_IceAtt:
                atkdmg = value * 0.32f;
                break;
            case HeaderProto.EProperty.PROPERTY_FireAtt:
                atkdmg = value * 0.32f;
                break;
            case HeaderProto.EProperty.PROPERTY_PoisonAtt:
                atkdmg = value * 0.32f;
                break;
            case HeaderProto.EProperty.PROPERTY_ThunderAtt:
                atkdmg = value * 0.32f;
                break;
            case HeaderProto.EProperty.PROPERTY_IceDef:
                atkdmg = value * 0.36f;
                break;
            case HeaderProto.EProperty.PROPERTY_FireDef:
                atkdmg = value * 0.36f;
                break;
            case HeaderProto.EProperty.PROPERTY_PoisonDef:
                atkdmg = value * 0.36f;
                break;
            case HeaderProto.EProperty.PROPERTY_ThunderDef:
                atkdmg = value * 0.36f;
                break;
            
        }
        // A property not listed in the switch contributes 0.
        return atkdmg;
    }
}


/// <summary>
/// Registers the component in Unity's Add Component menu under the given path.
/// </summary>
[AddComponentMenu("NGUI/UI Item Slot")]
public class sdItemSlot : UIItemSlot
{
	/// <summary>
	/// Container whose slot this component shows and changes; when it is null, the slot stays empty
	/// and keeps nothing.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;
    

    
    /// <summary>
    /// The item shown is whatever the equipment holds in the configured slot, or null when no
    /// equipment is assigned.
    /// </summary>
    protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

    /// <summary>
    /// With equipment assigned, the swap is delegated to it and its result is returned. Without
    /// equipment, the incoming item is handed straight back, so nothing is stored.
    /// </summary>
    protected override InvGameItem Replace (InvGameItem item)
    {
        if(equipment != null)
            return equipment.Replace(slot, item);
        else
            return item;
    }

}
