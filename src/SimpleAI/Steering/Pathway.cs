/*
 * A base pathway whose mapping methods return neutral defaults until a subclass overrides them.
 */
using UnityEngine;

namespace SimpleAI.Steering
{    
	public class Pathway
	{
		public Pathway()
		{
        }

        public virtual Vector3 MapPathDistanceToPoint(float pathDistance, out int index)
        {
            // Index -1 means no segment was found, and callers test for index >= 0 before using
            // it.
            index = -1;
            return Vector3.zero;
        }
		
		public virtual Vector3 MapPathDistanceToPoint(float pathDistance)
		{
			return Vector3.zero;
		}
		
		// this function is implementation dependent
		public virtual float MapPointToPathDistance(Vector3 point)
		{
			return 0;
		}

	}
}
