// Stand-in for the SimpleAI path library's NavigationAgentComponent, written from the game's callers.
using UnityEngine;
using SimpleAI.Navigation;

/// <summary>
/// Takes a unit to a target: asks the path agent for a path, hands the path found to the steering
/// agent, and reports OnNavigationRequestFailed to its object (and those above) in a later frame
/// when no path can be had. The steering agent reports the rest: OnSteeringRequestSucceeded on
/// arrival, OnDetectRequestSucceeded(path) for a detect. A GameObject target is replanned every
/// replan interval while the unit walks; a failed replan keeps the path it has.
/// </summary>
public class NavigationAgentComponent : MonoBehaviour
{
	private enum NavState { Idle, Planning, Steering, Failing }

	private PathAgentComponent m_pathAgent;
	private SteeringAgentComponent m_steeringAgent;
	private NavState m_state = NavState.Idle;
	private INavTarget m_target;
	private GameObject m_targetObject;
	private bool m_detect;
	private float m_replanInterval;
	private float m_replanTimer;
	private bool m_replanning;

	public void SetPathFindingData(PathAgentComponent pathAgent, SteeringAgentComponent steeringAgent)
	{
		CancelActiveRequest();
		m_pathAgent = pathAgent;
		m_steeringAgent = steeringAgent;
	}

	public void MoveToPosition(Vector3 targetPosition)
	{
		Begin(targetPosition, null, 0f, false);
	}

	/// <summary>Follows the object, planning again every replanInterval seconds (never if 0 or less).</summary>
	public void MoveToGameObject(GameObject gameObject, float replanInterval)
	{
		if (!gameObject)
		{
			CancelActiveRequest();
			m_state = NavState.Failing;
			return;
		}
		Begin(Vector3.zero, gameObject, replanInterval, false);
	}

	/// <summary>
	/// Plans a path to the position without walking it: the steering agent, set to detect, reports
	/// it at once with OnDetectRequestSucceeded(path).
	/// </summary>
	public void DetectTo(Vector3 targetPosition)
	{
		Begin(targetPosition, null, 0f, true);
	}

	/// <summary>Stops planning and walking; nothing is reported for the cancelled request.</summary>
	public void CancelActiveRequest()
	{
		m_state = NavState.Idle;
		m_target = null;
		m_targetObject = null;
		m_replanning = false;
		if (m_pathAgent != null)
		{
			m_pathAgent.CancelActiveRequest();
		}
		if (m_steeringAgent != null)
		{
			m_steeringAgent.StopSteering();
		}
	}

	private void Begin(Vector3 targetPosition, GameObject targetObject, float replanInterval, bool detect)
	{
		CancelActiveRequest();
		m_detect = detect;
		m_replanInterval = replanInterval;
		m_replanTimer = 0f;
		IPathTerrain terrain = m_pathAgent != null ? m_pathAgent.PathTerrain : null;
		if (terrain == null || m_steeringAgent == null)
		{
			m_state = NavState.Failing;
			return;
		}
		m_targetObject = targetObject;
		m_target = targetObject != null ? (INavTarget)new NavTargetGameObject(targetObject, terrain) : new NavTargetPos(targetPosition, terrain);
		m_state = m_pathAgent.RequestPath(m_target.GetNavTargetPosition()) ? NavState.Planning : NavState.Failing;
	}

	void Update()
	{
		if (m_state == NavState.Failing || (m_state == NavState.Planning && !m_pathAgent.HasActiveRequest))
		{
			// No path manager or grid, or the request was dropped by someone else.
			Fail();
			return;
		}
		// A destroyed target compares equal to null: the unit walks on to where it was.
		if (m_state != NavState.Steering || m_targetObject == null || m_replanInterval <= 0f)
		{
			return;
		}
		if (m_replanning)
		{
			m_replanning = m_pathAgent.HasActiveRequest;
			return;
		}
		m_replanTimer += Time.deltaTime;
		if (m_replanTimer >= m_replanInterval)
		{
			m_replanTimer = 0f;
			m_replanning = m_pathAgent.RequestPath(m_target.GetNavTargetPosition());
		}
	}

	private void Fail()
	{
		m_state = NavState.Idle;
		m_target = null;
		m_targetObject = null;
		m_replanning = false;
		SendMessageUpwards("OnNavigationRequestFailed", SendMessageOptions.DontRequireReceiver);
	}

	void OnPathAgentRequestSucceeded(IPathRequestQuery request)
	{
		bool replan = m_state == NavState.Steering && m_replanning;
		if ((m_state != NavState.Planning && !replan) || request.GetPathAgent() != (IPathAgent)m_pathAgent)
		{
			return;
		}
		m_replanning = false;
		IPathTerrain terrain = m_pathAgent.PathTerrain;
		Vector3[] path = request.GetSolutionPath(terrain);
		if (m_detect)
		{
			// Idle first: the detect report goes out inside SteerAlongPath and may start a new request.
			m_state = NavState.Idle;
			m_target = null;
		}
		else
		{
			m_state = NavState.Steering;
			m_replanTimer = 0f;
		}
		m_steeringAgent.SteerAlongPath(path, terrain);
	}

	void OnPathAgentRequestFailed()
	{
		if (m_state == NavState.Planning && !m_pathAgent.HasActiveRequest)
		{
			Fail();
		}
		else if (m_state == NavState.Steering && m_replanning && !m_pathAgent.HasActiveRequest)
		{
			m_replanning = false;
		}
	}

	void OnSteeringRequestSucceeded()
	{
		// A request made by an earlier receiver of this message is left alone.
		if (m_state == NavState.Steering)
		{
			m_state = NavState.Idle;
			m_target = null;
			m_targetObject = null;
			if (m_replanning)
			{
				m_replanning = false;
				m_pathAgent.CancelActiveRequest();
			}
		}
	}
}
