using UnityEngine;


/// <summary>
/// Copies combat tuning values from Config.Setting into statics in Start. Code that reads them
/// before Start runs sees zeros.
/// </summary>
public class GlobleParam : MonoBehaviour
{

	public static float CrtVariable;            //暴击参数a cfg
	public static float CrtLvVariable;          //暴击参数b  cfg
	public static float BpVariable;             //暴破参数a  cfg
	public static float BpLvVariable;           //暴破参数b  cfg
	public static float ArVariable;             //抗魔参数a  cfg
	public static float ArLvVariable;           //抗魔参数b  cfg
	public static float MrVariable;             //破魔参数a  cfg
	public static float MrLvVariable;           //破魔参数b  cfg
	public static float MoJinXiaoWeiBonus;      //符合条件的对NPC法术伤害   cfg
    public static float CiKeBonus;              //符合条件的对NPC法术伤害   cfg
    public static float HeroTowerBonus;         //符合条件的对NPC法术伤害   cfg
	
	
	
	// Use this for initialization
	void Start()
	{
		//从配表获取相应参数
		CrtVariable = Config.Setting[113].Value;
		CrtLvVariable = Config.Setting[114].Value;
		BpVariable = Config.Setting[111].Value;
		BpLvVariable = Config.Setting[112].Value;
		ArVariable = Config.Setting[107].Value;
		ArLvVariable = Config.Setting[108].Value;
		MrVariable = Config.Setting[109].Value;
		MrLvVariable = Config.Setting[110].Value;
		MoJinXiaoWeiBonus = Config.Setting[26].Value;
		CiKeBonus = Config.Setting[91].Value;
		HeroTowerBonus = Config.Setting[92].Value;
	}
}
