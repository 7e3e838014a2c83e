/*
 * War-mode town hall state keeping the base no-op Init and Select.
 */
using UnityEngine;

public class TownHall_State_War : TownHall_State {

    public TownHall_State_War(TownHall townHall):base(townHall)
    {
    }
}
