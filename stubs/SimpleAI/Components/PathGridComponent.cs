// Stand-in for the SimpleAI path library's PathGridComponent, written from the game's callers.
using UnityEngine;
using SimpleAI.Navigation;

/// <summary>
/// Holds the scene's PathGrid. The grid is built on first use of PathGrid, from the fields below
/// and with its origin at this object's position, so the fields can be set right after
/// AddComponent (the scene file's job in the engine).
/// </summary>
public class PathGridComponent : MonoBehaviour
{
	public int m_numberOfRows = 10;
	public int m_numberOfColumns = 10;
	public float m_cellSize = 1f;

	private PathGrid m_pathGrid;

	public PathGrid PathGrid
	{
		get
		{
			if (m_pathGrid == null)
			{
				m_pathGrid = new PathGrid(transform.position, m_numberOfRows, m_numberOfColumns, m_cellSize);
			}
			return m_pathGrid;
		}
	}
}
