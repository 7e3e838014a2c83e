/*
 * Makes the tk2dSprite on this object pulse while the component is enabled, and restores plain
 * white when it is disabled.
 */
using UnityEngine;

public class FlashTk2dSprite : MonoBehaviour
{
    iTween flashITween;

    tk2dSprite spriteToFlash;

    void OnEnable()
    {
        spriteToFlash = GetComponent<tk2dSprite>();
        if (spriteToFlash == null)
        {
            return;
        }

        // The tween drives one float that is written to red, green and blue with alpha 1, so the
        // sprite dims from white to 30% grey over one second and back, repeating.
        System.Action<iTween, object> execAction = (iTween it, object obj) =>
                                                   {
                                                       float value = (float) obj;
                                                       spriteToFlash.color = new Color(value, value, value, 1.0f);
                                                   };

        flashITween = iTween.ValueTo(spriteToFlash.gameObject,
                                     iTween.Hash(
                                         "to", 0.3f,
                                         "from", 1.0f,
                                         "time", 1,
                                         "onupdate", execAction,
                                         "looptype", iTween.LoopType.pingPong
                                         )
            );
    }


    void OnDisable()
    {
        if (spriteToFlash == null)
        {
            return;
        }
        // Reset first, since stopping the tween would otherwise leave the sprite at whatever grey
        // it last reached.
        spriteToFlash.color = Color.white;

        if (flashITween != null)
        {
            flashITween.Dispose();
            flashITween = null;
        }
    }
}
