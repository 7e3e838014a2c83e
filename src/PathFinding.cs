/*
 * MonoBehaviour that gives its GameObject A* movement. On Start it adds path, steering and
 * navigation agent components, links them, and then sends OnPFReady to the GameObject's scripts.
 * RunTo, Follow and Detect each store one callback and parameter object, configure steering, and
 * start a request on the navigation agent; only the latest callback is kept. Results come back
 * through the private OnNavigationRequestFailed, OnSteeringRequestSucceeded and
 * OnDetectRequestSucceeded handlers, which nothing in this class calls. Each handler fills the
 * stored parameter object's result fields before invoking the callback. SetPathFindingData may be
 * called either before or after Start.
 */
using UnityEngine;


public class PathFinding : MonoBehaviour
{
    Actor mpActor = null;
    PathManagerComponent mPathManagerComponent = null;                  //A*管理器
    PathGridComponent mPathGridComponent = null;                        //A*地图
    NavigationAgentComponent mNavigationAgentComponent = null;                  //A*寻路
    PathAgentComponent mPathAgentComponent = null;                              //A*回调
    SteeringAgentComponent mSteeringAgentComponent = null;                      //A*运动组件    
    PathFindingCallBack mPathFindingCallBack = null;                            //A*寻路回调
    PFCallBackParam mPFCallBackParam = null;

