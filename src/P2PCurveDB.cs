/*
 * Declares a map from Entity to PolylinePathway and an ApplyCurve method that returns null for
 * every archer and segment.
 */
using System.Collections.Generic;
using UnityEngine;

public class P2PCurveDB
{
    private Dictionary<Entity, SimpleAI.Steering.PolylinePathway> mArchersCurve;

    public P2PCurveDB()
    { 
    }

    public SimpleAI.Steering.PolylinePathway ApplyCurve(Entity archer, Vector3 begin, Vector3 end)
    {
        return null;
    }
}
