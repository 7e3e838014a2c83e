/*
 * Building subtype with no members of its own; behaves as Building.
 */
using UnityEngine;

public class Debris : Building
{
}
