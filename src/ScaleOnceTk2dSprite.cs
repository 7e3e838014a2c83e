/*
 * Pulses a tk2d sprite's scale between 1 and scaleRate with an iTween value tween. The tween's
 * completion callback removes this component. Disabling resets the scale to 1 and disposes the
 * tween.
 */
using UnityEngine;
public class ScaleOnceTk2dSprite : MonoBehaviour
{
    private iTween scaleITween; // 缩放用的itween
    private tk2dSprite spriteToScale;
    public float scaleRate = 1.2f;

    private void OnEnable()
    {
        spriteToScale = GetComponent<tk2dSprite>();
        if (spriteToScale == null)
        {
            return;
        }
        System.Action<iTween, object> normalUpdateFun = delegate(iTween it, object obj)
        {
            float value = (float)obj;

            // 保持正常得缩放比例：scaleinner
            if (spriteToScale.Collection != null && spriteToScale.Collection.inst != null)
            {
                // The scale is only applied while the sprite's collection instance exists.
                spriteToScale.scale = Vector3.one * value;
            }
        };
        System.Action<iTween, object> onComplete = delegate(iTween it, object obj)
        {
            // Destroying the component triggers OnDisable, which resets the scale.
            Destroy(this);
        };
        // 使用TwennValue，完全自定义缩放规律
        scaleITween = iTween.ValueTo(
            spriteToScale.gameObject,
            iTween.Hash(
                "to", scaleRate,
                "from", 1f,
                "time", 0.2,
                "onupdate", normalUpdateFun,
                "oncomplete", onComplete,
                "looptype", iTween.LoopType.pingPong
            )
        );

    }

    private void OnDisable()
    {
        if (spriteToScale == null)
        {
            return;
        }
        scaleITween.CancelInvoke();
        // The scale is put back to 1 so the sprite does not stay mid-pulse.
        spriteToScale.scale = Vector3.one;

        // 播放完成，清理
        if (scaleITween != null)
        {
            // The tween is disposed and the reference cleared, so a later enable starts a fresh
            // tween.
            scaleITween.Dispose();
            scaleITween = null;
        }
    }
}
