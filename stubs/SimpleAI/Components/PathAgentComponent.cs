// Stand-in for the SimpleAI path library's PathAgentComponent, written from the game's callers.
using UnityEngine;
using SimpleAI.Navigation;

/// <summary>
/// Asks the path manager for paths from this object's position on the grid it was given, one
/// request at a time, and passes the outcome on to its object and those above it:
/// OnPathAgentRequestSucceeded(IPathRequestQuery) or OnPathAgentRequestFailed().
/// </summary>
public class PathAgentComponent : MonoBehaviour, IPathAgent
{
	private PathManagerComponent m_pathManager;
	private PathGridComponent m_pathGrid;
	private IPathRequestQuery m_activeRequest;

	/// <summary>Cancels the active request, which was made against the old data.</summary>
	public void SetPathFindingData(PathManagerComponent pathManager, PathGridComponent pathGrid)
	{
		CancelActiveRequest();
		m_pathManager = pathManager;
		m_pathGrid = pathGrid;
	}

	/// <summary>The grid paths are planned on; null before SetPathFindingData gave one.</summary>
	public IPathTerrain PathTerrain
	{
		get { return m_pathGrid != null ? m_pathGrid.PathGrid : null; }
	}

	/// <summary>A request is waiting in the path manager or being planned.</summary>
	public bool HasActiveRequest
	{
		get { return m_activeRequest != null; }
	}

	/// <summary>
	/// Replaces the active request with one from this object's position to goalPos. False when
	/// there is no path manager or grid to ask.
	/// </summary>
	public bool RequestPath(Vector3 goalPos)
	{
		CancelActiveRequest();
		if (m_pathManager == null || PathTerrain == null)
		{
			return false;
		}
		m_activeRequest = m_pathManager.PathManager.RequestPathPlan(((IPathAgent)this).GetPathAgentFootPos(), goalPos, this, PathTerrain);
		return true;
	}

	/// <summary>The active request is dropped unreported.</summary>
	public void CancelActiveRequest()
	{
		if (m_activeRequest != null && m_pathManager != null)
		{
			m_pathManager.PathManager.RemoveRequest(m_activeRequest);
		}
		m_activeRequest = null;
	}

	void OnDestroy()
	{
		CancelActiveRequest();
	}

	// The IPathAgent members are explicit, so the messages sent below do not come back to them.
	Vector3 IPathAgent.GetPathAgentFootPos()
	{
		return transform.position;
	}

	void IPathAgent.OnPathAgentRequestSucceeded(IPathRequestQuery request)
	{
		if (request != m_activeRequest)
		{
			return;
		}
		m_activeRequest = null;
		SendMessageUpwards("OnPathAgentRequestSucceeded", request, SendMessageOptions.DontRequireReceiver);
	}

	void IPathAgent.OnPathAgentRequestFailed()
	{
		if (m_activeRequest == null)
		{
			return;
		}
		m_activeRequest = null;
		SendMessageUpwards("OnPathAgentRequestFailed", SendMessageOptions.DontRequireReceiver);
	}
}
