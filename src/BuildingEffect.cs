/*
 * Spawns short visual effect prefabs around a Building or Actor and removes the attack marker.
 * Each Play method loads "Effect/<name>" through ResLoad.msInst and parents the instance to a
 * named anchor on the owner, which puts it at that anchor's position. It then restores the
 * prefab's own local rotation and unit scale. After that the instance either stays attached or
 * moves under the owner's parent. Effects moved out keep their world spot but stop following the
 * owner, while attached ones travel with it. PlayAttackTargetEffect and DeleteAttackTargetEffect
 * pair up through the instance name "Attack2".
 */
using UnityEngine;

public class BuildingEffect
{
    public static void PlayPutDownEffect(Building owner, System.Action cbFun = null)
    {
        string szEffectName;
        int grassSize = owner.GetBuildingProperty().grassSize;

        szEffectName = "JZ_YanChen1";

        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);

        // Only this method uses the Magic anchor; every other Play method here uses Effect.
        Transform parent = owner.GetPointedAnchor("Magic"); // 特效尽量挂在魔法点上。

        // Captured before reparenting because assigning Transform.parent keeps world rotation and
        // so rewrites localEulerAngles; restoring it below makes the prefab's authored rotation
        // relative to the anchor.
        Vector3 rot = go.transform.localEulerAngles;

        go.transform.parent = parent;

        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;

        // Reparenting keeps the world position just gained at the anchor, so the effect stays
        // where it started but leaves the building's own hierarchy.
        go.transform.parent = owner.transform.parent;

        EffectDestroyCall ec = go.AddComponent<EffectDestroyCall>();
        // cbFun, which may be null, is handed to the EffectDestroyCall component, whose code
        // decides when it runs.
        ec.DestroyCall = cbFun;
    }

    public static void PlayUpgradeEffect(Building owner)
    {
        string szEffectName = "JZ_Up";
        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);
        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;


        go.transform.parent = owner.transform.parent;

    }

    public static void PlayGainGoldEffect(Building owner, int param)
    {
        // param is appended to the name, so param 2 loads "Effect/JZ_ShouHuo2"; no range is
        // checked here.
        string szEffectName = "JZ_ShouHuo" + param.ToString();
        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);
        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;

    }

    public static void PlayBuildingDieEffect(Building owner)
    {
        string szEffectName = string.Empty;
        int grassSize = owner.GetBuildingProperty().grassSize;

        // Sizes 1 and 2 take the first variant; any other value, including 0 or 3, takes the
        // second.
        if (grassSize == 1 || grassSize == 2)
        {
            szEffectName = "JZ_BaoZha1";
        }
        else
        {
            szEffectName = "JZ_BaoZha2";
        }

        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);

        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;

        go.transform.parent = parent;

        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;

        go.transform.parent = owner.transform.parent;
    }

    public static void PlayNPCDieEffect(Actor owner)
    {
        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/NPC_Die2");

        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;

        go.transform.parent = parent;

        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;

        go.transform.parent = owner.transform.parent;
    }

    public static void PlayGetGoldByAttackingEffect(Building owner)
    {
        string szEffectName = "JZ_ShouJi";
        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);
        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;
    }

    public static void PlayAttackTargetEffect(Building owner)
    {
        string szEffectName = "Attack2";
        GameObject go = ResLoad.msInst.InstantiatePrefab("Effect/" + szEffectName);
        // Renaming drops the "(Clone)" suffix Unity adds, so DeleteAttackTargetEffect can find the
        // instance by this exact name under the same anchor.
        go.name = szEffectName;

        Transform parent = owner.GetPointedAnchor("Effect");

        Vector3 rot = go.transform.localEulerAngles;

        go.transform.parent = parent;

        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = rot;
    }

    public static void DeleteAttackTargetEffect(Building owner)
    {
        string szEffectName = "Attack2";

        Transform trans = owner.GetPointedAnchor("Effect");

        // Transform.Find returns one matching child, so if the effect was played twice only one
        // copy is removed per call.
        Transform find = trans.Find(szEffectName);
        if (find != null)
        {
            GameObject.Destroy(find.gameObject);
        }
    }
}
