/*
 * Runs an optional callback when this component or its GameObject is destroyed.
 */
using UnityEngine;
using System;

public class EffectDestroyCall : MonoBehaviour
{
    #region properties
    public Action DestroyCall;
    #endregion

    void OnDestroy()
    {
        if (DestroyCall != null)
        {
            DestroyCall();
        }
    }
}
