/*
 * Wall building type adding nothing beyond Building's behaviour.
 */
using UnityEngine;

public class Wall : Building {

    public Wall()
    {
    }
}
