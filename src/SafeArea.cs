//cell坐标使用x,y // x+1相当于z+1 y+1相当于x+1

using UnityEngine;//所有的unityengine都是引用了UnityEngine.dll
using System.Collections;//系统的接口
using System.Collections.Generic;
using SDK;

/// <summary>
/// Builds a batched overlay of grid cells around the current buildings, fades it in and out, and
/// answers whether a cell lies inside it. Awake stores the single instance and hooks OnClear into
/// the Lua clear list. GetInstance creates the batcher object lazily the first time it is reached
/// after each clear. ShowSafeArea recomputes the cells from the buildings, rebuilds the batch and
/// runs a fade up to 0.6 alpha and back to zero. Prepare and Show split that work instead: Prepare
/// batches whatever cells are already stored, for example from AddGrid, and Show toggles the object
/// and fades it.
/// </summary>
public class SafeArea : MonoBehaviour
{
    private tk2dStaticSpriteBatcher mSafeAreaSprite;
    private GameObject mSafeCellPrefab;
    private int mSafeCellSpriteId;
	private bool isSafeShowing;
	/// <summary>
	/// Last alpha written by the fade update callback, starting at 0. Each new fade starts from it,
	/// so restarting mid-fade does not jump.
	/// </summary>
	private float currentFadeValue;
	
    private static SafeArea msInst;
    public static SafeArea GetInstance()
    {
        if (msInst != null)
        {
            // init_flag is static and OnClear resets it, so the first access after a clear runs
            // InitSafeArea again, which creates another "SafeArea" GameObject.
            if (!init_flag)
            {
                msInst.InitSafeArea();
                init_flag = true;
            }
            return msInst;
        }
        // Before Awake has run, callers get null.
        return null;
    }
    /// <summary>
    /// Cell key to the number of buildings whose area covers it. Keys from CreateSafeArea hold
    /// (grid y, grid x).
    /// </summary>
    private Dictionary<Vector2, int> mSafeAreaCells = new Dictionary<Vector2, int>();


	// Use this for initialization
	void Awake () 
    {
        msInst = this;
        // Lets the Lua-side clear empty the cells and force re-initialisation on the next
        // GetInstance.
        Lua.delegate_clear_list.Add(OnClear);
	}
    public int OnClear()
    {
        if (mSafeAreaCells != null)
        {
            mSafeAreaCells.Clear();
        }
        init_flag = false;
        return 0;
    }

