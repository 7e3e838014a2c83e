/*
 * Two navigation targets, a fixed position and a game object, that are resolved to a point only
 * when asked. Each one passes its raw point to the terrain so the terrain can snap it onto a valid
 * path floor position.
 */
using UnityEngine;
using SimpleAI.Navigation;

namespace SimpleAI.Navigation
{    
    public class NavTargetPos : INavTarget
    {
        private Vector3 m_targetPos;
        private IPathTerrain m_pathTerrain;
        
        public NavTargetPos(Vector3 targetPos, IPathTerrain pathTerrain)
        {
            m_targetPos = targetPos;
            m_pathTerrain = pathTerrain;
        }
        
        public Vector3 GetNavTargetPosition()
        {
            return m_pathTerrain.GetValidPathFloorPos(m_targetPos);
        }
    }

    public class NavTargetGameObject : INavTarget
    {
        private GameObject m_targetGameObject;
        private IPathTerrain m_pathTerrain;
        
        public NavTargetGameObject(GameObject targetGameObject, IPathTerrain pathTerrain)
        {
            m_targetGameObject = targetGameObject;
            m_pathTerrain = pathTerrain;
        }
        
        public Vector3 GetNavTargetPosition()
        {
            // A missing terrain or a null or destroyed object yields Vector3.zero, which callers
            // cannot tell apart from a real target at the origin.
            if ((m_pathTerrain != null) && (m_targetGameObject != null))
            {
                // The object's transform is read on every call, so the target follows the object
                // as it moves.
                return m_pathTerrain.GetValidPathFloorPos(m_targetGameObject.transform.position);
            }
            else
            {
                return Vector3.zero;
            }
        }
    }
}
