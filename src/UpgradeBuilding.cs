/*
 * Tracks a building's upgrade timer and shows it through a BuildingUpgradeUI component.
 * StartUpgrade tells the Building, creates the UI and sets the Upgrading state. UpdateTime feeds
 * elapsed and total time into the progress bar and time label. EndUpgrade or CancelUpgrade removes
 * the UI and clears the upgrading flag.
 */
using UnityEngine;
using System;

public class UpgradeBuilding : MonoBehaviour {

    Building owner;
    BuildingUpgradeUI upgradeUI;
    

    float currentTime = 0;
    float totalTime = 0;
    bool IsUpgrading = false;

    public float leftTime = 0;
    public int   finishTokenNeed = 0;
    public Action upgradeFinishRecall = null;
  

    public void Awake()
    {
        owner = gameObject.GetComponent<Building>();
        if (owner == null)
        {
            Debug.LogError("this is not building");
        }
    }
    
	public void UpdateTime(float time_passed,float total)
    {
        currentTime = time_passed;
        totalTime = total;
        // 升级中
        if (upgradeUI != null)
        {
            leftTime = totalTime - time_passed;
            upgradeUI.SetProgress(currentTime/totalTime);
            // Adding 1 before truncating rounds the label up: 4.3s left shows 5, and 0.2s shows 1.
            upgradeUI.SetTimeText(Utility.msInst.FormatTime((int)(leftTime+1)));
        }
	}

    public void StartUpgrade(float fStartTime, float fTotalTime)
    {
        // A second start while upgrading is logged and changes nothing.
        if (IsUpgrading == true)
        {
            Debug.LogError("已经在升级中了 ");
            return;
        }
        owner.OnStartUpgrade();
         
        if (upgradeUI == null)
        {
            upgradeUI = gameObject.AddComponent<BuildingUpgradeUI>();
        }
        
        totalTime = fTotalTime;
        currentTime = fStartTime;

        upgradeUI.SetProgress(currentTime/totalTime);
        IsUpgrading = true;
        owner.SetState(Building.BdState.Upgrading); 
    }
    public void EndUpgrade()
    {
        if (upgradeUI != null)
        {
            GameObject.Destroy(upgradeUI);
        }
        
        IsUpgrading = false;

 
        // If the Building reports that ending failed, the pending callback is kept and not run.
        if (owner.OnEndUpgrade() == false)
        { 
            return;
        }

        if (upgradeFinishRecall != null)
        {
            upgradeFinishRecall();
            upgradeFinishRecall = null;
        }
    }
    public void CancelUpgrade()
    {
		IsUpgrading = false;

        // At level 0 the whole GameObject is destroyed, otherwise only the UI. Destroy is deferred
        // to the end of the frame, so OnCancelUpgrade below still runs.
        if (owner.GetBuildingProperty().mnLevel == 0)
        {
            GameObject.Destroy(gameObject);
        }
        else if (upgradeUI != null)
        {
            GameObject.Destroy(upgradeUI);
        }


        owner.OnCancelUpgrade();
    }

    public void RequestUpgrade()
    {
    }

    public void FinishNow(Action recall = null)
    { 
    }

    public void RequestCancelUpgrade()
    {
    }
}
