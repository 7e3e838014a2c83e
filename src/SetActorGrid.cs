/*
 * Nudges an actor that overlaps another actor in its scene grid cell. MoveActor converts the
 * actor's position to a row and column. GetNoActorPosition then checks the first other actor in
 * that cell. If the two are closer than half a grid size, it orders the actor to run to a random
 * nearby point and returns an offset chosen from the actor's facing direction.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetActorGrid
{
    private int row, col;
    public float moveCell = 3f;

    /// <summary>
    /// 移动最小格子
    /// </summary>
    /// <param name="actor"></param>
    public void MoveActor(Entity actor)
    {
        Scene.msInst.Position2Grid(actor.GetPosition(), out row, out col);
        // The Entity is cast to Actor, so passing an entity that is not an Actor throws here.
        Vector3 v = GetNoActorPosition((Actor)actor, row, col);
        if (Vector3.zero != v)
        {
        }
    }
    /// <summary>
    /// 将角色放在没有人的地方
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <returns></returns>
    private Vector3 GetNoActorPosition(Actor actor, int row, int col)
    {
        SGrid sGrid = Scene.msInst.GetSGrid(row, col);
        List<Actor> gridActor = sGrid.GetActors();
        gridActor.Remove(actor);
        // After the actor itself is removed, this check needs at least one other actor in the
        // cell.
        if (gridActor.Count > 0 && null != gridActor[0])//如果该格子里面有人
        {
            //判断移动目标的面向，方向的相反方向夹着最小格子
            Vector3 v = actor.GetPosition() - gridActor[0].GetPosition();
            if (v.magnitude < 0.5f * Scene.GridSize)
            {
                Vector3 v3 = UnityEngine.Random.onUnitSphere;
                float magnitude = 0.5f * Scene.GridSize;
                // Example: with a random unit vector v3, the target is the skill position plus v3
                // times half a grid size, with rdis 0 and no callback.
                actor.RunTo(actor.GetSkillPosition() + v3 * magnitude, 0, null, null);
                int dir = actor.GetDirection();
                return MoveDirection(dir);
            }
        }
        return Vector3.zero;
    }
    /// <summary>
    /// 移动几格
    /// </summary>
    /// <param name="dir"></param>
    /// <returns></returns>
    private Vector3 MoveDirection(int dir)
    {
        // Directions 1, 3 and 7 give fixed offsets of moveCell (3 by default). Directions 2, 5 and
        // 6 give a random z shift, and 4 and 8 a random x shift, in the range [-moveCell,
        // moveCell]. Any other direction gives zero.
        switch (dir)
        {
            case 1:
                return new Vector3(-moveCell, 0, -moveCell);
            case 2:
            case 5:
            case 6:
                return new Vector3(0, 0, UnityEngine.Random.Range(-moveCell, moveCell));
            case 3:
                return new Vector3(-moveCell, 0, moveCell);
            case 4:
            case 8:
                return new Vector3(UnityEngine.Random.Range(-moveCell, moveCell), 0, 0);
            case 7:
                return new Vector3(0, 0, -moveCell);
            default:
                return Vector3.zero;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