    // Use this for initialization
    void Start()
    {
        // Each component is added only once. The manager and grid are passed along only if
        // SetPathFindingData has already run; otherwise that later call forwards them.
        if (this.mPathAgentComponent == null)
        {
            mPathAgentComponent = this.gameObject.AddComponent<PathAgentComponent>();
            if (this.mPathManagerComponent != null && this.mPathGridComponent != null)
            {
                mPathAgentComponent.SetPathFindingData(mPathManagerComponent, mPathGridComponent);
            }
        }

        if (this.mSteeringAgentComponent == null)
        {
            mSteeringAgentComponent = this.gameObject.AddComponent<SteeringAgentComponent>();
        }

        if (mNavigationAgentComponent == null)
        {
            mNavigationAgentComponent = this.gameObject.AddComponent<NavigationAgentComponent>();
            // The navigation agent is wired to the path and steering agents created just above, so
            // those must exist first.
            mNavigationAgentComponent.SetPathFindingData(mPathAgentComponent, mSteeringAgentComponent);
        }

        if (this.IsPFReady())
        {
            // DontRequireReceiver lets this message go out even when no script on the GameObject
            // handles OnPFReady.
            this.SendMessage("OnPFReady", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// A*寻路设置数据
    /// </summary>
    /// <param name="pathmanager"></param>
    /// <param name="pathgrid"></param>
    public void SetPathFindingData(PathManagerComponent pathmanager, PathGridComponent pathgrid)
    {
        // Any running path request is cancelled before the data changes, so it does not finish
        // against the old manager or grid.
        if (this.mPathAgentComponent != null)
        {
            this.mPathAgentComponent.CancelActiveRequest();
        }

        mPathManagerComponent = pathmanager;
        mPathGridComponent = pathgrid;
        if (this.mPathAgentComponent != null)
        {
            this.mPathAgentComponent.SetPathFindingData(mPathManagerComponent, mPathGridComponent);
        }
    }

    public PathManagerComponent GetPathManagerComponent()
    {
        return mPathManagerComponent;
    }

    /// <summary>
    /// 执行寻路AI操作
    /// </summary>
    /// <param name="pos"></param>
    public void RunTo(Vector3 pos, float rdis, PathFindingCallBack callback, PFCallBackParam param)
    {
        // Calls made before Start has created the navigation agent are silently ignored.
        if (this.mNavigationAgentComponent != null)
        {
            if (null != this.mSteeringAgentComponent)
            {
                // RunTo and Follow use SetStyle(false) with the caller's arrival distance, while
                // Detect uses SetStyle(true) with an arrival distance of zero.
                this.mSteeringAgentComponent.SetStyle(false);
                this.mSteeringAgentComponent.SetArrivalDistance(rdis);
            }
            this.mPathFindingCallBack = callback;
            this.mPFCallBackParam = param;
            // Only RunTo cancels the active request before starting a new one; Follow and Detect
            // do not.
            this.CancelPathFinding();
            this.mNavigationAgentComponent.MoveToPosition(pos);
        }
    }

    public void Follow(Actor target, float rdis, PathFindingCallBack callback, PFCallBackParam param)
    {
        if (this.mNavigationAgentComponent != null)
        {
            if (null != this.mSteeringAgentComponent)
            {
                this.mSteeringAgentComponent.SetStyle(false);
                this.mSteeringAgentComponent.SetArrivalDistance(rdis);
            }
            this.mPathFindingCallBack = callback;
            this.mPFCallBackParam = param;
            // Follow passes a fixed 0.5 to MoveToGameObject; rdis only sets the steering arrival
            // distance.
            this.mNavigationAgentComponent.MoveToGameObject(target.gameObject, 0.5f);
        }
    }

    public void Detect(Vector3 pos, PathFindingCallBack callback, PFCallBackParam param)
    {
        if (this.mNavigationAgentComponent != null)
        {
            if (null != this.mSteeringAgentComponent)
            {
                this.mSteeringAgentComponent.SetStyle(true);
                this.mSteeringAgentComponent.SetArrivalDistance(0);
            }
            this.mPathFindingCallBack = callback;
            this.mPFCallBackParam = param;
            this.mNavigationAgentComponent.DetectTo(pos);
        }
    }



    /// <summary>
    /// 取消寻路
    /// </summary>
    public void CancelPathFinding()
    {
        if (this.mNavigationAgentComponent != null)
        {
            this.mNavigationAgentComponent.CancelActiveRequest();
        }
    }

    /// <summary>
    /// 在寻路过程中设置速度
    /// </summary>
    /// <param name="speed"></param>
    public void SetSpeed(float speed)
    {
        if (this.mSteeringAgentComponent != null)
        {
            this.mSteeringAgentComponent.SetSpeed(speed);
        }
    }

    #region

    /// <summary>
    /// 寻路请求结果报告失败
    /// </summary>
    private void OnNavigationRequestFailed()
    {
        if (this.mPathFindingCallBack != null)
        {
            // The parameter object is dereferenced whenever a callback is set, so callers passing
            // a callback must also pass a non-null param.
            this.mPFCallBackParam.mbSucc = false;
            this.mPathFindingCallBack(this.mPFCallBackParam);
        }
    }

    /// <summary>
    /// 寻路运动结束结果回调
    /// </summary>
    private void OnSteeringRequestSucceeded()
    {
        // The Actor is looked up on the first successful arrival and then cached.
        if (this.mpActor == null)
        {
            this.mpActor = this.GetComponent<Actor>();
            if (this.mpActor == null)
            {
                Debug.LogError("PathFinding: Lost Actor");
            }
        }

        if (this.mPathFindingCallBack != null)
        {
            this.mPFCallBackParam.mbSucc = true;
            this.mPathFindingCallBack(this.mPFCallBackParam);
        }
        else if (this.mpActor != null)
        {
            // With no callback set, arrival falls back to playing the idle animation.
            this.mpActor.PlayAnimation(AnimId.AI_Idle, Vector3.zero);
        }
    }

    /// <summary>
    /// Detect回调
    /// </summary>
    private void OnDetectRequestSucceeded(SimpleAI.Steering.PolylinePathway path)
    {
        if (this.mPathFindingCallBack != null)
        {
            this.mPFCallBackParam.mbSucc = true;
            // Detect results also carry the path's total length and the first wall the steering
            // agent reported.
            this.mPFCallBackParam.mfLength = path.GetTotalPathLength();
            this.mPFCallBackParam.mWall = this.mSteeringAgentComponent.FirstWall();
            this.mPathFindingCallBack(this.mPFCallBackParam);
        }
    }

    #endregion

    /// <summary>
    /// 寻路逻辑就绪
    /// </summary>
    /// <returns></returns>
    public bool IsPFReady()
    {
        // True once Start has created all three agent components.
        return (this.mNavigationAgentComponent != null && this.mPathAgentComponent != null && this.mSteeringAgentComponent != null);
    }


}
