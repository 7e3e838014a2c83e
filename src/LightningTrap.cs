/*
 * A lightning trap that attaches LightningTrapAnim once its level is above 0.
 */
using UnityEngine;

public class LightningTrap : Building
{
	public override void InitState()
	{
		base.InitState();

		if (GetProperty().mnLevel > 0)
		{
			transform.gameObject.AddComponent<LightningTrapAnim>();
		}
	}
}
