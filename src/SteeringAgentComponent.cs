/*
 * Moves an Actor along a polyline each frame by pushing its distance along the path forward by
 * speed times frame time, with heights snapped to the terrain. SteerAlongPath starts a run,
 * StopSteering clears it, and arrival is reported upward through SendMessageUpwards. In detect
 * mode a run only builds the path and reports it. When the actor can jump walls and the game state
 * and camp match, wall cells just ahead are crossed by a timed jump along a curve. Reset clears
 * only the jump state, while m_path and m_bArrived decide whether Update does anything.
 */
using UnityEngine;
using SimpleAI;
using SimpleAI.Steering;
using SimpleAI.Navigation;

public class SteeringAgentComponent : MonoBehaviour 
{ 
	public float m_arrivalDistance = 1f;
	public Color m_debugPathColor = Color.yellow; 
	public bool m_debugShowPath = true;
    private bool mbDetect = false;
	
	private PolylinePathway m_path;
	private bool m_bArrived;

	private IPathTerrain m_pathTerrain = null;
    private Actor mpActor = null;
    /* 预计跳墙 */
    private bool mbWillJump = false;
    /* 正在跳墙 */
    private bool mbJumping = false;
    /* 贝塞尔曲线 */
    private PolylinePathway mPolyLine = null;
    private float mTotalTime = 0.0f;
    private float mCostTime = 0.0f;
    private Vector3 mStartPos;
    private Vector3 mTargetPos;


    private enumGameState gameState;
    private EntityCamp entityCamp;

    /// <summary>
    /// Speed in units per second comes from mnSp times 0.00256, so 1000 gives 2.56, with 3.6 used
    /// when there is no actor or property. The setter inverts this with a floor, so 3.6 stores
    /// 1406, which reads back as about 3.599.
    /// </summary>
    private float mfSpeed
    {
        get
        {
            if (mpActor == null) { return 3.6f; }
            var p = mpActor.GetProperty() as AProperty;
            if (p == null) { return 3.6f; }
            return p.mnSp * 0.00256f;
        }
		set {
			if (mpActor == null) { return; }
            var p = mpActor.GetProperty() as AProperty;
            if (p == null) { return; }
            p.mnSp = Mathf.FloorToInt(value * 1000 / 2.56f);
		}
    }

	void Awake()
	{
		m_path = null;
		m_bArrived = false;
		m_pathTerrain = null;
        Reset();
    }

