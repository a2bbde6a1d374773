/*
 * Holds a four-int parameter block and three Unity components for level objects. One component
 * rescales a particle effect hierarchy whenever its scaler field changes. One asks the server to
 * grant a buff when an actor enters its trigger, and it shows a loaded effect for the current
 * buff. One plays an animation, a sound and a pooled effect when a trigger hits it. The buff
 * trigger and the animation receiver both load effects asynchronously and finish the work in load
 * callbacks, which first check that the component still exists.
 */
using System;
using UnityEngine;

/// <summary>
/// A fixed four-slot int block whose indexer reads and writes v directly, so an index outside 0 to
/// 3 throws.
/// </summary>
public class TriggerParam {
    public int[] v = new int[4] {0, 0, 0, 0};

	public int this[int idx] {
		get { return v[idx]; }
		set { v[idx] = value; }
	}
}


// -------------------------------------------------------------------
// class: sdEffectScaler
// -------------------------------------------------------------------
public class sdEffectScaler : MonoBehaviour {
    public float scaler = 1;
    /// <summary>
    /// Holds the scale already applied to the hierarchy; LateUpdate applies only the ratio between
    /// scaler and this, so successive edits compound to the requested total.
    /// </summary>
    float lastScaler = 1;

	void Start() {
        lastScaler = scaler;
	}

	void Update() {
	}

    void LateUpdate() {
        if ( lastScaler != scaler ) {
            // A non-positive scaler is reset to 1 without updating lastScaler, so the next
            // LateUpdate rescales from lastScaler to 1; e.g. lastScaler 2 and scaler set to 0
            // gives a ratio of 0.5 one frame later.
            if ( scaler <= 0 ) {
                scaler = 1;
                return;
            }

            // Example: scaler going from 1 to 2 applies 2, then from 2 to 3 applies 1.5, leaving
            // the effect at 3 times its original size.
            float scalerRatio = scaler / lastScaler;
            ScaleParticleSystem(gameObject, scalerRatio);
            lastScaler = scaler;
        }
    }

    void OnDestroy() {
    }

    public void ScaleParticleSystem( GameObject gameObject, float scale ) {
        // The true argument includes inactive children, so disabled systems are scaled too.
        ParticleSystem[] sysArray = gameObject.GetComponentsInChildren< ParticleSystem >(true);
        foreach ( ParticleSystem sys in sysArray ) {
            sys.startSize     *= scale;
            sys.startSpeed    *= scale;
            sys.startRotation *= scale;
            sys.transform.localScale *= scale;

            // Particles already emitted are read out, have their velocity scaled and are written
            // back with SetParticles; only the first num entries are valid.
            ParticleSystem.Particle[] _particles = new ParticleSystem.Particle[sys.particleCount];
            int num = sys.GetParticles(_particles);
            for ( int index = 0; index < num; index++ ) {
                _particles [index].velocity *= scale;

                if ( Mathf.Abs(_particles[index].velocity.x) > 1 ) {
                    _particles[index].velocity = new Vector3(1, _particles[index].velocity.y,
                                                             _particles[index].velocity.z);
                }
                if ( Mathf.Abs(_particles[index].velocity.y) > 1 ) {
                    if ( _particles[index].velocity.x > 1 ) {
                        _particles[index].velocity = new Vector3(1, 1, _particles[index].velocity.z);
                    } else {
                        _particles[index].velocity = new Vector3(_particles[index].velocity.x, 1, _particles[index].velocity.z);
                    }
                }
            }
            sys.SetParticles(_particles, num);
        }
    }
}
//
// -------------------------------------------------------------------


// -----------------------------------------------------------------
//class: sdLevelAddBuff_DeadOrAlive
// -----------------------------------------------------------------
public class sdLevelAddBuff_DeadOrAlive : sdPhysicsTrigger{
    public int           buffid = 0;
    public int           uid = 0;
	public GameObject    effect = null;

	/// <summary>
	/// Load token that is bumped when the buff is cleared and when a load starts, and is stored
	/// with each request so OnLoadEffect can drop the results of older requests.
	/// </summary>
	int unique_index = 1;

	/// <summary>
	/// Does nothing when no buff is assigned or the entering object has no sdGameActor; the server
	/// request names the buff slot by uid, not by buffid.
	/// </summary>
	protected override void WhenEnterTrigger(GameObject obj, int[] param) {

        if ( buffid == 0 ) {
            return;
        }

        sdGameActor player = obj.GetComponent<sdGameActor>();
        if ( player == null ) {
            return;
        }

        // request server add buff.
        sdTeamMsg.Send_CS_EAT_BUFF_REQ(player.DBID, uid);

		// cease the trigger
		if ( OnceLife ) {
			live = false;
		}
    }

	protected override void WhenLeaveTrigger(GameObject obj, int[] param) {
	}

	// with the buff array to refresh the buffId and 
	// buff's effect gameObject.
	public void Refresh(int[] buffs) {
		// uid indexes the buff array, so it must be within the range of buffs.
		int newBuff = buffs[uid];
		Refresh( newBuff );
	}

