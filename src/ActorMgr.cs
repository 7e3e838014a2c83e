/*
 * Keeps a per-camp registry of Actor components keyed by entity id, creates actors as new
 * GameObjects from properties or NPC config, and destroys them one at a time, per camp or all at
 * once. Lookups, type filters and radius searches all read the per-camp dictionaries that Awake
 * builds, so every method relies on Awake having run first. Game-state and event callbacks added
 * in Start clear camps when a PVE, PVP or visit state is entered or left, or when the next PVP
 * event fires. A separate list hands out free actors registered through RegisterGRen, and one
 * actor can be stored and read back through SetTauchActor and QueryTauchHero.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorMgr : MonoBehaviour {

    /// <summary>
    /// Start adds this one stored delegate for the PVE, PVP and Visit states, and OnDestroy removes
    /// the same instance.
    /// </summary>
    GameStateCallBack mOnWarFinish;
    GameEventCallBack mOnNextPVP;
	// mapping between guid and prt
	private List<Dictionary<uint, Actor>> mId2ActorPtr = new List<Dictionary<uint, Actor>>();
    /// <summary>
    /// Result buffer for Search(ec, ats); each call clears and refills it, so a list returned
    /// earlier changes on the next call.
    /// </summary>
    List<Actor> mPriorityActors;
    /// <summary>
    /// Free actors in registration order; QueryGRen hands out the oldest, and war-finish and
    /// next-PVP callbacks empty it.
    /// </summary>
    List<Actor> mFreeGren;
    /// <summary>
    /// Result buffer shared by both GetActors overloads, cleared on every call, so callers must
    /// copy it if they need it across a later call.
    /// </summary>
    List<Actor> mSearActors;

    /// <summary>
    /// Set in Awake, so the most recent ActorMgr to wake is the one other code reaches.
    /// </summary>
    public static ActorMgr msInst = null;

	/// <summary>
	/// Builds one dictionary for each camp index from 0 up to EC_Number - 1, which every per-camp
	/// lookup below indexes into.
	/// </summary>
	void Awake() {
		msInst = this;
		for(int i = 0; i < (int)EntityCamp.EC_Number; i++) {
			mId2ActorPtr.Insert(i, new Dictionary<uint, Actor>());
		}

        mOnWarFinish = new GameStateCallBack(OnWarFinish);
        mOnNextPVP = new GameEventCallBack(OnNextPVP);

        mPriorityActors = new List<Actor>();
        mFreeGren = new List<Actor>();
        mSearActors = new List<Actor>();

        // Registers Clear with the Lua delegate list; Clear has an int return type to match
        // SDK.Lua.DelegateClear.
        SDK.Lua.delegate_clear_list.Add(new SDK.Lua.DelegateClear(Clear));
	}

    int Clear() {
		// This empties the per-camp dictionaries but keeps the camp slots, so later GetActor,
		// CreateActor or RemoveActors calls still find every camp.
		foreach (Dictionary<uint, Actor> d in mId2ActorPtr) {
			d.Clear();
		}
        mPriorityActors.Clear();
        mFreeGren.Clear();
        mSearActors.Clear();
        // The value returned is always 0.
        return 0;
    }

	/// <summary>
	/// Listeners are added here and removed in OnDestroy with the same delegate fields.
	/// </summary>
	void Start() {
        State.msInst.AddStateListener(enumGameState.GS_PVE, mOnWarFinish);
        State.msInst.AddStateListener(enumGameState.GS_PVP, mOnWarFinish);
        Events.msInst.AddEventListener(enumGameEvent.GE_NextPVP, mOnNextPVP);
        State.msInst.AddStateListener(enumGameState.GS_Visit, mOnWarFinish);
    }

    void OnDestroy() {
        State.msInst.RemoveStateListener(enumGameState.GS_PVE, mOnWarFinish);
        State.msInst.RemoveStateListener(enumGameState.GS_PVP, mOnWarFinish);
        Events.msInst.RemoveEventListener(enumGameEvent.GE_NextPVP, mOnNextPVP);
        State.msInst.RemoveStateListener(enumGameState.GS_Visit, mOnWarFinish);
    }

	/// <summary>
	/// Camps are checked in index order and the first hit is returned, so if one id exists in two
	/// camps, the camp with the lower index wins; null means no camp has it.
	/// </summary>
	public Actor GetActor(uint entityid) {
		Actor actor = null;
		for(int i = 0; i < (int)EntityCamp.EC_Number; i++) {
			actor = GetActor((EntityCamp)i, entityid);
			if (actor != null) {
				break;
			}
		}
		
		return actor;
	}
	
	/// <summary>
	/// A camp value outside the list range makes the list indexer throw; a missing id returns null.
	/// </summary>
	public Actor GetActor(EntityCamp ec, uint entityid) {
        Actor actor = null;

        Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
        if (d.TryGetValue(entityid, out actor)) {
            return actor;
        }

		return null;
	}

    /// <summary>
    /// Only heroes of the camp are checked, and the first one whose position lies within 2 units of
    /// pos is returned. The y of pos is set to 0, but the hero's own y is not, so a hero standing
    /// at y = 1 exactly above pos is 1 unit away and still matches.
    /// </summary>
    public Actor GetActor2Pos(Vector3 pos, EntityCamp camp) {
        // This fills the shared mSearActors buffer, so the loop must finish before any other
        // GetActors call.
        List<Actor> actors = GetActors(camp, ActorType.AT_Hero);
        pos.y = 0f;
        for(int i = 0; i < actors.Count; i++) {
            if((pos - actors[i].transform.position).magnitude <= 2) {
                return actors[i];
            }
        }
        return null;
    }

	/// <summary>
	/// Returns the shared mSearActors buffer holding only actors of the given type; an empty camp
	/// yields an empty list, not null.
	/// </summary>
	public List<Actor> GetActors(EntityCamp ec, ActorType at) {
		mSearActors.Clear();
		Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
	    foreach(KeyValuePair<uint, Actor> item in d) {
	    	if (item.Value.GetActorType() == at) {
                mSearActors.Add(item.Value);
	        }
	    }

		return mSearActors;
	}

    public List<Actor> GetActors(EntityCamp ec) {
        mSearActors.Clear();
        Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
        foreach (KeyValuePair<uint, Actor> item in d) {
            mSearActors.Add(item.Value);
        }

        return mSearActors;
    }

	/// <summary>
	/// The same camp-order search as GetActor(uint); the as cast makes the result null both when no
	/// actor is found and when the actor is not a T.
	/// </summary>
	public T GetActor<T>(uint entityid) where T : Actor {
		Actor actor = null;
		for(int i = 0; i < (int)EntityCamp.EC_Number; i++) {
			actor = GetActor((EntityCamp)i, entityid);
			if (actor != null) {
				break;
			}
		}
		
		return (actor == null) ? null : (actor as T);
	}

	public T GetActor<T>(EntityCamp ec, uint entityid) where T : Actor {
		Actor actor = GetActor(ec, entityid);
		return (actor == null) ? null : (actor as T);
	}

	/// <summary>
	/// An id already present in the same camp is not replaced: the error is logged and the existing
	/// actor is returned unchanged. The new GameObject is named after the entity id, is initialised
	/// before it is registered, and is then attached under the scene's actor parent.
	/// </summary>
	public Actor CreateActor(EntityCamp ec, uint entityid, ActorType at, AProperty prop) {

		Actor actor = GetActor(ec, entityid);
		if (actor != null) {
			Debug.LogError("Trying to create existed actor: " + entityid);
			return actor;
		}

		GameObject go = new GameObject(entityid.ToString());

		actor = go.AddComponent<Actor>();
		actor.InitActor(ec, entityid, at, prop);

		Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
		// The indexer assignment adds the entry; the duplicate check above means it never
		// overwrites an existing one.
		d[entityid] = actor;
		
		Utility.msInst.AttachNode(Scene.msInst.GetActorsParentTrans(), go.transform, "AnchorActors", true);

		return actor;
	}

    /// <summary>
    /// Builds a property from NpcSoldier config entry cfgid and maps its NPCType through
    /// ToActorType. Any exception, whether from the config lookup or from the inner CreateActor, is
    /// caught, logged as a missing id and turned into a null result.
    /// </summary>
    public Actor CreateActor(EntityCamp ec, uint entityid, int cfgid) {
        try {
            Config.NpcSoldierConfig cfg = Config.NpcSoldier[cfgid];
            AProperty prop = new AProperty();
            prop.mnGID = entityid;
            prop.mnResId = cfgid;
            return CreateActor(ec, entityid, ToActorType(cfg.NPCType), prop);
        } catch(System.Exception) {
            Debug.LogError("Not-existed NpcSoldier id: " + cfgid);
        }
        return null;
    }

	/// <summary>
	/// The int gid is cast to uint for both the property and the key, so a negative gid wraps, for
	/// example -1 becomes 4294967295.
	/// </summary>
	public Actor CreateHero(EntityCamp ec, int gid) {
		AProperty prop = new AProperty();
        prop.mnGID = (uint)gid;
        return CreateActor(ec, (uint)gid, ActorType.AT_Hero, prop);
	}

	/// <summary>
	/// Only AT_ShiNv and AT_GRen have a fixed resource id here; that id selects the NpcServant
	/// config, whose Sp value is copied into the property. Servants are created with CanMove set,
	/// and any exception is logged and turns into a null result.
	/// </summary>
	public Actor CreateServant(EntityCamp ec, ActorType at, uint entityid) {
        try {
            AProperty prop = new AProperty();
            prop.mnGID = entityid;
			prop.CanMove = true;
            if (at == ActorType.AT_ShiNv) {
                prop.mnResId = 100201001;
            } else if (at == ActorType.AT_GRen) {
                prop.mnResId = 100202001;
            } else {
                Debug.LogError("Unknown Servant Type: " + at);
            }

            Config.NpcServantConfig cfg = Config.NpcServant[prop.mnResId];
            prop.mnSp = cfg.Sp;

            return CreateActor(ec, entityid, at, prop);
        } catch(System.Exception) {
            Debug.LogError("Not-existed NpcServant: " + at);
        }
        return null;
	}

	/// <summary>
	/// The result is always true; a missing actor only logs a warning. Destroy runs after the
	/// dictionary entry is removed, so lookups stop finding the actor at once even though Unity
	/// destroys the GameObject later in the frame.
	/// </summary>
	public bool RemoveActor(EntityCamp ec, uint entityid) {
		bool ret = true;

		Actor actor = GetActor(ec, entityid);

		if (actor != null) {
            Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
			d.Remove(entityid);
			UnityEngine.Object.Destroy(actor.gameObject);
		} else {
			Debug.LogWarning("Trying to destroy not existed actor: " + entityid);
		}

		return ret;
	}

    /// <summary>
    /// The actor's own camp and id pick the entry to remove; a null actor is ignored without a
    /// warning, and the result is always true.
    /// </summary>
    public bool RemoveActor(Actor actor) {
        bool ret = true;

        if (actor != null)
        {
            Dictionary<uint, Actor> d = mId2ActorPtr[(int)actor.GetSelfCamp()];
            d.Remove(actor.GetEntityId());
            UnityEngine.Object.Destroy(actor.gameObject);
        }

        return ret;
    }

	/// <summary>
	/// The dictionary is not changed inside the loop, and Destroy is deferred, so the foreach runs
	/// to the end before Clear empties the camp.
	/// </summary>
	public bool RemoveActors(EntityCamp ec) {
		bool ret = true;
        Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
	    foreach(KeyValuePair<uint, Actor> item in d) {
	        UnityEngine.Object.Destroy(item.Value.gameObject);
	    }
		d.Clear();
		
		return ret;
	}

	/// <summary>
	/// Applies the same destroy-then-clear step to every camp; the result is always true.
	/// </summary>
	public bool RemoveActors() {
		bool ret = true;

        foreach (Dictionary<uint, Actor> d in mId2ActorPtr)
        {
            foreach (KeyValuePair<uint, Actor> item in d) {
                UnityEngine.Object.Destroy(item.Value.gameObject);
            }
            d.Clear();
        }
		
		return ret;
	}
	
    /// <summary>
    /// Returns the shared mPriorityActors buffer with the camp's living actors whose type appears
    /// in ats; null entries and actors with IsDie set are skipped.
    /// </summary>
    public List<Actor> Search(EntityCamp ec, List<ActorType> ats) {
        mPriorityActors.Clear();
	    Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
        foreach (KeyValuePair<uint, Actor> item in d) {
	        if (item.Value != null && ats.Contains(item.Value.GetActorType()) && !item.Value.IsDie) {
                mPriorityActors.Add(item.Value);
	        }
	    }
		
        return mPriorityActors;
	}

    /// <summary>
    /// Builds a new list of the camp's actors whose property mnResId equals cfgid. The list is
    /// created on the first loop pass, so an empty camp returns null, while a camp with no match
    /// returns an empty list.
    /// </summary>
    public List<Actor> Search(EntityCamp ec, int cfgid) {
        Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
        List<Actor> ret = null;
        foreach (KeyValuePair<uint, Actor> item in d) {
            if (ret == null) {
                ret = new List<Actor>();
            }
            if (item.Value != null && item.Value.GetProperty().mnResId == cfgid) {
                ret.Add(item.Value);
            }
        }

        return ret;
    }

	/// <summary>
	/// Appends to targets without clearing it, and always returns true. An actor matches when the
	/// integer value of its type shares any bit with actortype, so one mask can select several
	/// types, for example a type value of 4 with a mask of 6 gives 4 &amp; 6 = 4 and matches.
	/// </summary>
	public bool FindActors(EntityCamp ec, int actortype, Vector3 center, float radius, int max, ref List<Entity> targets) {
		int found_num = 0;
		Actor actor = null;
		Vector3 dis = Vector3.zero;

		// Squared distances are compared, so no square root is taken; radius 3 means sqrMagnitude
		// <= 9.
		float squardis = radius * radius;

		Dictionary<uint, Actor> d = mId2ActorPtr[(int)ec];
	    foreach(KeyValuePair<uint, Actor> item in d) {
			actor = item.Value;
			if (actor != null && ((((int)actor.GetActorType()) & actortype) != 0)) {
				dis = actor.GetPosition() - center;
				if (dis.sqrMagnitude <= squardis) {
					found_num ++;
                    targets.Add(actor);
					// The check runs only after an add, so a max of 0 or less still returns the
					// first match found.
					if (found_num >= max) {
						break;
					}
				}
			}
		}
		
		return true;
	}

    /// <summary>
    /// Maps config NPCType values 1 to 7 to actor types; any other value logs an error and falls
    /// back to AT_DBing.
    /// </summary>
    public ActorType ToActorType(int npctype) {
        switch(npctype) {
            case 1:
                return ActorType.AT_DBing;
            case 2:
                return ActorType.AT_GJShou;
            case 3:
                return ActorType.AT_MJXWei;
            case 4:
                return ActorType.AT_LiShi;
            case 5:
                return ActorType.AT_BPBing;
            case 6:
                return ActorType.AT_CiKe;
            case 7:
                return ActorType.AT_CeShi;
            default:
                Debug.LogError("Unknown npctype: " + npctype);
                return ActorType.AT_DBing;
        }
    }

    /// <summary>
    /// Entering one of the watched states removes only buddy actors; any other phase removes visit,
    /// buddy and enemy actors. In both cases the free GRen list is emptied, since its actors have
    /// just been destroyed.
    /// </summary>
    void OnWarFinish(enumGameStatePhase gamestatephase, enumGameState gamestate) {
        if (gamestatephase == enumGameStatePhase.Enter) {
            RemoveActors(EntityCamp.EC_Buddy);
        }else {
            RemoveActors(EntityCamp.EC_Visit);
            RemoveActors(EntityCamp.EC_Buddy);
            RemoveActors(EntityCamp.EC_Enemy);
        }
        mFreeGren.Clear();
    }

    /// <summary>
    /// Before the next PVP, buddy and enemy actors and the free GRen list are cleared, while visit
    /// actors stay.
    /// </summary>
    void OnNextPVP(System.Object param) {
        RemoveActors(EntityCamp.EC_Buddy);
        RemoveActors(EntityCamp.EC_Enemy);
        mFreeGren.Clear();
    }

    /// <summary>
    /// Reads a Setting value stored in thousandths for hero qualities 1 to 5, so a stored 1500
    /// gives 1.5; any other quality logs an error and gives 0.
    /// </summary>
    float QualityCoef(int quality) {
        float coef = 0f;
        if (quality == 1) {
            coef = Config.Setting[72].Value / 1000f;
        }else if (quality == 2) {
            coef = Config.Setting[73].Value / 1000f;
        }else if (quality == 3) {
            coef = Config.Setting[74].Value / 1000f;
        }else if (quality == 4) {
            coef = Config.Setting[75].Value / 1000f;
        }else if(quality == 5) {
            coef = Config.Setting[76].Value / 1000f;
        }else {
            coef = 0f;
            Debug.LogError("Not-Existed Hero Quality: " + quality);
        }
        return coef;
    }

    /// <summary>
    /// The same thousandths conversion for level types 1 to 4; any other level type logs an error
    /// and gives 0.
    /// </summary>
    float LvTypeCoef(int leveltype) {
        float coef = 0f;
        if (leveltype == 1) {
            coef = Config.Setting[68].Value / 1000f;
        }else if (leveltype == 2) {
            coef = Config.Setting[69].Value / 1000f;
        }else if (leveltype == 3) {
            coef = Config.Setting[70].Value / 1000f;
        }else if (leveltype == 4) {
            coef = Config.Setting[71].Value / 1000f;
        }else {
            coef = 0f;
            Debug.LogError("Not-Existed Hero LevelType: " + leveltype);
        }
        return coef;
    }

    /// <summary>
    /// The Contains check keeps each actor in the free list at most once.
    /// </summary>
    public void RegisterGRen(Actor gren) {
        if (!mFreeGren.Contains(gren)) {
            mFreeGren.Add(gren);
        }
    }

    public void UnRegisterGRen(Actor gren) {
        if (mFreeGren.Contains(gren)) {
            mFreeGren.Remove(gren);
        }
    }

    /// <summary>
    /// Hands out and removes the oldest registered actor; returns null when the list is empty.
    /// </summary>
    public Actor QueryGRen() {
        Actor gren = null;
        if (mFreeGren.Count > 0) {
            gren = mFreeGren[0];
            mFreeGren.Remove(gren);
        }
        return gren;
    }
    
    /// <summary>
    /// Returns the live dictionary for the camp BuildingMgr reports as current, so changes to it
    /// change this registry.
    /// </summary>
    public Dictionary<uint,Actor> GetCurActors()
    {
        return mId2ActorPtr[(int)BuildingMgr.msInst.GetCurrentCamp()];
    }

    /// <summary>
    /// Holds the single actor set through SetTauchActor and returned by QueryTauchHero; nothing
    /// here clears it.
    /// </summary>
    Actor mtauchActor;
    public void SetTauchActor(Actor actor)
    {
        mtauchActor = actor;
    }

    public Actor QueryTauchHero()
    {
        return mtauchActor;
    }
}
