/*
 * A Building subclass with no members of its own, so it behaves exactly like Building.
 */
using UnityEngine;

public class Laboratory : Building
{
}
