/*
 * Base town hall state that holds its owner, with Init and Select as no-ops.
 */
using UnityEngine;

public class TownHall_State  
{
    protected TownHall owner = null;
    public TownHall_State(TownHall townHall)
    {
        owner = townHall;
    }

    public virtual void Init()
    {
        
    }

    public virtual void Select(bool sel)
    {

    }
}
