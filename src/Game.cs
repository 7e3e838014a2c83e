/*
 * Sets up the game object's managers and drives the per-frame events. Awake adds the manager
 * components to this GameObject. Start requests a timer unit from Timer. Update sends GE_Start
 * once, on the first frame, and GE_Update on every frame; listeners such as the projectile traces
 * depend on GE_Update.
 */
using UnityEngine;
	
public class Game : MonoBehaviour
{
	public static Game msInst = null;
	
	TUnit mTUnit;
	
	GameTimerCallBack mGameTimerCallBack;
	
	bool mbInit = false;

	int[][] arr = new int[5][];
	
	void Awake()
	{
		msInst = this;
		//一些功能性管理器单例
		Init();
	}
	
	/// <summary>
	/// AddComponent runs each component's Awake at once, so Events, added first, sets Events.msInst
	/// before the later components wake.
	/// </summary>
	bool Init()
	{
		//1
		this.gameObject.AddComponent<Events>();
		//2
		this.gameObject.AddComponent<State>();
		//3
		this.gameObject.AddComponent<ResLoad>();
		//4
		this.gameObject.AddComponent<Timer>();
		//5
		this.gameObject.AddComponent<Utility>();

		//Skill
		this.gameObject.AddComponent<SkillMgr>();

		//Buff
		this.gameObject.AddComponent<BuffMgr>();

        this.gameObject.AddComponent<ActorMgr>();
        this.gameObject.AddComponent<BuildingMgr>();

        this.gameObject.AddComponent<SceneTransform>();
		this.gameObject.AddComponent<ScreenHelp>();

		this.gameObject.AddComponent<PathAdmin>();

        return true;
	}
	
	void Start()
	{	
		Debug.Log("start");
		UnitySetting();
		
		//Timer
		if (Timer.msInst != null)
		{
			if (Timer.msInst.GetTimer(out mTUnit))
			{
				mGameTimerCallBack = new GameTimerCallBack(TimerCallBack);
				mTUnit.Init(mGameTimerCallBack, 0, 10);
				mTUnit.Resume();
			}
			else
			{
				UnityEngine.Debug.LogError("Create Timer failure.");
			}
		}
	}
	
	//Update
	public void Update()
	{
		if (!mbInit)
		{
			// GE_Start is sent from the first Update rather than from Start, so the Start of every
			// component already on the object has run before it.
			mbInit = true;
			Events.msInst.DispatchEvent(enumGameEvent.GE_Start, this);
		}
		Events.msInst.DispatchEvent(enumGameEvent.GE_Update, this);
	}
	
	void ExitGame(object InSender)
	{
		
	}

	void UnitySetting()
	{
	}
	
	void TimerCallBack()
	{
	}
}
