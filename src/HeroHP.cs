/*
 * NGUI health bar for an actor, built from a prefab on enable and destroyed on disable. It has HP
 * and power sliders, a level label and a time label. Each frame the second foreground sprite
 * shrinks toward the HP foreground's width to leave a trailing bar. LateUpdate projects the
 * actor's Head anchor through both cameras so the bar follows the actor.
 */
using UnityEngine;

/// <summary>
/// 绑定在actor不会删除
/// </summary>
public class HeroHP : MonoBehaviour
{
    private Actor owner;
    private GameObject objectHP;
	private UISlider hpProgress;
	private UISlider powerProgress;
	private Transform hpParent;
    private UISprite spriteHP;
    private UILabel lv;
	private UILabel time;
    /// <summary>
    /// This is the trailing sprite; Update narrows it until it matches spriteHP.
    /// </summary>
    private UISprite hp2Object;

	void Awake()
	{
        // Unity runs Awake before OnEnable, so owner is set before OnEnable reads the Head anchor.
        owner = gameObject.GetComponent<Actor>();
        if (owner == null)
        {
            Debug.LogError("This is not Actor");
        }
	}
	
	void  Update()
    {
        if (spriteHP == null || hp2Object == null)
            return;
        // This shrinks by one unit per frame; it only narrows and never widens.
        if (spriteHP.width < hp2Object.width)
            hp2Object.width = hp2Object.width - 1;
    }
	
	void OnEnable()
	{
        if (SDKMain.msInst == null)
        {
            return;
        }

        // Each enable builds a fresh bar instance, because OnDisable destroys the old one.
        GameObject hpPrefab = SDKMain.msInst.LoadRes("UI/Prefab/BuildingUI/HeroHP") as GameObject;
		objectHP = Instantiate(hpPrefab, Vector3.zero, Quaternion.identity) as GameObject;
		hpProgress = objectHP.transform.FindChild("ProgressBar").gameObject.GetComponent<UISlider>();
		powerProgress = objectHP.transform.FindChild("PowerBar").gameObject.GetComponent<UISlider>();
        spriteHP = objectHP.transform.FindChild("ProgressBar/Foreground").GetComponent<UISprite>();
		time = objectHP.transform.FindChild("ProgressBar/Time").gameObject.GetComponent<UILabel>();
        lv = objectHP.transform.FindChild("ProgressBar/Lv").GetComponent<UILabel>();
        hp2Object = objectHP.transform.FindChild("ProgressBar/Foreground2").gameObject.GetComponent<UISprite>();
		// The time label stays hidden until SetTime first shows it.
		time.gameObject.SetActive(false);
        // The bar is parented under the Head anchor, which LateUpdate also uses as its tracking
        // point.
        hpParent = owner.GetPointedAnchor("Head");
        objectHP.transform.parent = hpParent;
	}
	
	void OnDisable()
	{
        // The instance is destroyed; enabling again creates a new one.
        Destroy(objectHP);
	}
	
	public void SetProgress(float fValue)
	{
        // The trailing sprite snaps to the current foreground width before the new value applies,
        // so it starts from the old HP and Update shrinks it down.
        hp2Object.width = spriteHP.width;
        hpProgress.value = fValue;
	}

	public void SetPowerProgress(float fValue)
	{
		powerProgress.value = fValue;
	}
	
	public void SetHPColor(Color color)
	{
        spriteHP.color = color;
	}
	
	public void SetHPImage(string name)
	{
		spriteHP.spriteName = name;
	}
	
	public void HidePowerBar()
	{
		powerProgress.gameObject.SetActive(false);
	}

	public void HideProgressBar()
	{
		hpProgress.gameObject.SetActive(false);
	}
	
	public void SetTime(string s)
	{
		if(time != null)
		{
			time.gameObject.SetActive(true);
			time.text = s;
		}
	}

    public void SetLv(int s)
    {
        // The label is only written when the text differs.
        if(lv.text != s.ToString())
            lv.text = s.ToString();
    }

    void LateUpdate()
    {
        // The Head position goes to screen space through the main camera, then into UI world
        // space. The scale is the ratio of the two orthographic sizes times 0.1; for example,
        // sizes 1 and 5 give 0.02. Z is zeroed.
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
