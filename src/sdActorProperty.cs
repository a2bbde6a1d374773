/*
 * Stores an actor's attributes, combat stats, modifiers and identity data as public fields. Get
 * and Set map a numeric PROPERTY id to one of the stat fields through a switch, and
 * NameToMemberValue reads any public int field by its name through reflection. Setting either
 * attack damage bound on the object whose DBID matches the main character's base property also
 * pushes the average damage to the character UI. Clone builds a new instance and fills it through
 * InternalClone, which copies field by field and bypasses Set.
 */
using System.Collections;
using System.Reflection;

public class sdActorProperty
{
    /// <summary>
    /// Primary attributes; these, and every stat and modifier declared below down to HitSPTick,
    /// have a PROPERTY case in both Get and Set.
    /// </summary>
    public int Str = 0;
    public int Int = 0;
    public int Dex = 0;
    public int Sta = 0;
    public int Fai = 0;

    public int MaxHP = 0;
    public int MaxSP = 0;
    public int HPTick = 0;
    public int SPTick = 0;
    /// <summary>
    /// AtkDmgMin and AtkDmgMax form the range whose integer mean Set reports to the character UI.
    /// </summary>
    public int AtkDmgMin = 0;
    public int AtkDmgMax = 0;
    public int Def = 0;
    public int IceAtt = 0;
    public int FireAtt = 0;
    public int PoisonAtt = 0;
    public int ThunderAtt = 0;
    public int IceDef = 0;
    public int FireDef = 0;
    public int PoisonDef = 0;
    public int ThunderDef = 0;
    public int Pierce = 0;
    public int Hit = 0;
    public int Dodge = 0;
    public int Cri = 0;
    public int Flex = 0;
    public int CriDmg = 0;
    public int CriDmgDef = 0;
    public int BodySize = 0;
    public int AttSize = 0;
    public int AttSpeedModPer = 0;
    public int MoveSpeedModPer = 0;
    public int PiercePer = 0;
    public int HitPer = 0;
    public int DodgePer = 0;
	public int CriPer = 0;
	public int FlexPer = 0;
	public int AttSpeed = 0;
	public int MoveSpeed = 0;
    public int MaxEP = 0;
    public int MaxAP = 0;
    public int ExpPer = 0;
    public int MoneyPer = 0;
    public int PVPROLE = 0;
    public int PVPPET = 0;

	public int HP = 0;                               //HP
	public int SP = 0;                               //SP
	/// <summary>
	/// Runtime modifiers, together with the current HP and SP, are reachable by id through Get and
	/// Set like the stats above.
	/// </summary>
	public int HurtOtherModify = 0;
	public int PhysicsModify = 0;
	public int IceModify = 0;
	public int FireModify = 0;
	public int PoisonModify = 0;
	public int ThunderModify = 0;
	public int BeCuredHpModify = 0;
	public int CureHpModify = 0;
	public int StunModify = 0;
	public int BeHurtModify = 0;
	public int HitSPTick = 0;

    /// <summary>
    /// Identity and progression fields have no case in Get or Set, so they are read and written
    /// directly, through NameToMemberValue for the int ones, or copied by InternalClone.
    /// </summary>
    public int EP = 0;
    public int Level = 0;
    public int BaseJob = 0;
    /// <summary>
    /// Job is a byte, so NameToMemberValue returns 0 for it because that method only unboxes fields
    /// whose value is an int.
    /// </summary>
    public byte Job = 0;
    public int Sex = 0;
    public int BodyType = 0;
    public ulong ObjID = 0;
    /// <summary>
    /// DBID is the key Set compares with the main character's base property to decide whether
    /// attack damage changes reach the UI; InternalClone copies it, so a clone of the main
    /// character matches as well.
    /// </summary>
    public ulong DBID = 0;
    public int RoleIndex = 0;
    public ulong DigitID = 0;
    /// <summary>
    /// Name starts as null; InternalClone copies the reference, and since strings are immutable the
    /// clone and the source cannot change each other through it.
    /// </summary>
    public string Name = null;

    public sdActorProperty()
    {
    }