	/// <summary>
	/// The same buff with no effect instance still falls through and reloads its effect; a new buff
	/// of 0 only clears the old one.
	/// </summary>
	public void Refresh(int newBuff) {
        // buffId not changed, effect not destoryed or never provide an effect for the buff.
        if ( newBuff == buffid && effect != null ) {
			return;
		}

		// Clearing the old buff destroys its effect and bumps the token, so any pending load for
		// it is ignored.
		if ( buffid != 0 ) {
            if ( effect != null ) {
                GameObject.Destroy( effect );
                this.effect = null;
            }

            this.unique_index++;
			buffid = 0;
		}

        this.buffid = newBuff;
        if ( buffid != 0 ) {
            sdHashtable bufftable = sdConfDataMgr.Instance().m_Buff;
            SBuffProperty buffProperty = bufftable[buffid] as SBuffProperty;
            string effectResPath = buffProperty.Effect;
            if ( effectResPath == null ) {
                effectResPath = "Effect/MainChar/$Buff/Fx_hudun_001.prefab";
            }

            ResLoadParams prarms = new ResLoadParams();
            // Example: with the token at 1, Refresh(5) sends a load tagged 2; a Refresh(7) before
            // that load arrives bumps the token to 3 and then 4, so the tag-2 result is discarded.
            unique_index++;
            prarms.userdata0 = unique_index;
            Singleton<sdResourceMgr>.Instance.LoadResource( effectResPath,
                                                            OnLoadEffect,
                                                            prarms);
        }
    }

    void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj) {
		// Stops if the component was destroyed, the buff was cleared or a newer load superseded
		// this one while it was loading.
		if ( this == null ) {
			return;
		}

		if ( this.gameObject == null ) {
			return;
		}

		if ( buffid == 0 ) {
			return;
		}

		int localIndex = (int)param.userdata0;
		if ( localIndex != unique_index ) {
			return;
		}

		// The instance is named after uid and is not parented to this object.
		effect = Instantiate(obj, transform.position, transform.rotation) as GameObject;
		effect.name = uid.ToString();
    }
}
//
// ------------------------------------------------------------------


// ---------------------------------------------------------------
// class: sdLevelAnimation
// ---------------------------------------------------------------
public class sdLevelAnimation : sdTriggerReceiver {

    public string animName;
    public string effectName;
    public bool   AutoDeactive ;
    /// <summary>
    /// Set when a hit starts the animation, so Update deactivates the object only after a hit, not
    /// at scene start.
    /// </summary>
    bool	      isStartOpen; 

    public float  effectLife = 1;

	/// <summary>
	/// Strips CRLF pairs from the strings set in the inspector; a negative effectLife becomes 1,
	/// while 0 is kept.
	/// </summary>
	void Start () {
		animName = animName.Replace( "\r\n", string.Empty );    
		effectName = effectName.Replace( "\r\n", string.Empty );

        if ( effectLife < 0 ) {
            effectLife = 1;
        }
	}

    /// <summary>
    /// Only a hit whose fourth parameter is 0 disables the collider, starts the animation and plays
    /// the effect; the sound plays on every hit.
    /// </summary>
    public override void OnTriggerHitted (GameObject obj, int[] param) {
        base.OnTriggerHitted (obj, param);
        if ( param[3] == 0 ) {
            if ( collider != null ) {
                collider.enabled=false;
            }
            if (animName.Length > 0 && animation != null) {
                animation.Play (animName);
            }
            isStartOpen=true;
            PlayEffect(effectName);
        }
        if ( audio != null ) {
            audio.Play ();
        }
    }

	void Update () {
		// 播放的动画执行完毕自动置为不可见
        if (animation != null && animation.isPlaying == false && AutoDeactive && isStartOpen) {
			gameObject.SetActive(false);
            // Cleared so that a reactivated object is not hidden again until the next hit.
            isStartOpen = false;
        }
	}

	/// <summary>
	/// Skipped entirely in low-memory mode; the target transform travels in the request because the
	/// callback receives only the params.
	/// </summary>
	void PlayEffect(string str ) {
        if ( sdConfDataMgr.Instance().IsLowMemory() ) {
			return;
		}

		ResLoadParams prarms = new ResLoadParams();
		prarms.userdata0 = this.transform;
		prarms.userdata2 = str;
		Singleton<EffectPool>.Instance.LoadResource( str, OnLoadEffect, prarms ); 
	}

	void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj) {
        if ( this == null ) 
			return;

		// This local hides the component's transform property for the rest of the method.
		Transform transform = param.userdata0 as Transform;
		GameObject effect = null;

        // A request index of uint.MaxValue makes obj the effect itself instead of a template to
        // instantiate.
        if ( param._reqIndex == uint.MaxValue ) {
            effect = (GameObject)obj;
        }
        else {
            effect = Instantiate( obj, transform.position, transform.rotation ) as GameObject;
        }

		if ( effect != null ) {
			effect.transform.parent = transform;

			// Each effect gets an sdAutoDestory set to this component's effectLife with a reset
			// timer, and it is told the name it was loaded under.
			sdAutoDestory des = effect.GetComponent<sdAutoDestory>();
			if ( des == null ) {
				des = effect.AddComponent<sdAutoDestory>();
			}

			if ( des != null ) {
				des.effectName = param._name;
				des.Life = effectLife;
				des.current = 0;	
			}
		}
    }
}
//
// ------------------------------------------------------------
