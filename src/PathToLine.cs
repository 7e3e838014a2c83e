/*
 * Samples points along a straight line on the XZ plane between two positions and returns them, or
 * returns null if any sample falls on a wall cell. RunTo applies only in the PVE, PVP and AHome
 * game states, and only to actors outside the three excluded types. Before sampling, it moves the
 * end point by a random 3D offset of length 1 to 2. GetPoints maps x and z into a 2D x,y pair.
 * Line then steps along the longer axis in gap-sized strides and converts each step back to x and
 * z, and isBlocked flags walls through Scene's grid.
 */
using System;
using UnityEngine;
using SimpleAI.Steering;

public class PathToLine : MonoBehaviour
{
    private Actor actor;
    private Vector3[] Points;
    private Vector3 endPosition;
    private int pointCountX, pointCountY, pointCount;
    private float x, y;
    private float a, b;
    private int flag = -1;
    private int goalIndex;//目标目标格子
    private float tMulti;//系数倍
    private bool isWall;

    public float gap = 2.56f;

    void Awake()
    {
        actor = GetComponent<Actor>();
    }

    void Update()
    {


    }

    public Vector3[] RunTo(Vector3 start, Vector3 end)
    {
        isWall = false;
        if (State.msInst.GetGameState() == enumGameState.GS_PVE || State.msInst.GetGameState() == enumGameState.GS_PVP || State.msInst.GetGameState() == enumGameState.GS_AHome)
        {
            if (actor.GetActorType() != ActorType.AT_Hero && actor.GetActorType() != ActorType.AT_MJXWei && actor.GetActorType() != ActorType.AT_CiKe)
            {
                Vector3 v3 = UnityEngine.Random.onUnitSphere;
                float magnitude = UnityEngine.Random.Range(1, 2f);
                v3.Normalize();
                end += v3 * magnitude;
                return GetPoints(start, end);
            }
        }
        return null;
    }
    /// <summary>
    /// 获取平面直线上点的坐标
    /// </summary>
    /// <param name="start">线两个端点之一</param>
    /// <param name="end">线两个端点之一</param>
    /// <returns></returns>
    private Vector3[] GetPoints(Vector3 start, Vector3 end)
    {
        // The world z is carried in the vector's y slot so the 2D line math can use x and y; Line
        // swaps it back when storing points.
        endPosition = new Vector3(end.x, end.z);
        return Line(new Vector3(start.x, start.z), endPosition);
    }
    /// <summary>
    /// 获取平面上直线的所有点坐标
    /// </summary>
    /// <param name="point1"></param>
    /// <param name="point2"></param>
    /// <returns></returns>
    private Vector3[] Line(Vector3 point1, Vector3 point2)
    {
        GetLineMath(point1, point2);//y = ax + b;
        // Example with gap 2.56: a 10-unit x span and a 3-unit y span give counts 4 and 2, so the
        // array holds 5 points and steps are taken along x.
        pointCountX = Mathf.CeilToInt(Mathf.Abs(point2.x - point1.x) / gap);
        pointCountY = Mathf.CeilToInt(Mathf.Abs(point2.y - point1.y) / gap);
        pointCount = pointCountX > pointCountY ? pointCountX : pointCountY;
        Points = new Vector3[pointCount + 1];
        Points[0] = new Vector3(point1.x, 0, point1.y);
        // Only the interior points 1 to pointCount-1 are checked for walls; the start and end
        // points are not. When both counts are 0, the single slot ends up holding the end point.
        for (int i = 1; i < pointCount; i++)
        {
            if (Mathf.Abs(pointCountX) < Mathf.Abs(pointCountY))
            {
                flag = point1.y - point2.y > 0 ? -1 : 1;
                y = point1.y + gap * i * flag;
                // With a slope of 0 the line is horizontal, so this branch is not reached then. If
                // dx is 0 the slope is infinite and the line keeps the start's x.
                x = float.IsInfinity(a) ? point1.x : (a != 0 ? (y - b) / a : 0);
            }
            else
            {
                flag = point1.x - point2.x > 0 ? -1 : 1;
                x = point1.x + gap * i * flag;
                y = a * x + b;
            }
            Points[i].x = x;
            Points[i].z = y;
            isBlocked(new Vector3(x, 0, y));
        }
        Points[pointCount] = new Vector3(point2.x, 0, point2.y);
        // Any blocked sample discards the whole line rather than truncating it.
        if (isWall)
        {
            return null;
        }

        return Points;
    }
    /// <summary>
    /// 获取直线斜率k及截距b
    /// </summary>
    /// <param name="point1"></param>
    /// <param name="point2"></param>
    private void GetLineMath(Vector3 point1, Vector3 point2)
    {
        a = (point1.y - point2.y) / (point1.x - point2.x);//求直线斜率
        b = point1.y - a * point1.x;//求直线的偏移量
    }
    /// <summary>
    /// 判断该格子是否为不可行走物
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    private bool isBlocked(Vector3 pos)
    {
        goalIndex = Scene.msInst.ToIndex(pos);
        if (Scene.msInst.IsWall(goalIndex, out tMulti))
        {
            isWall = true;
            return isWall;
        }
        return false;
    }
}
