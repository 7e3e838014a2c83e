// Stand-in for the SimpleAI path library's PathManagerComponent, written from the game's callers.
using UnityEngine;
using SimpleAI.Navigation;

/// <summary>
/// The scene's path manager: requests queue here and are planned in Update, at most
/// m_maxNumberOfNodesPerUpdate A* node expansions per frame, so a result comes back in a later
/// frame than its request.
/// </summary>
public class PathManagerComponent : MonoBehaviour
{
	public int m_maxNumberOfNodesPerUpdate = 2000;

	private PathManager m_pathManager;

	public PathManager PathManager
	{
		get
		{
			if (m_pathManager == null)
			{
				m_pathManager = new PathManager(m_maxNumberOfNodesPerUpdate);
			}
			return m_pathManager;
		}
	}

	void Update()
	{
		PathManager.MaxNodesPerUpdate = m_maxNumberOfNodesPerUpdate;
		PathManager.Update();
	}
}
