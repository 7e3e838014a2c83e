/*
 * Queues search requests from actor state machines and starts one per frame, in the order they
 * were added. Two parallel lists keep each AI_SearT paired with its IFsm by index, and both are
 * cleared together.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathAdmin : MonoBehaviour {
	public static PathAdmin Instance = null;
	
	private bool IsRemove;

	List<AI_SearT> listCache = new List<AI_SearT>();
	List<IFsm> listFsm = new List<IFsm>();
	 
	
	List<AI_SearT> listNewCache = new List<AI_SearT>();
	List<IFsm> listNewFsm = new List<IFsm>();
	

	Dictionary<IFsm, AI_SearT> dicCache = new Dictionary<IFsm, AI_SearT>();
	private void Awake()
	{
		// The most recently awakened instance becomes the shared Instance; OnClear is added to the
		// Lua clear list so queued entries are dropped when that list is run.
		Instance = this;
        SDK.Lua.delegate_clear_list.Add(OnClear);
	}

    public int OnClear()
    {
        if(listCache!=null)
        listCache.Clear();
        if (listFsm != null)
            listFsm.Clear();
        if (listNewCache != null)
            listNewCache.Clear();
        if (listNewFsm != null)
            listNewFsm.Clear();
        if (dicCache != null)
            dicCache.Clear();
        return 0;
    }

    public event PathDelegate PathCall;

	public void AddPath(IFsm fsm, AI_SearT seart)
	{
		// Both lists grow together, so index i of listCache always belongs to index i of listFsm.
		listCache.Add(seart);
		listFsm.Add(fsm);
	}
	
	private void Update()
	{
		if (listCache.Count>0 && listFsm.Count>0)
		//触发路径消息
		{
			if(listCache[0] != null && listFsm[0] != null){
				listCache[0].Enter(listFsm[0]);
			}
			// The front entry is removed even when one of its parts is null, so a null entry
			// cannot stall the queue.
			listCache.RemoveAt(0);
			listFsm.RemoveAt(0);
		}
	}

	public void Clear()
	{
		listCache.Clear();
		listFsm.Clear();
	}
}
