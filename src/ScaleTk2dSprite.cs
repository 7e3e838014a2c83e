/*
 * Pulses a tk2d sprite's scale between 1 and scaleRate with an iTween ping-pong value tween. There
 * is no completion callback, so it loops until disabled. Disabling resets the scale and disposes
 * the tween.
 */
using UnityEngine;
public class ScaleTk2dSprite : MonoBehaviour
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

            // Every tween step sets a uniform scale, for example 1.1 halfway to 1.2.
            spriteToScale.scale = Vector3.one * value;
        };

        // 使用TwennValue，完全自定义缩放规律
        scaleITween = iTween.ValueTo(
           spriteToScale.gameObject,
             iTween.Hash(
                 "to", scaleRate,
                 "from", 1f,
                 "time", 0.2,
                 "onupdate", normalUpdateFun,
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
        // The scale returns to 1 so the sprite is left at its normal size.
        spriteToScale.scale = Vector3.one;

        // 播放完成，清理
        if (scaleITween != null)
        {
            scaleITween.Dispose();
            scaleITween = null;
        }

    }
}
