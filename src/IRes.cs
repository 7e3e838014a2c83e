/*
 * Abstract base for a cached resource. It holds the resource's id, type, loaded asset or texture,
 * reference count and cache state, while subclasses supply GetProgress. Instantiate and GetTexture
 * each work only when progress has reached 100 and the type matches, and each successful call adds
 * one reference. Release subtracts one reference; once the count falls to 0 or below, the cached
 * objects are cleared and ResLoad is asked to drop the id. Each instance subscribes to the
 * per-frame update event when it is built and unsubscribes once loading is complete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class IRes
{
    private GameEventCallBack mpOnUpdate;       //帧更新回调
    private int mnResId;                        //资源ID
    protected ResType mResType;                 //资源类型
    private int mnRefCount;                     //资源引用计数
    protected UnityEngine.Object mAsset;        //缓存资源
    protected UnityEngine.Texture mTexture2D;   //贴图缓存
    private ResState mResState;                 //资源状态

    #region 公共接口
    /// <summary>
    /// 查询资源加载进度
    /// </summary>
    /// <returns></returns>
    public abstract float GetProgress();
    #endregion

    #region 基础接口

    /// <summary>
    /// The state starts as RS_Out. ResLoad.Load sets it to RS_In after caching the new object, and
    /// ResLoad.Remove sets it back to RS_Out.
    /// </summary>
    public IRes(int resid, ResType restype)
    {
        this.mnResId = resid;
        this.mResType = restype;
        this.mnRefCount = 0;
        this.mAsset = null;
        this.mTexture2D = null;
        if (null != Events.msInst)
        {
            // The delegate is kept in a field so that the same instance can be passed to
            // RemoveEventListener later.
            this.mpOnUpdate = new GameEventCallBack(OnUpdate);
            Events.msInst.AddEventListener(enumGameEvent.GE_Update, this.mpOnUpdate);
        }
        else
        {
            Debug.LogError("IRes: Events.msInst is null");
        }

        this.mResState = ResState.RS_Out;
    }
    /// <summary>
    /// 游戏帧的更新回调，资源加载完毕则删除
    /// </summary>
    /// <param name="param"></param>
    protected virtual void OnUpdate(System.Object param)
    {
        // Runs each frame until progress reaches 100; for a synchronous loader such as DefRes,
        // that is already true on the first update after a successful load.
        if (this.IsLoadCompleted())
        {
            Events.msInst.RemoveEventListener(enumGameEvent.GE_Update, this.mpOnUpdate);
        }
    }

    /// <summary>
    /// 增加资源引用计数
    /// </summary>
    private void IncreRef()
    {
        this.mnRefCount++;
    }

    /// <summary>
    /// 减少引用计数，引用计数为0时释放资源
    /// </summary>
    private void DecreRef()
    {
        // A release with no instance made (count 0) also drops the resource from the cache.
        this.mnRefCount--;
        // Example: two Instantiate calls give a count of 2; the first Release leaves 1, and the
        // second reaches 0 and triggers removal.
        if (this.mnRefCount <= 0)
        {
            this.mAsset = null;
            this.mTexture2D = null;
            //  通知资源加载管理器，需要进行删除处理
            ResLoad.msInst.Remove(this.mnResId);
        }
    }

    /// <summary>
    /// 查询资源是否已经加载完毕
    /// </summary>
    /// <returns></returns>
    public bool IsLoadCompleted()
    {
        return this.GetProgress() >= 100f;
    }

    /// <summary>
    /// 实例化资源，目前只支持UnityEngine::GameObject的实例化，对于其他的类型直接返回空
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T Instantiate<T>() where T : UnityEngine.Object
    {
        if (this.IsLoadCompleted())
        {
            if (ResType.RT_Asset == this.mResType)
            {
                //  实例化资源
                this.IncreRef();
                // The count rises before the copy is made, so it counts instances handed out
                // rather than holders of the IRes.
                return UnityEngine.Object.Instantiate(this.mAsset) as T;
            }
            else
            {
                Debug.LogError("Not-Asset res");
            }
        }
        else
        {

            Debug.LogError("Res load not-completed");
        }

        return null;
    }

    /// <summary>
    /// 获取贴图，对于非贴图资源直接返回空
    /// </summary>
    /// <returns></returns>
    public UnityEngine.Texture GetTexture()
    {
        if (this.IsLoadCompleted())
        {
            if (this.mResType == ResType.RT_Texture)
            {
                this.IncreRef();
                return this.mTexture2D;
            }
            else
            {
                Debug.LogError("Not-Texture res");
            }
        }
        else
        {
            Debug.LogError("Res load not-completed");
        }

        return null;
    }

    /// <summary>
    /// 引用计数减1
    /// </summary>
    public void Release()
    {
        this.DecreRef();
    }

    /// <summary>
    /// 贴图清除和引用计数减1
    /// </summary>
    /// <param name="tex"></param>
    public void Release(ref UnityEngine.Texture2D tex)
    {
        // Clears the caller's variable before releasing, so it no longer points at the shared
        // texture.
        tex = null;
        this.DecreRef();
    }

    /// <summary>
    /// 获取资源类型
    /// </summary>
    /// <returns></returns>
    public ResType GetResType()
    {
        return this.mResType;
    }

    public ResState GetResState()
    {
        return this.mResState;
    }
    public void SetResState(ResState st)
    {
        this.mResState = st;
    }

    #endregion
}
