/*
 * One cell of a grid, known by its row and column, holding at most one Building and a list of
 * actors. Each actor is kept only once, and GetActors returns the live list rather than a copy.
 */
using UnityEngine;
using System.Collections.Generic;

public class SGrid
{
    public SGrid(int row, int col)
    {
        mRow = row;
        mCol = col;
        mBuilding = null;
        mActors = new List<Actor>();
    }

    public void GetGrid(out int row, out int col)
    {
        row = mRow;
        col = mCol;
    }

    public Vector2 GetGrid()
    {
        // Row goes into x and column into y.
        return new Vector2((float)mRow, (float)mCol);
    }

    public void SetBuilding(Building building)
    {
        mBuilding = building;
    }

    public Building GetBuilding()
    {
        return mBuilding;
    }

    public bool HasBuilding()
    {
        return (null != mBuilding);
    }

    public void AddActor(Actor actor)
    {
        if (!mActors.Contains(actor))
        {
            mActors.Add(actor);
        }
    }

    public void RemoveActor(Actor actor)
    {
        if (mActors.Contains(actor))
        {
            mActors.Remove(actor);
        }
    }

    public bool HasActor()
    {
        return mActors.Count > 0;
    }

    public List<Actor> GetActors()
    {
        return mActors;
    }

    /// <summary>
    /// Drops the building and every actor but keeps the row and column.
    /// </summary>
    public void Clear()
    {
        mBuilding = null;
        mActors.Clear();
    }

    private int mRow;
    private int mCol;
    private Building mBuilding;
    private List<Actor> mActors;
}
