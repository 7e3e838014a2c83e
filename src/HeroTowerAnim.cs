/*
 * An empty MonoBehaviour that HeroTower adds; it has no behavior of its own.
 */
using UnityEngine;

public class HeroTowerAnim : MonoBehaviour
{
}
