/*
 * A building subtype with no members of its own beyond Building.
 */
using UnityEngine;

public class Barrack : Building 
{
}
