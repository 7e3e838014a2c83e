/*
 * NGUI UICamera subclass whose Update and LateUpdate bodies do nothing.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/SDKCamera")]
public class SDKCamera : UICamera
{
    public SDKCamera()
        : base()
    {
    }

    void Update()
    {
    }

    void LateUpdate()
    {
    }
}
