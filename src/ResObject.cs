/*
 * MonoBehaviour base that binds one resource id to a GameObject. Once the IRes reports complete,
 * it instantiates the asset as a child and fires the queued ready callbacks. SetRes(int) swaps
 * resources by releasing the current one and asking ResLoad for the new id. Update polls each
 * frame until the instance exists, and reloads through ResLoad if the cache has already dropped
 * the resource. Subclasses choose mResType in Awake, as Tex does.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class ResObject : MonoBehaviour
{
    /// <summary>
    /// Sentinel meaning no id is bound; SetRes ignores it, so it cannot be used to clear a binding.
    /// </summary>
    private const int InvalidResId = -9999;
    protected Transform mTrans;
    protected ResType mResType;
    private int mnResId;
    private IRes mRes;
    protected GameObject mResGO;
    private System.Collections.ArrayList mResReadyCallBack;

    protected ResObject()
    {

    }
    protected virtual void Awake()
    {
        this.mnResId = InvalidResId;
        this.mResReadyCallBack = new System.Collections.ArrayList();
    }
    protected virtual void Start()
    {
        this.mTrans = gameObject.transform;
    }
    protected virtual void Update()
    {
        // Polls only while nothing is instantiated; once mResGO exists, this block is skipped.
        if (this.mResGO == null && this.mRes != null && this.mRes.IsLoadCompleted())
        {
            // RS_In means the cache still holds this resource, and a ready one is instantiated;
            // one the cache has dropped (RS_Out) is reloaded.
            if (this.mRes.GetResState() == ResState.RS_In)
            {
                if (this.mRes.GetResType() == ResType.RT_Asset)
                {
                    this.mResGO = this.mRes.Instantiate<GameObject>();
                    if (null == this.mResGO)
                    {
                        Debug.LogError("Instantiate Res failure: " + this.mnResId);
                    }
                    else
                    {
                        Utility.msInst.AttachNode(this.mTrans, this.mResGO.transform, this.mTrans.name, true);
                    }

                }
                else if (this.mRes.GetResType() == ResType.RT_Texture)
                {

                }

                // Ready callbacks run even if instantiation failed, and also for texture
                // resources. The list is then emptied so each callback runs once.
                for (int i = 0; i < this.mResReadyCallBack.Count; ++i)
                {
                    ResReadyCallBack callback = this.mResReadyCallBack[i] as ResReadyCallBack;
                    callback();
                }
                this.mResReadyCallBack.Clear();
            }
            else
            {
                // Reload path: releases the current resource and asks ResLoad again for the same
                // id, which creates and caches a fresh DefRes.
                this.SetRes();
            }
        }
    }
    protected virtual void OnDestroy()
    {
        this._Release();
    }

    #region 公共接口

    public virtual void SetRes(int resid)
    {
        // Rebinding the same id does nothing, so the current instance is kept.
        if (this.mnResId != resid &&
            resid != ResObject.InvalidResId)
        {
            this._Release();
            this.mnResId = resid;
            this.mRes = ResLoad.msInst.Load(resid, this.mResType);
        }
    }

    private void SetRes()
    {
        this._Release();
        this.mRes = ResLoad.msInst.Load(this.mnResId, this.mResType);
    }

    private void _Release()
    {
        if (this.mRes != null)
        {
            if (this.mRes.GetResType() == ResType.RT_Asset)
            {
                // Destroying the instance and releasing go together, matching the one reference
                // taken by Instantiate in Update.
                GameObject.Destroy(mResGO);
                this.mResGO = null;
                this.mRes.Release();
                this.mRes = null;
            }
            else if (this.mRes.GetResType() == ResType.RT_Texture)
            {

            }
        }
    }

    public bool IsResReady()
    {
        return null != this.mResGO;
    }

    /// <summary>
    /// 添加资源准备就绪的回调
    /// </summary>
    /// <param name="callback"></param>
    public void AddResReadyCallBack(ResReadyCallBack callback)
    {
        // A callback registered after the resource is ready runs at once instead of being queued;
        // duplicates are not queued twice.
        if (IsResReady())
        {
            callback();
        }
        else if (!this.mResReadyCallBack.Contains(callback))
        {
            this.mResReadyCallBack.Add(callback);
        }
    }

    public void RemoveResReadyCallBack(ResReadyCallBack callback)
    {
        if (this.mResReadyCallBack.Contains(callback))
        {
            this.mResReadyCallBack.Remove(callback);
        }

    }

    protected void Hide()
    {
        if (this.mResGO != null)
            this.mResGO.SetActive(false);
    }
    protected void Show()
    {
        if (this.mResGO != null)
            this.mResGO.SetActive(true);
    }
    #endregion

}