    void Update()
    {
        // The Actor is found on first use, and if it is missing the component disables itself.
        if (mpActor == null)
        {
            mpActor = GetComponent<Actor>();
            if (mpActor == null)
            {
                Debug.LogError("SteeringAgentComponent Lost Actor");
                enabled = false;
                return;
            }
        }
        if (!m_bArrived && m_path != null)
        {
            if (mpActor.CanMove())
            {
                Vector3 actorPos = mpActor.GetPosition();
                // m_pathTerrain is set only by a non-detect SteerAlongPath, and only that case
                // leaves m_bArrived false so this line can run.
                actorPos.y = m_pathTerrain.GetTerrainHeight(actorPos);
                //player position along the path
                float distAlongPath = m_path.MapPointToPathDistance(actorPos);
                int tIndex = 0;
                // The look-ahead point is one frame's travel further along the path, for example
                // 3.6 × 0.02 = 0.072 units. tIndex receives the matching path point index.
                Vector3 targetPos = m_path.MapPathDistanceToPoint(distAlongPath + Time.deltaTime * mfSpeed, out tIndex);
                targetPos.y = m_pathTerrain.GetTerrainHeight(targetPos);
                
                gameState = State.msInst.GetGameState();
                entityCamp = mpActor.GetSelfCamp();

                if (mpActor.JumpWall() && tIndex >= 0 && !mbJumping)
                {
                    //(玩家进攻)(敌方防守向)(敌墙)
                    //(建家防守)(伙伴进攻向)(墙)
                    if (((gameState == enumGameState.GS_PVP || gameState == enumGameState.GS_PVE) && entityCamp == EntityCamp.EC_Enemy)
                        || (gameState == enumGameState.GS_Home && entityCamp == EntityCamp.EC_Buddy))
                    {                    
						// Steps forward past every consecutive path point that lies on a wall
						// cell, stopping at the first non-wall point or at the end. Finding at
						// least one wall arms the jump.
						while (tIndex < m_path.PointCount)
						{
							SGrid tSGrid = Scene.msInst.GetSGrid(m_path.Points[tIndex]);
							if (tSGrid != null && tSGrid.HasBuilding() 
								&& tSGrid.GetBuilding().GetBuildingType() == BuildingType.Wall)
							{
								tIndex += 1;
								mbWillJump = true;
							}
							else
							{
								break;
							}
						}
                    }
                }
                if (mbWillJump)
                {
                    // When the walls run to the end of the path, the landing point is clamped to
                    // the last point.
                    if (tIndex >= m_path.PointCount)
                    {
                        tIndex = m_path.PointCount - 1;
                    }
                    if (mPolyLine == null)
                    {
                        // The curve is fetched once and reused for later jumps.
                        mPolyLine = _P2PCurveDB.GetBasePolyLine(4);
                    }
                    mStartPos = actorPos;
                    mTargetPos = m_path.Points[tIndex];
                    mCostTime = 0.0f;
                    // Jump time is the path distance left to the landing point divided by 1.5
                    // times speed, so 6 units at speed 4 gives 1 second.
                    mTotalTime = (m_path.MapPointToPathDistance(mTargetPos) - distAlongPath) / (mfSpeed * 1.5f);
                    mbWillJump = false;
                    mbJumping = true;
                    mpActor.PlayAnimation(AnimId.AI_Jump, mTargetPos);
                }
                if (mbJumping)
                {
                    mCostTime += Time.deltaTime;
                    // Once time runs out the actor snaps exactly to the landing point and the jump
                    // ends.
                    if (mCostTime >= mTotalTime)
                    {
                        mbJumping = false;
                        mpActor.SetPosition(mTargetPos);
                    }
                    else
                    {
                        // The fraction of jump time elapsed selects the same fraction of the
                        // curve's length.
                        float length = mPolyLine.GetTotalPathLength() * mCostTime / mTotalTime;
                        Vector3 beiserPoint = mPolyLine.MapPathDistanceToPoint(length);
                        Vector3 dir = mTargetPos - mStartPos;
                        // The curve is rotated so its X axis points from start to target, scaled
                        // by the jump distance, and moved to the start. A curve spanning one unit
                        // along X therefore ends on the target.
                        Quaternion q = Quaternion.FromToRotation(Vector3.right, dir);
                        float dis = dir.magnitude;
                        beiserPoint = q * beiserPoint * dis + mStartPos;
                        mpActor.SetPosition(beiserPoint);
                    }
                }
                else
                {
                    // Arrival is measured from the actor's position before this frame's step to
                    // the last path point at terrain height.
                    Vector3 endPos = m_path.Points[m_path.Points.Length - 1];
                    endPos.y = m_pathTerrain.GetTerrainHeight(endPos);
                    float Dis = Vector3.Distance(actorPos, endPos);
                    if (Dis <= m_arrivalDistance)
                    {
                        if (!m_bArrived)
                        {
							OnArrived();
                        }
                    }
                    else
                    {
                        mpActor.PlayAnimation(AnimId.AI_Walk, targetPos);
                        mpActor.SetPosition(targetPos);
                    }
                }
            }
            else
            {
                // The path is kept while the actor cannot move, and steering resumes when it can.
                mpActor.PlayAnimation(AnimId.AI_Stand);
            }
        }  
    }
    void OnDrawGizmos()
    {
        if (m_debugShowPath)
        {
            if (m_path != null)
            {
                Gizmos.color = m_debugPathColor;
                // Segments are drawn 0.1 units above the path points.
                for (int i = 1; i < m_path.PointCount; i++)
                {
                    Vector3 point0 = m_path.Points[i - 1] + Vector3.up * 0.1f;
                    Vector3 point1 = m_path.Points[i] + Vector3.up * 0.1f;
                    Gizmos.DrawLine(point0, point1);
                }
            }
        }
     }

    public void SetStyle(bool bdetect)
    {
        // This flag decides whether the next SteerAlongPath steers the actor or only reports the
        // built path.
        mbDetect = bdetect;
    }

	public void SetSpeed(float speed)
	{
		mfSpeed = speed;
	}

	public void SteerAlongPath(Vector3[] path, IPathTerrain pathTerrain)
	{
        Reset();
		m_path = new PolylinePathway(path.Length, path);
        if (mbDetect)
        {
            m_bArrived = true;
            // Marking the run as arrived keeps Update from moving the actor, and the path is
            // handed upward instead.
            SendMessageUpwards("OnDetectRequestSucceeded", m_path, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            m_pathTerrain = pathTerrain;
            m_bArrived = false;
        }
	}
	
	public void StopSteering()
	{
        Reset();
        // Update stops here because m_path becomes null, even though m_bArrived is false.
        m_bArrived = false;
		m_path = null;
	}

    public void SetArrivalDistance(float rdis)
    {
        m_arrivalDistance = rdis;
    }

    /// <summary>
    /// Returns the wall building on the first path point that lies on a wall cell, or null if there
    /// is none. m_path must already be set.
    /// </summary>
    public Building FirstWall()
    {
        if (mpActor == null)
        {
            mpActor = GetComponent<Actor>();
            if (mpActor == null)
            {
                Debug.LogError("SteeringAgentComponent Lost Actor");
            }
        }
        for (int i = 0; i < m_path.PointCount; i++)
        {
            SGrid tSGrid = Scene.msInst.GetSGrid(m_path.Points[i]);
            if (tSGrid != null && tSGrid.HasBuilding()
                && tSGrid.GetBuilding().GetBuildingType() == BuildingType.Wall)
            {
                return tSGrid.GetBuilding();
            }
        }
        return null;
    }

    private void OnArrived()
    {
		Reset();
        m_bArrived = true;
        // Reset runs before the arrival message goes out, and no receiver is required.
        SendMessageUpwards("OnSteeringRequestSucceeded", SendMessageOptions.DontRequireReceiver);
    }

    private void Reset()
    {
        mbWillJump = false;
        mbJumping = false;
        mTotalTime = 0.0f;
        mCostTime = 0.0f;
    }
    
    void OnDestroy()
    {
        // Dropping the reference lets the shared curve be released along with this component.
        mPolyLine = null;
    }
}
