/*
 * Loads a resource synchronously through the SDK in its constructor, with the resid mapped to a
 * path by ResLoad, and reports progress as either 0 or 100. Asset types are stored in mAsset and
 * texture types in mTexture2D. A failed load or an unknown type logs an error and leaves progress
 * at 0, so IsLoadCompleted stays false.
 */
using System;
using UnityEngine;
public class DefRes : IRes
{
    float mfPercent;
    public DefRes(int resid)
        : base(resid, ResType.RT_Asset)
    {
        mfPercent = 0f;
        this.Load(resid);
    }

    public DefRes(int resid, ResType restype)
        : base(resid, restype)
    {
        mfPercent = 0f;
        this.Load(resid);
    }

    private void Load(int resid)
    {
        // Without the SDK instance nothing is loaded and progress remains 0.
        if (null == SDKMain.msInst)
        {
            return;
        }
        string path = ResLoad.msInst.ToPath(resid);
        if (ResType.RT_Asset == this.mResType)
        {
            this.mAsset = SDKMain.msInst.LoadRes(path, "Object") as UnityEngine.Object;
            if (null == this.mAsset)
            {
                Debug.LogError("Not-exist DefRes: " + path);
            }
            else
            {
                this.mfPercent = 100.0f;
            }
        }
        else if (this.mResType == ResType.RT_Texture)
        {
            this.mTexture2D = SDKMain.msInst.LoadRes(path, "Texture2D") as UnityEngine.Texture2D;
            if (null == this.mTexture2D)
            {
                Debug.LogError("Not-exist DefTex: " + path);
            }
            else
            {
                this.mfPercent = 100.0f;
            }
        }
        else
        {
            Debug.LogError("UnKnown-ResType: " + mResType);
        }
    }


    public override float GetProgress()
    {
        return this.mfPercent;
    }
}
