/*
 * Singleton MonoBehaviour that caches IRes objects by resource id and offers thin wrappers around
 * the SDK's LoadRes for UI, textures, effects, audio and prefabs. The first time an id is
 * requested, Load creates a DefRes, which loads synchronously in its constructor; Load then marks
 * it RS_In and returns the same object on later calls. IRes calls back into Remove when its
 * reference count reaches zero. Clear empties the cache and is registered with the Lua layer's
 * clear list in Awake. The path-based wrappers return null when the SDK instance is missing, and
 * they do not use the cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResLoad : MonoBehaviour
{
    /// <summary>
    /// Holds one IRes per id; entries leave only through Remove or Clear.
    /// </summary>
    private Dictionary<int, IRes> mResid2ResPtr = new Dictionary<int, IRes>();

    #region 全局变量
    public static ResLoad msInst = null;
    #endregion

    #region 生命周期
    void Awake()
    {
        // Every IRes relies on msInst for paths and removal, so this Awake must run before any
        // resource is loaded.
        ResLoad.msInst = this;
        SDK.Lua.delegate_clear_list.Add(new SDK.Lua.DelegateClear(Clear));
    }

    public int Clear()
    {
        // Returns 0 for the Lua clear delegate. The cached IRes objects are dropped without
        // Release, so their reference counts are left as they were.
        if (null != mResid2ResPtr)
        {
            this.mResid2ResPtr.Clear();
        }
        return 0;
    }
    #endregion

    #region 公共接口
    /// <summary>
    /// 将Resid转换为Bundle,唯一性命名
    /// </summary>
    /// <param name="resid"></param>
    /// <returns></returns>
    public string ToBundle(int resid)
    {
        return string.Empty;
    }

    /// <summary>
    /// 将Resid转换为本地资源路径
    /// </summary>
    /// <param name="resid"></param>
    /// <returns></returns>
    public string ToPath(int resid)
    {
        try
        {
            // If the lookup throws, for example for an unknown id, the id is logged and the
            // exception's text is returned instead of a resource path.
            return Config.All[resid].Resource;
        }
        catch (Exception ex)
        {
            Debug.LogError("resid: " + resid + " not existed.");
            return ex.ToString();
        }
    }

    /// <summary>
    /// 释放对资源的引用
    /// </summary>
    /// <param name="resid"></param>
    public void Remove(int resid)
    {
        IRes res = null;
        if (this.mResid2ResPtr.TryGetValue(resid, out res))
        {
            // Entries still loading are kept and only a warning is logged. Completed entries are
            // dropped and marked RS_Out, which makes ResObject reload them.
            if (res.IsLoadCompleted())
            {
                this.mResid2ResPtr.Remove(resid);
                res.SetResState(ResState.RS_Out);
            }
            else
            {
                Debug.LogWarning("Remove Un-completed-load res: " + resid);
            }
        }
        else
        {
            Debug.LogWarning("Remove Un-existed res by id = " + resid);
        }
    }

    /// <summary>
    /// 同步加载
    /// </summary>
    /// <param name="resid">资源ID</param>
    /// <param name="restype">资源类型</param>
    /// <returns>资源的访问接口</returns>
    public IRes Load(int resid, ResType restype)
    {
        IRes tmpres = null;
        // The restype argument matters only on the first call for an id; later calls return the
        // cached object whatever type they ask for.
        if (!this.mResid2ResPtr.TryGetValue(resid, out tmpres))
        {
            tmpres = new DefRes(resid, restype);
            this.mResid2ResPtr.Add(resid, tmpres);
            tmpres.SetResState(ResState.RS_In);
        }
        return tmpres;
    }

    /// <summary>
    /// 专门为C#实现的，给Lua使用的接口，目前暂时放在此处
    /// </summary>
    /// <param name="path">响应路径</param>
    /// <returns></returns>
    public GameObject LoadUI(string path)
    {
        if (null != SDKMain.msInst)
        {
            // Instantiates whatever LoadRes returns; LoadEffect below checks the prefab for null
            // before instantiating.
            return GameObject.Instantiate(SDKMain.msInst.LoadRes(path, "GameObject") as UnityEngine.Object) as GameObject;
        }
        return null;
    }

    /// <summary>
    /// 服务于C#侧的接口
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public Texture2D LoadTexture2D(string path)
    {
        if (null != SDKMain.msInst)
        {
            return SDKMain.msInst.LoadRes(path, "Texture2D") as Texture2D;
        }

        return null;
    }

    /// <summary>
    /// 加载特效
    /// ResLoad.msInst.LoadEffect(”effect”);
    /// </summary>
    /// <param name="path">特效路径</param>
    /// <returns></returns>
    public GameObject LoadEffect(string path)
    {
        if (null != SDKMain.msInst)
        {
            GameObject prefab = SDKMain.msInst.LoadRes(path, "GameObject") as GameObject;
            if (null != prefab)
            {
                return GameObject.Instantiate(prefab) as GameObject;
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// 加载特效 path 路径
    /// </summary>
    /// <param name="path"></param>
    /// <param name="pos">坐标位置</param>
    /// <returns></returns>
    public GameObject LoadEffect(string path, Vector3 pos, Quaternion rot)
    {
        if (null != SDKMain.msInst)
        {
            GameObject prefab = SDKMain.msInst.LoadRes(path, "GameObject") as GameObject;
            if (null != prefab)
            {
                return GameObject.Instantiate(prefab, pos, rot) as GameObject;
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// 加载音效
    /// </summary>
    /// <param name="path">音乐文件路径</param>
    /// <returns></returns>
    public AudioClip LoadAudio(string path)
    {
        if (null != SDKMain.msInst)
        {
            return SDKMain.msInst.LoadRes(path, "AudioClip") as AudioClip;
        }
        return null;
    }

    /// <summary>
    /// 加载预设物体
    /// </summary>
    /// <param name="path">物体路径</param>
    /// <returns></returns>
    public GameObject LoadPrefab(string path)
    {
        if (null != SDKMain.msInst)
        {
            return SDKMain.msInst.LoadRes(path, "GameObject") as GameObject;
        }
        return null;
    }

    /// <summary>
    /// 读取文本资源
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public TextAsset LoadText(string path)
    {
        // Unlike the other loaders, this goes straight to Unity's Resources folder and does not
        // need the SDK instance.
        return Resources.Load(path, typeof(TextAsset)) as TextAsset;
    }
    public GameObject InstantiatePrefab(string path)
    {
        if (null != SDKMain.msInst)
        {
            return GameObject.Instantiate(SDKMain.msInst.LoadRes(path, "GameObject") as UnityEngine.Object) as GameObject;
        }
        return null;
    }
    #endregion

}