    /// <summary>
    /// Casts id to PROPERTY and returns the matching stat field; the cast itself never fails, so
    /// any int is accepted.
    /// </summary>
    public int Get( int id )
    {
        switch( (PROPERTY)id )
        {
            case PROPERTY.STR:             return Str;            
            case PROPERTY.INT:             return Int;            
            case PROPERTY.DEX:             return Dex;            
            case PROPERTY.STA:             return Sta;            
            case PROPERTY.FAI:             return Fai; 
                                                                   
            case PROPERTY.MAXHP:           return MaxHP;          
            case PROPERTY.MAXSP:           return MaxSP;          
            case PROPERTY.HPTICK:          return HPTick;         
            case PROPERTY.SPTICK:          return SPTick;         
            case PROPERTY.ATKDMGMIN:       return AtkDmgMin;     
            case PROPERTY.ATKDMGMAX:       return AtkDmgMax;     
            case PROPERTY.DEF:             return Def;            
            case PROPERTY.ICEATT:          return IceAtt;         
            case PROPERTY.FIREATT:         return FireAtt;        
            case PROPERTY.POISONATT:       return PoisonAtt;      
            case PROPERTY.THUNDERATT:      return ThunderAtt;     
            case PROPERTY.ICEDEF:          return IceDef;         
            case PROPERTY.FIREDEF:         return FireDef;        
            case PROPERTY.POISONDEF:       return PoisonDef;      
            case PROPERTY.THUNDERDEF:      return ThunderDef;     
            case PROPERTY.PIERCE:          return Pierce;         
            case PROPERTY.HIT:             return Hit;            
            case PROPERTY.DODGE:           return Dodge;          
            case PROPERTY.CRI:             return Cri;            
            case PROPERTY.FLEX:            return Flex;           
            case PROPERTY.CRIDMG:          return CriDmg;        
            case PROPERTY.CRIDMGDEF:       return CriDmgDef;      
            case PROPERTY.BODYSIZE:        return BodySize;       
            case PROPERTY.ATTSIZE:         return AttSize;        
            case PROPERTY.ATTSPEEDMODPER:  return AttSpeedModPer;
            case PROPERTY.MOVESPEEDMODPER: return MoveSpeedModPer;
            case PROPERTY.PIERCEPER:       return PiercePer;      
            case PROPERTY.HITPER:          return HitPer;         
            case PROPERTY.DODGEPER:        return DodgePer;       
            case PROPERTY.CRIPER:          return CriPer;         
            case PROPERTY.FLEXPER:         return FlexPer;        
            case PROPERTY.ATTSPEED:        return AttSpeed;       
            case PROPERTY.MOVESPEED:       return MoveSpeed;      
            case PROPERTY.MAXEP:           return MaxEP;          
            case PROPERTY.MAXAP:           return MaxAP;          
            case PROPERTY.EXPPER:          return ExpPer;         
            case PROPERTY.MONEYPER:        return MoneyPer;
            case PROPERTY.PVPROLE:         return PVPROLE;       
            case PROPERTY.PVPPET:          return PVPPET;         
            
            case PROPERTY.HP:                    return HP;
            case PROPERTY.SP:                    return SP;
            case PROPERTY.HURTOTHERMODIFY:       return HurtOtherModify;
            case PROPERTY.PHYSICSMODIFY:         return PhysicsModify;
            case PROPERTY.ICEMODIFY:             return IceModify;
            case PROPERTY.FIREMODIFY:            return FireModify;
            case PROPERTY.POISONMODIFY:          return PoisonModify;
            case PROPERTY.THUNDERMODIFY:         return ThunderModify;
            case PROPERTY.BECUREDHPMODIFY:       return BeCuredHpModify;
            case PROPERTY.CUREHPMODIFY:          return CureHpModify;
            case PROPERTY.STUNMODIFY:            return StunModify;
            case PROPERTY.BEHURTMODIFY:          return BeHurtModify;
            case PROPERTY.HITSPTICK:             return HitSPTick;
        }

        // Fallback for ids with no case above, so a result of 0 cannot tell a zero stat from an id
        // this switch does not know.
        return 0;
    }