    void Start()
    {

    }
    static bool init_flag = false;
    private void InitSafeArea()
    {
        GameObject parent = new GameObject();
        parent.name = "SafeArea";
        parent.transform.position = Vector3.zero;
        
        mSafeAreaSprite = parent.AddComponent<tk2dStaticSpriteBatcher>();
        mSafeCellPrefab = ResLoad.msInst.LoadPrefab("Misc/SafeCell");
        tk2dSprite mSafeCellSprite = mSafeCellPrefab.GetComponent<tk2dSprite>();
        mSafeCellSpriteId = mSafeCellSprite.spriteId;
        
        mSafeAreaSprite.spriteCollection = mSafeCellSprite.Collection;

        // Uses the camera's forward direction, not its position: the batcher sits 30 units from
        // the origin along that direction.
        Vector3 pos = Camera.main.transform.forward;
        pos *= 30;
        mSafeAreaSprite.transform.position = pos;
        
    }
    private void ClearSafeArea()
    {
        mSafeAreaSprite.batchedSprites = null;
        mSafeAreaCells.Clear();
    }
    public bool IsInSafeArea(Vector2 pos)
    {
		// Empty cells trigger a recompute. With no buildings the map stays empty, so every call
		// recomputes.
		if (mSafeAreaCells.Count == 0)
		{
			CreateSafeArea ();
		}
        // Swaps to match the key layout: pos (3,5) is looked up as (5,3).
        Vector2 key = new Vector2(pos.y, pos.x);
        foreach (var item in mSafeAreaCells)
        {
            if (item.Key == key)
            {
                return true;
            }
        }
        return false;
    }
    private void CreateSafeArea()
    {
        mSafeAreaCells.Clear();
        Dictionary<uint, Building> buildMap = BuildingMgr.msInst.GetCurBuildings();
        if (buildMap.Count <= 0)
        {
            ClearSafeArea();
            return;
        }
        foreach (var item in buildMap)
        {
            Building building = item.Value;
            int mGrassSize = building.GetBuildingProperty().grassSize;
            int mExtendSize = building.GetBuildingProperty().expendSize;
            // Buildings whose expendSize is 2 add no cells at all.
            if (mExtendSize == 2)
            {
                continue;
            }
            Vector2 gridPos = building.GetTempGrid();
            // Example: grassSize 3, expendSize 1, grid (10,20) gives x and y from -1 to 3, a 5x5
            // block of keys from (19,9) to (23,13).
            for (int x = -mExtendSize; x < (mExtendSize+mGrassSize); x++)
            {
                for (int y = -mExtendSize; y < (mExtendSize + mGrassSize); y++)
                {
                    Vector2 key = new Vector2(gridPos.y + x, gridPos.x + y);
                    if (key == Vector2.zero)
                    {
                        Debug.LogError("aaaaaaa");
                    }
                    // Overlapping buildings raise the count instead of adding a duplicate key.
                    if (mSafeAreaCells.ContainsKey(key))
                    {
                        int val = mSafeAreaCells[key];
                        mSafeAreaCells[key] = val + 1;
                    }
                    else
                    {
                        mSafeAreaCells.Add(key, 1);
                    }
                }
            }

        }
    }
    
	
    public void ShowSafeArea()
    {
		Color defaultColor = Color.white;
		switch(State.msInst.GetGameState())
		{
		case enumGameState.GS_Home:
			defaultColor = Color.white;
			break;
		case enumGameState.GS_PVE:
		case enumGameState.GS_PVP:
			defaultColor = Color.red;
			break;
		default:
			break;
		}
		// Per-sprite alpha. Overall visibility comes from the material alpha that FadeSafeArea
		// animates.
		defaultColor.a = 0.5f;
		CreateSafeArea ();
		
        mSafeAreaSprite.batchedSprites = new tk2dBatchedSprite[mSafeAreaCells.Count];
        tk2dSprite mSafeCellSprite = mSafeCellPrefab.GetComponent<tk2dSprite>();
        mSafeAreaSprite.spriteCollection = mSafeCellSprite.Collection;
        int index = 0;
        foreach (var item in mSafeAreaCells)
        {
            tk2dBatchedSprite sprite = new tk2dBatchedSprite();
            sprite.spriteCollection = mSafeAreaSprite.spriteCollection;
            sprite.localScale = Vector3.one;
            sprite.color = defaultColor;
            sprite.spriteId = mSafeCellSpriteId;
            sprite.rotation = Quaternion.Euler(new Vector3(48.8f, 45f, 0f));//仿射变换归一化
            // Centres each cell: key.x maps to world x and key.y to world z, offset by half a
            // cell. With GridSize 1, key (2,3) lands at (2.5, 0, 3.5).
            sprite.position = new Vector3(item.Key.x * Scene.GridSize + Scene.GridSize / 2f, 0.0f, item.Key.y * Scene.GridSize + Scene.GridSize / 2f);
            mSafeAreaSprite.batchedSprites[index++] = sprite;
        }

        mSafeAreaSprite.transform.localScale = Vector3.one;
        mSafeAreaSprite.Build();
        // Stops any running fade so an earlier chain cannot keep writing alpha over the new one.
        iTween.Stop(mSafeAreaSprite.gameObject);

		// Last link of the chain. One second from currentFadeValue up to 0.6, then one second down
		// to 0, then this removes the iTween component.
		System.Action<iTween, object> onFinish = (iTween it, object val) => 
		{
			isSafeShowing = false;
			Destroy(it);
		};
		
		System.Action<iTween, object> onComplete = (iTween it, object val) => 
		{
			FadeSafeArea(1.0f, 0.6f, 0.0f, onFinish);
		};

		isSafeShowing = true;
		FadeSafeArea(1.0f, currentFadeValue, 0.6f, onComplete);
    }
    
