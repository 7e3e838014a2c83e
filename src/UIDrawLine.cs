/*
 * Draws a dotted line through the local positions of lineObjs by cloning pointObj under
 * pointPraent at roughly gap spacing for each consecutive pair. Only DrawType.Line does anything.
 * Every segment first computes y = a·x + b into the shared fields a and b, which Line, GetMathXY
 * and GetLineXY read, so a line must be computed before those are used. Points bow sideways by an
 * x offset that grows toward the middle of each segment.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDrawLine : MonoBehaviour
{

    public GameObject pointObj,pointPraent;
    public List<GameObject> lineObjs = new List<GameObject>();
    public float gap = 18;//线段间的距离  
    public DrawType type;//线类型  
    /// <summary>
    /// Slope and intercept of the last computed line. Line shadows these names with local step
    /// counts and reaches the fields through this.
    /// </summary>
    float a = 0, b = 0;

    // Use this for initialization  
    void Start()
    {

    }

    // Update is called once per frame  
    void Update()
    {

    }

    public void Draw()
    {
        // Pairs each point with the next, so n objects give n-1 segments, and fewer than two draw
        // nothing.
        for (int i = 0; i < lineObjs.Count - 1; i++)
        {
            GetLine(lineObjs[i].transform.localPosition, lineObjs[i + 1].transform.localPosition);
        }
    }

    //计算线方程，画线段
    public void GetLine(Vector3 point1, Vector3 point2)
    {
        switch (type)
        {
            case DrawType.Line:
                Line(point1, point2);
                break;

            default:
                break;
        }
    }


    //线段
    private void Line(Vector3 point1, Vector3 point2)
    {
        GetLineMath(point1, point2);

        float gap = this.gap;
        // Signed step counts along x and y. From (0,0) to (90,36) with gap 18, a = ceil(-5) = -5
        // and b = ceil(-2) = -2, so size becomes -5.
        int a = Mathf.CeilToInt(((point1.x - point2.x) / gap));
        int b = Mathf.CeilToInt(((point1.y - point2.y) / gap));

        int size = a;
        if (Mathf.Abs(a) < Mathf.Abs(b))
            size = b;
        // Gives gap the sign of size, so subtracting gap·i walks from point1 toward point2: in the
        // example gap becomes -18 and x runs 0, 18, 36 …. When both counts are zero, no points are
        // made.
        gap = gap * size / Mathf.Abs(size);
        GameObject point = null;
        for (int i = 0; i < Mathf.Abs(size); i++)
        {
            point = (GameObject)GameObject.Instantiate(pointObj);
            point.transform.parent = pointPraent.transform;
            float x = 0, y = 0;
            // The axis with more steps drives the loop. Here y is stepped and x is solved from the
            // line: a vertical line with infinite slope keeps point1.x, and a zero slope gives x =
            // 0. Otherwise x is stepped and y = a·x + b.
            if (Mathf.Abs(a) < Mathf.Abs(b))
            {
                y = point1.y - gap * i;
                x = float.IsInfinity(this.a) ? point1.x : (this.a == 0 ? 0 : (y - this.b) / this.a);
            }
            else
            {
                x = point1.x - gap * i;
                y = this.a * x + this.b;
            }
            //线条宽度修改
            x = SetOffectX(x, i, Mathf.Abs(size));
            point.transform.localPosition = new Vector3(x, y, 0);
            point.transform.localScale = Vector3.one;
            point.SetActive(true);
        }
    }
    //线条宽度修改
    float SetOffectX(float x, int i, int pointCount)
    {
        int pCount = pointCount / 2;
        float val = i > pCount ? (pointCount - i) * 3 : i * 3;
        x += val;
        return x;
    }
    //计算线方程
    private void GetLineMath(Vector3 point1, Vector3 point2)
    {
        // A vertical segment divides by zero here, giving an infinite slope, which the vertical
        // branch in Line checks for.
        a = (point1.y - point2.y) / (point1.x - point2.x);
        b = point1.y - a * point1.x;
    }


    //获得x,y的数值 
    public float GetMathXY(Vector3 point1, Vector3 point2, float x = 0, float y = 0)
    {
        float num = 0;
        switch (type)
        {
            case DrawType.Line:
                GetLineMath(point1, point2);
                num = GetLineXY(x, y);
                break;
        }
        return num;
    }

    //获得y的直线公式  
    float GetLineXY(float x, float y)
    {
        float val = 0;
        // A zero x is treated as the unknown, so x = 0 itself cannot be queried this way. If both
        // x and y are nonzero, the result is 0.
        if (x == 0)
        {
            x = (y - b) / a;
            val = x;
        }
        else if (y == 0)
        { y = a * x + b; val = y; }
        return val;
    }
}
