/*
 * Fades the material colour up and back down each time the object is enabled: alpha rises by 3/255
 * per frame below 100/255, then by 1/255 until it passes 110/255, then falls by 3/255 per frame to
 * zero. OnDisable resets the colour to transparent black for the next enable.
 */
using UnityEngine;

public class EffectBg : MonoBehaviour {

    MeshRenderer render;
    Color color = new Color();
    bool IsAdd = true;

	void OnEnable () {
        IsAdd = true;
       render =  this.gameObject.GetComponent<MeshRenderer>();
       render.material.color = color;
	}

    void OnDisable()
    {
        color = new Color(0, 0, 0, 0);
    }

   //add transparency 100/255
	void Update () {

       if (render.material.color.a > 100f/255f && IsAdd)
        {
                color.a += 1f/255f;
                render.material.color = color;
            if (render.material.color.a >  110f/255f)
            {
                // Turning this off lets the falling branch below run in this same frame.
                IsAdd = false;
            }
        }


       //前30次 快速处理
        if (render.material.color.a < 100f/255f && IsAdd)
        {
           
                color.a += 3f/255f;
                render.material.color = color;
           

        }
        else if (!IsAdd)
        {
            if (render.material.color.a > 0)
            {
                color.a -= 3f/255f;
                render.material.color = color;
            }
        }
    }
}
