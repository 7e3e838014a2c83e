/*
 * Records a config id and an entity id through Show; UpgradeCall does nothing unless a subclass
 * overrides it.
 */
using UnityEngine;

public class UIComponent : MonoBehaviour {

    public int cfgId;
    public int entityId;

    public virtual void Show(int _cfgId, int _entityId)
    {
        cfgId = _cfgId;
        entityId = _entityId;
    }
    
    public virtual void UpgradeCall()
    {

    }

}
