/*
 * Declares a one-field string holder and an empty idle component for buildings.
 */
using UnityEngine;

///<summary>
//建筑的状态机
///<summary>
public class JsonTest{
	public string keyName;
}

public class Fsm_Building_Idle : MonoBehaviour {

	void Start () {
	}
}