    /// <summary>
    /// Casts id to PROPERTY and stores val in the matching field; an id with no case is ignored
    /// without any error. Only the ATKDMGMIN and ATKDMGMAX cases do anything beyond the assignment.
    /// </summary>
    public void Set( int id, int val )
    {
        switch( (PROPERTY)id )
        {
            case PROPERTY.STR:  
                Str = val;
                break;
            case PROPERTY.INT:
                Int = val;
                break;
            case PROPERTY.DEX:
                Dex = val; 
                break;
            case PROPERTY.STA:
                Sta = val;
                break;
            case PROPERTY.FAI: 
                Fai = val;
                break;
                                              
            case PROPERTY.MAXHP:
                MaxHP = val;
                break;
            case PROPERTY.MAXSP:
                MaxSP = val;
                break;
            case PROPERTY.HPTICK:
                HPTick = val;
                break;
            case PROPERTY.SPTICK:
                SPTick = val;
                break;
            case PROPERTY.ATKDMGMIN:
                AtkDmgMin = val;
				// The UI refresh runs only when a main character base property exists and carries
				// this object's DBID, so other actors change silently, while any copy holding the
				// same DBID also triggers it.
				if ( Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp != null
					&& Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID == this.DBID )
				{
					Hashtable table = new Hashtable();
					// The mean is taken after the new value is stored, using integer division:
					// with min 10 and max 15 the sum is 25 and the table holds "12".
					int dmg = this.AtkDmgMin + this.AtkDmgMax;
					table["value"] = (dmg/2).ToString();

					Singleton<sdUICharacter>.Instance.SetProperty("AttDmg", table);
				}
                break;
            case PROPERTY.ATKDMGMAX:
                AtkDmgMax = val;
				// Same check and averaging as the ATKDMGMIN case, so each bound's update sends the
				// other bound's current value along; setting min and then max sends two updates.
				if ( Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp != null
					&& Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID == this.DBID )
				{
					Hashtable table = new Hashtable();
					int dmg = this.AtkDmgMin + this.AtkDmgMax;
					table["value"] = (dmg/2).ToString();

					Singleton<sdUICharacter>.Instance.SetProperty("AttDmg", table);
				}
				break;
            case PROPERTY.DEF:
                Def = val;
                break;
            case PROPERTY.ICEATT:
                IceAtt = val;
                break;
            case PROPERTY.FIREATT:
                FireAtt = val;
                break;
            case PROPERTY.POISONATT:
                PoisonAtt = val;
                break;
            case PROPERTY.THUNDERATT:
                ThunderAtt = val;
                break;
            case PROPERTY.ICEDEF:
                IceDef = val;
                break;
            case PROPERTY.FIREDEF:
                FireDef = val;
                break;
            case PROPERTY.POISONDEF:
                PoisonDef = val;
                break;
            case PROPERTY.THUNDERDEF:
                ThunderDef = val;
                break;
            case PROPERTY.PIERCE:
                Pierce = val;
                break;
            case PROPERTY.HIT:
                Hit = val;
                break;
            case PROPERTY.DODGE:
                Dodge = val;
                break;
            case PROPERTY.CRI: 
                Cri = val;
                break;
            case PROPERTY.FLEX:
                Flex = val;
                break;
            case PROPERTY.CRIDMG:
                CriDmg = val;
                break;
            case PROPERTY.CRIDMGDEF:
                CriDmgDef = val;
                break;
            case PROPERTY.BODYSIZE:
                BodySize = val;
                break;
            case PROPERTY.ATTSIZE:
                AttSize = val;
                break;
            case PROPERTY.ATTSPEEDMODPER:
                AttSpeedModPer = val;
                break;
            case PROPERTY.MOVESPEEDMODPER:
                MoveSpeedModPer = val;
                break;
            case PROPERTY.PIERCEPER:
                PiercePer = val;
                break;
            case PROPERTY.HITPER:
                HitPer = val;
                break;
            case PROPERTY.DODGEPER:
                DodgePer = val;
                break;
            case PROPERTY.CRIPER:
                CriPer = val;
                break;
            case PROPERTY.FLEXPER:
                FlexPer = val;
                break;
            case PROPERTY.ATTSPEED:
                AttSpeed = val;
                break;
            case PROPERTY.MOVESPEED:
                MoveSpeed = val;
                break;
            case PROPERTY.MAXEP:
                MaxEP = val;
                break;
            case PROPERTY.MAXAP:
                MaxAP = val;
                break;
            case PROPERTY.EXPPER:
                ExpPer = val;
                break;
            case PROPERTY.MONEYPER:
                MoneyPer = val;
                break;

            case PROPERTY.HP:                    
                HP = val;
                break;
            case PROPERTY.SP:                    
                SP = val;
                break;
            case PROPERTY.HURTOTHERMODIFY:       
                HurtOtherModify = val;
                break;
            case PROPERTY.PHYSICSMODIFY:         
                PhysicsModify = val;
                break;
            case PROPERTY.ICEMODIFY:             
                IceModify = val;
                break;
            case PROPERTY.FIREMODIFY:            
                FireModify = val;
                break;
            case PROPERTY.POISONMODIFY:          
                PoisonModify = val;
                break;
            case PROPERTY.THUNDERMODIFY:         
                ThunderModify = val;
                break;
            case PROPERTY.BECUREDHPMODIFY:       
                BeCuredHpModify = val;
                break;
            case PROPERTY.CUREHPMODIFY:          
                CureHpModify = val;
                break;
            case PROPERTY.STUNMODIFY:            
                StunModify = val;
                break;
            case PROPERTY.BEHURTMODIFY:          
                BeHurtModify = val;
                break;
            case PROPERTY.HITSPTICK:             
                HitSPTick = val;
                break;
            // PVPROLE and PVPPET are handled last here, though Get lists them with the combat
            // stats; the order of cases has no effect.
            case PROPERTY.PVPROLE:         
                PVPROLE = val;
                break;
            case PROPERTY.PVPPET:          
                PVPPET = val;
                break;
        }
    }

