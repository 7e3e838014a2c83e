/*
 * NGUI health bar for an NPC actor, rebuilt on each enable and destroyed on disable. SetProgress
 * shows the bar and restarts a timer; Update hides it once three seconds pass without an update.
 * Update also shrinks a trailing sprite toward the foreground. LateUpdate keeps the bar over the
 * Head anchor.
 */
using UnityEngine;

/// <summary>
/// 绑定在actor不会删除
/// </summary>
public class NPCHP : MonoBehaviour
{
	const float clearTime = 3f;
	private Actor owner;
	private GameObject objectHP;
    private UISlider hpProgress;
    private UISprite spriteHP;
	private UISprite hp2Object;
	
	/// <summary>
	/// Seconds since the last SetProgress; values past clearTime hide the bar.
	/// </summary>
	private float hpUpdateTime;



    private Transform hpParent;

	void Awake()
	{
        owner = gameObject.GetComponent<Actor>();
        if (owner == null)
        {
            Debug.LogError("This is not Actor");
        }
	}
	
	void  Update()
	{
		if (objectHP == null)
			return;
		hpUpdateTime += Time.deltaTime;
		// Hide runs on every frame after the timeout, not just once.
		if (hpUpdateTime > clearTime)
		{
			Hide();
		}
		
		// The trailing sprite narrows two units per frame, twice HeroHP's rate.
		if (spriteHP.width < hp2Object.width)
            hp2Object.width = hp2Object.width - 2;
	}
	
    void OnEnable()
    {
        if (SDKMain.msInst == null)
        {
            return;
        }

        GameObject hpPrefab = SDKMain.msInst.LoadRes("UI/Prefab/BuildingUI/NPCHP") as GameObject;
        objectHP = Instantiate(hpPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        hpProgress = objectHP.transform.FindChild("ProgressBar").gameObject.GetComponent<UISlider>();
        spriteHP = objectHP.transform.FindChild("ProgressBar/Foreground").GetComponent<UISprite>();
        // Awake runs before OnEnable, so owner is available here.
        hpParent = owner.GetPointedAnchor("Head");
        hp2Object = hpProgress.transform.FindChild("Foreground2").gameObject.GetComponent<UISprite>();
        objectHP.transform.parent = hpParent;
    }
	 
	 void Hide()
	 {
		objectHP.SetActive(false);
	 }
	 
	 void Show()
	 {
		objectHP.SetActive(true);
	 }
	 
	/// <summary>
	/// The bar object is destroyed here; OnEnable builds a new one.
	/// </summary>
	void OnDisable()
	{
		if (objectHP != null)
		{
			Destroy(objectHP);
			// Clearing objectHP and hpParent makes Update and LateUpdate skip until OnEnable
			// rebuilds the bar.
			objectHP = null;
		}
		hpParent = null;
	}
	
	public void SetProgress(float fValue)
	{
		Show();
		// The trailing sprite starts at the old foreground width, then Update shrinks it down to
		// the new one.
		hp2Object.width = spriteHP.width;
        hpProgress.value = fValue;
		// Restarting the timer keeps the bar visible for another three seconds.
		hpUpdateTime = 0f;
	}
	
	public void SetHPColor(Color color)
	{
		spriteHP.color = color;
	}
	
	public void SetHPImage(string name)
	{
		spriteHP.spriteName = name;
	}
	
    void LateUpdate()
    {
        // This uses the same two-camera projection as HeroHP: the scale is the ratio of the
        // orthographic sizes times 0.1, and z is flattened to 0.
        if (hpParent != null)
        {
            //将模型坐标转化为屏幕坐标
            Vector3 vHead = Camera.main.WorldToScreenPoint(hpParent.position);
            //先将屏幕坐标转化为NGUI中的Camera坐标
            Vector3 sHead = UICamera.mainCamera.ScreenToWorldPoint(vHead);
            //设置HP相对于头的缩放比例
            objectHP.transform.localScale = Vector3.one * (UICamera.mainCamera.orthographicSize / Camera.main.orthographicSize) * 0.1f;

            //设置HP相对于头的偏移Position就可以了
            objectHP.transform.position = new Vector3(sHead.x, sHead.y, 0);
        }
    }
}
