using UnityEngine;

/// <summary>
/// This script should be applied to your drag and drop root.
/// </summary>

[AddComponentMenu("NGUI/Examples/Drag & Drop Root")]
public class DDRoot : MonoBehaviour
{
    /// <summary>
    /// Set by the root's Awake; DDItem needs it before any drag.
    /// </summary>
    public static Transform mTrans;

    void Awake()
    {
        mTrans = transform;
    }
}
