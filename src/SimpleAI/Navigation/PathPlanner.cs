/*
 * An A* planner that also keeps its planning world as a path terrain, captured when Start runs.
 */
using UnityEngine; 
using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
    public class PathPlanner : AStarPlanner
    {
        private IPathTerrain m_pathTerrain;
    
        public PathPlanner()
        {
        }
        
        public IPathTerrain PathTerrain
        {
            get { return m_pathTerrain; }
        }
        
        public override void Start(IPlanningWorld world)
        {
            base.Start(world);
            
            // The `as` cast leaves the terrain null when the world does not implement
            // IPathTerrain, and PathTerrain also returns null before Start.
            m_pathTerrain = world as IPathTerrain;
        }        
    }
}