	private void FadeSafeArea(float time, float alphaFrom, float alphaTo, System.Action<iTween, object> onCompete)
	{
		// Without a renderer or material no tween starts, so the completion callbacks never run.
		if (mSafeAreaSprite == null || mSafeAreaSprite.renderer == null || mSafeAreaSprite.renderer.sharedMaterial == null)
		{
			return;
		}
		
		System.Action<iTween, object> onUpdate = (iTween it, object val) => 
		{
			// Writes the shared material, so every renderer using that material changes alpha too.
			Color tmp = mSafeAreaSprite.renderer.sharedMaterial.color;
			tmp.a = (float)val;
			currentFadeValue = (float)val;
			
			mSafeAreaSprite.renderer.sharedMaterial.color = tmp;
		};
		
		iTween.ValueTo(mSafeAreaSprite.gameObject, iTween.Hash(
			"to", alphaTo, 
			"from", alphaFrom, 
			"time", time,
			"onupdate", onUpdate, 
			"oncomplete", onCompete,
			"easetype", iTween.EaseType.easeOutSine
		));
	}
	
    public void Clear()
    {
        ClearSafeArea();
    }
    /// <summary>
    /// Stores (x, y) exactly as given, without the swap CreateSafeArea applies, and increments
    /// repeats.
    /// </summary>
    public void AddGrid(int x, int y)
    {
        Vector2 vec2 = new Vector2(x, y);
        if (mSafeAreaCells.ContainsKey(vec2))
        {
            int val = mSafeAreaCells[vec2];
            mSafeAreaCells[vec2] = val + 1;
        }
        else
        {
            mSafeAreaCells.Add(vec2, 1);
        }
    }
    /// <summary>
    /// Uses the cells already stored, with no recompute from buildings, and leaves the built batch
    /// hidden until Show.
    /// </summary>
    public void Prepare()
    {
		Color defaultColor = Color.white;
		switch(State.msInst.GetGameState())
		{
		case enumGameState.GS_Home:
			defaultColor = Color.white;
			break;
		case enumGameState.GS_PVE:
		case enumGameState.GS_PVP:
			defaultColor = Color.red;
			break;
		default:
			break;
		}
		defaultColor.a = 0.5f;

        mSafeAreaSprite.batchedSprites = new tk2dBatchedSprite[mSafeAreaCells.Count];
        tk2dSprite mSafeCellSprite = mSafeCellPrefab.GetComponent<tk2dSprite>();
        mSafeAreaSprite.spriteCollection = mSafeCellSprite.Collection;
        int index = 0;
        foreach (var item in mSafeAreaCells)
        {
            tk2dBatchedSprite sprite = new tk2dBatchedSprite();
            sprite.spriteCollection = mSafeAreaSprite.spriteCollection;
            sprite.localScale = Vector3.one;
            sprite.color = defaultColor;
            sprite.spriteId = mSafeCellSpriteId;
            sprite.rotation = Quaternion.Euler(new Vector3(48.8f, 45f, 0f));//仿射变换归一化
            sprite.position = new Vector3(item.Key.x * Scene.GridSize + Scene.GridSize / 2f, 0.0f, item.Key.y * Scene.GridSize + Scene.GridSize / 2f);
            mSafeAreaSprite.batchedSprites[index++] = sprite;
        }

        mSafeAreaSprite.transform.localScale = Vector3.one;
        mSafeAreaSprite.Build();
		mSafeAreaSprite.gameObject.SetActive(false);
	}
    public void Show()
    {
        mSafeAreaSprite.gameObject.SetActive(true);
		iTween.Stop(mSafeAreaSprite.gameObject);

		System.Action<iTween, object> onFinish = (iTween it, object val) => 
		{
			isSafeShowing = false;
			Destroy(it);
			
			// Unlike ShowSafeArea, hides the object once the fade-out finishes.
			mSafeAreaSprite.gameObject.SetActive(false);
		};
		
		System.Action<iTween, object> onComplete = (iTween it, object val) => 
		{
			FadeSafeArea(1.0f, 0.6f, 0.0f, onFinish);
		};

		isSafeShowing = true;
		FadeSafeArea(1.0f, currentFadeValue, 0.6f, onComplete);
	}
}
