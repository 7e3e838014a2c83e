/*
 * Implementers report the Vector3 position that navigation should head toward.
 */
using UnityEngine;



namespace SimpleAI.Navigation
{
	public interface INavTarget
	{
		Vector3 GetNavTargetPosition();
	}
}