    /// <summary>
    /// Looks up a public field by exact, case-sensitive name on the runtime type, so fields a
    /// subclass adds are found too. It returns 0 when no field has that name or the field is not an
    /// int: "Level" gives its value, while "Job" (byte), "DBID" (ulong) and "Name" (string) all
    /// give 0.
    /// </summary>
    public int NameToMemberValue( string n )
    {
        FieldInfo prop = this.GetType().GetField(n);
        if( prop == null )
        {
            return 0;
        }

        object val = prop.GetValue(this);
        // The exact type check means only boxed int values pass, so a field of any other numeric
        // type is not converted.
        if( val != null && val.GetType() == typeof(int) )
        {
            return (int) val;
        }

        return 0;
    }


    /// <summary>
    /// Virtual so that a subclass can return its own type; such an override can create the derived
    /// instance and pass it to the protected InternalClone to copy the base fields.
    /// </summary>
    public virtual sdActorProperty Clone()
    {
        sdActorProperty prop = new sdActorProperty();
        InternalClone( prop );

        return prop; 
    }

    /// <summary>
    /// Assigns each field of this class to pro one by one, so a field added to the class must also
    /// be added here or clones keep its default. Fields are written directly, so unlike Set no UI
    /// update fires while copying.
    /// </summary>
    protected void InternalClone( sdActorProperty pro )
    {
        pro.Str = Str;
        pro.Int = Int;
        pro.Dex = Dex;
        pro.Sta = Sta;
        pro.Fai = Fai;

        pro.MaxHP = MaxHP;
        pro.MaxSP = MaxSP;
        pro.HPTick = HPTick;
        pro.SPTick = SPTick;
        pro.AtkDmgMin = AtkDmgMin;
        pro.AtkDmgMax = AtkDmgMax; 
        pro.Def = Def;
        pro.IceAtt = IceAtt;
        pro.FireAtt = FireAtt;
        pro.PoisonAtt = PoisonAtt;
        pro.ThunderAtt = ThunderAtt;
        pro.IceDef = IceDef;
        pro.FireDef = FireDef;
        pro.PoisonDef = PoisonDef;
        pro.ThunderDef = ThunderDef;
        pro.Pierce = Pierce;
        pro.Hit = Hit;
        pro.Dodge = Dodge;
        pro.Cri = Cri;
        pro.Flex = Flex;
        pro.CriDmg = CriDmg;
        pro.CriDmgDef = CriDmgDef;
        pro.BodySize = BodySize;
        pro.AttSize = AttSize;
        pro.AttSpeedModPer = AttSpeedModPer;
        pro.MoveSpeedModPer = MoveSpeedModPer;
        pro.PiercePer = PiercePer;
        pro.HitPer = HitPer;
        pro.DodgePer = DodgePer;
        pro.CriPer = CriPer;
        pro.FlexPer = FlexPer;
        pro.AttSpeed = AttSpeed;
        pro.MoveSpeed = MoveSpeed;
        pro.MaxEP = MaxEP;
        pro.MaxAP = MaxAP;
        pro.ExpPer = ExpPer;
        pro.MoneyPer = MoneyPer;
        
        pro.HP = HP;
        pro.SP = SP;
        pro.HurtOtherModify = HurtOtherModify;
        pro.PhysicsModify = PhysicsModify;
        pro.IceModify = IceModify;
        pro.FireModify = FireModify;
        pro.PoisonModify = PoisonModify;
        pro.ThunderModify = ThunderModify;
        pro.BeCuredHpModify = BeCuredHpModify;
        pro.CureHpModify = CureHpModify;
        pro.StunModify = StunModify;
        pro.BeHurtModify = BeHurtModify;
        pro.HitSPTick = HitSPTick;

        // Identity fields are copied as well, so the clone keeps the same DBID and a later Set of
        // attack damage on a clone of the main character still updates the UI.
        pro.EP = EP;
        pro.Level = Level;
        pro.Job = Job;
        pro.BaseJob = BaseJob;
        pro.Sex = Sex;
        pro.BodyType = BodyType;
        pro.ObjID = ObjID;
        pro.DBID = DBID;
        pro.RoleIndex = RoleIndex;
        pro.DigitID = DigitID;
        pro.Name = Name;
        pro.HitSPTick = HitSPTick;
        pro.PVPROLE = PVPROLE;
        pro.PVPPET = PVPPET;
    }
};
