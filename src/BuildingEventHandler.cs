/*
 * Turns touch input on the base map into selecting, dragging and placing buildings, and converts
 * between screen points and grid cells. Press-up selects or toggles the building under the finger,
 * and long press selects it. A drag that begins on the selected building moves it through a
 * temporary grid position on each move, and drag end commits that position if it is valid.
 * Selection, drag start data and the last valid grid are kept in instance fields, while the pause
 * flag and the ground collider are static. Start must run before the static conversions, because
 * they raycast against the collider it caches.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BuildingEventHandler : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; other code reaches the handler through this one instance.
    /// </summary>
    public static BuildingEventHandler msInst = null;
    /// <summary>
    /// Pause sets this to 1 and Resume sets it to 0 rather than counting, so one Resume lifts any
    /// number of Pause calls. While it is above zero, long press and drag events are ignored, but
    /// press-up still selects.
    /// </summary>
    public static int mPauseCount = 0;
    /// <summary>
    /// Ground collider of the child PathGridComponent, cached in Start. ScreenToGrid and
    /// ScreenToWorldInBorder raycast only against it.
    /// </summary>
    static Collider mCollide;

    public Building mSelBuilding
    {
        get { return _mSelBuilding; }
        // Every assignment, including null and repeated values, fires a Building.Select event
        // through SDKMain with the entity id or null, before the field changes.
        set {
            if (value == null)
            {
                SDKMain.msInst.Call("g_event_trigger", "Building.Select", null);
            }
            else
            {
                SDKMain.msInst.Call("g_event_trigger", "Building.Select", value.GetEntityId());
            }
            _mSelBuilding = value;
        }
    }
    Building _mSelBuilding = null;

    /// <summary>
    /// True only between an OnDragBegin that reached a draggable building and the next OnDragEnd;
    /// OnDragMove does nothing while it is false.
    /// </summary>
    public bool isDragBuilding = false;
    /// <summary>
    /// Set by SetCreateBuilding while a new building is being placed; clicks and long presses
    /// cannot change the selection then.
    /// </summary>
    bool isCreateBuilding = false;
    /// <summary>
    /// Set by each OnDragMove and cleared by the next ClickScene, so the press-up that ends a drag
    /// is swallowed instead of changing the selection.
    /// </summary>
    bool isDraggingLast = false;

    /// <summary>
    /// Screen point and building grid at drag start. Each move adds the finger's grid delta to the
    /// start grid, so the building moves in whole cells relative to where the drag began.
    /// </summary>
    Vector2 mStartDragPos = Vector2.zero;
    Vector2 mStartDragBuildingGrid = Vector2.zero;
    /// <summary>
    /// Grid the building held when its drag started; CancelSelect puts the building back here if
    /// its temporary grid is invalid.
    /// </summary>
    Vector2 mLastValidBuildingGrid = Vector2.zero;

    // Initialization
    void Awake()
    {
        msInst = this;
    }

    // Use this for initialization
    void Start()
    {
        PathGridComponent grid = ((PathGridComponent)GetComponentInChildren(typeof(PathGridComponent)));
        // The handler needs a PathGridComponent among its children, or this line throws.
        mCollide = grid.gameObject.collider;

    }

    public void Pause()
    {
        mPauseCount = 1;
    }

    public void Resume()
    {
        mPauseCount = 0;
    }

    public void OnPressDown(Vector3 pos)
    {
    }

    public void OnPressUp(Vector3 pos)
    {
        ClickScene(pos);
    }

    public void OnLongPress(Vector2 fingerPos)
    {
        if (mPauseCount > 0)
        {
            return;
        }

        SelectBuildingInScene(fingerPos);
    }

    // 判断是否为可拖动探测
    public  bool IsCanDragBuilding(Vector2 pos)
    {
        // Only the currently selected building counts as draggable; any other building or empty
        // ground gives false.
        Building building = HitBuildingTest(pos);
            if (building != null && building == mSelBuilding)
            {
                return true;
            }   
       
        return false;
    }

    public void OnDragBegin(Vector2 pos)
    {
        if (mPauseCount > 0)
        {
            return;
        }

        // Cleared first so that a rejected drag leaves OnDragMove and OnDragEnd inert.
        isDragBuilding = false;
        Building building = HitBuildingTest(pos);

        // A drag that starts off the selected building does not begin a building drag.
        if (building == null || building != mSelBuilding)
        {
            return;
        }
        DragBuilding dragBuilding = building.GetComponent<DragBuilding>();
        if (dragBuilding == null)
        {
            return;
        }

        isDragBuilding = true;
        mStartDragPos = pos;
        mStartDragBuildingGrid = building.GetTempGrid();

        // If the building is still mid-drag after an earlier invalid drop, the saved last valid
        // grid is kept, so a later cancel still returns the building to it.
        if (!dragBuilding.isDragging)
        {
            mLastValidBuildingGrid = building.GetTempGrid();

            dragBuilding.BeginDrag();
        }
    }

    /// <summary>
    /// Starts a drag on the given building without the pause check or the check that it is
    /// selected; OnDragMove still moves only mSelBuilding.
    /// </summary>
    public void OnDragBegin(Vector2 pos, Building building)
    {
        DragBuilding dragBuilding = building.GetComponent<DragBuilding>();
        if (dragBuilding == null)
        {
            return;
        }

        isDragBuilding = true;
        mStartDragPos = pos;
        mStartDragBuildingGrid = building.GetTempGrid();

        if (!dragBuilding.isDragging)
        {
            mLastValidBuildingGrid = building.GetTempGrid();

            dragBuilding.BeginDrag();
        }
    }

    void ClickScene(Vector2 fingerPos)
    {
        if (isCreateBuilding)
        {
            return;
        }

        if (isDraggingLast)
        {
            isDraggingLast = false;
            return;
        }

        Building building = HitBuildingTest(fingerPos);

        // A miss clears the selection, and hitting the selected building again deselects it,
        // because SetSelectBuilding will not reselect the building it just cancelled.
        SetSelectBuilding(building);
    }


    void SelectBuildingInScene(Vector2 fingerPos)
    {
        if (isCreateBuilding)
        {
            return;
        }

        Building building = HitBuildingTest(fingerPos);
        if (building != null)
        {
            SelectBuilding selBd = building.GetComponent<SelectBuilding>();
            // Long press only selects buildings that are not already selected, so unlike a tap it
            // never toggles a selection off.
            if (selBd != null && !selBd.IsSelected())
            {
                SetSelectBuilding(building);
            }
        }
    }

    public void OnDragMove(Vector2 fingerPos)
    {
        if (mPauseCount > 0)
        {
            return;
        }

        if (!isDragBuilding || mSelBuilding == null)
        {
            return;
        }

        // Grid delta of the finger since drag start, in ScreenToGrid cell units.
        Vector2 moveFingerGrid = ScreenToGrid(fingerPos) - ScreenToGrid(mStartDragPos);

        int buildingGrass = mSelBuilding.GetBuildingProperty().grassSize;

        Vector2 dragingBuildingGrid = new Vector2(mStartDragBuildingGrid.x + moveFingerGrid.x, mStartDragBuildingGrid.y + moveFingerGrid.y);
        // Keeps the whole footprint inside the border. For example, with a row count of 40, a
        // border of 2 and a grass size of 3, x is held in [2, 35].
        dragingBuildingGrid.x = Mathf.Max(Scene.BorderGridCount, Mathf.Min(dragingBuildingGrid.x, Scene.mnMaxRow - Scene.BorderGridCount - buildingGrass));
        dragingBuildingGrid.y = Mathf.Max(Scene.BorderGridCount, Mathf.Min(dragingBuildingGrid.y, Scene.mnMaxCol - Scene.BorderGridCount - buildingGrass));

        // A move only sets the temporary grid, and DragBuilding is told whether that spot is
        // valid. The real grid changes only at drag end or in CancelSelect.
        mSelBuilding.TempSetGrid(dragingBuildingGrid);
        if (null != mSelBuilding.GetComponent<DragBuilding>())
        {
            mSelBuilding.GetComponent<DragBuilding>().OnDragging(
            mSelBuilding.CanSetGrid(dragingBuildingGrid));
        }

        isDraggingLast = true;
    }

    public void OnDragEnd(Vector2 fingerPos)
    {
        if (mPauseCount > 0)
        {
            return;
        }

        if (isDragBuilding && mSelBuilding != null)
        {
            isDragBuilding = false;
            Vector2 spaceGrid = mSelBuilding.GetTempGrid();

            // An invalid drop leaves the building at its temporary grid and still dragging;
            // CancelSelect later sends it back to the last valid grid.
            bool canDrop = mSelBuilding.CanSetGrid(spaceGrid);

            if (canDrop && !isCreateBuilding)
            {
                // The safe area is shown only when an existing building is moved, not while a new
                // one is being placed.
                SafeArea.GetInstance().ShowSafeArea();
            }
            if (canDrop)
            {
                EndDragExt(mSelBuilding);
            }
        }
    }

    private void EndDragExt(Building build)
    {
        // Works on mSelBuilding. The drop is committed by copying the temporary grid to the real
        // grid, and only when a DragBuilding is present.
        if (null != mSelBuilding.GetComponent<DragBuilding>())
        {
            mSelBuilding.GetComponent<DragBuilding>().EndDrag();
            mSelBuilding.SetGrid(mSelBuilding.GetTempGrid());
        }
    }




    // Vector2 ->  bttleGrid
    public static Vector2 ScreenToGrid(Vector2 fingerPos)
    {
        // Returns (0,0) when the ray misses the collider.
        RaycastHit hit;
        if (mCollide.Raycast(Camera.main.ScreenPointToRay(fingerPos), out hit, 1000f))
        {
            // Hits within 0.001 of an axis snap to 0, so tiny negative values are not floored to
            // -1.
            float fRow = (Math.Abs(hit.point.x) < 0.001f) ? 0 : hit.point.x;
            float fCol = (Math.Abs(hit.point.z) < 0.001f) ? 0 : hit.point.z;

            fRow /= Scene.GridSize;
            fCol /= Scene.GridSize;

            // Negative values are floored first because the int cast below truncates toward zero.
            // So -0.5 cells becomes -1 rather than 0, while 2.7 becomes 2.
            if (fRow < 0)
            {
                fRow = Mathf.FloorToInt(fRow);
            }
            if (fCol < 0)
            {
                fCol = Mathf.FloorToInt(fCol);
            }
            // Returned as (column from world z, row from world x); GridToScreen swaps them back
            // the same way.
            return new Vector2((int)fCol, (int)fRow);
        }

        return Vector2.zero;
    }

    // ScreenGrid -> Vector2
    public static Vector3 GridToScreen(Vector2 pos)
    {
        Vector2 ret = new Vector2();
        // Centre of the cell in world units. Cell 3 spans 3 to 4 grid sizes, so its centre sits at
        // 3.5 grid sizes.
        ret.x = pos.x * Scene.GridSize + Scene.GridSize / 2.0f;
        ret.y = pos.y * Scene.GridSize + Scene.GridSize / 2.0f;

        // The result is a viewport point running 0 to 1 across the view, not pixels; pos.x goes to
        // world z and pos.y goes to world x.
        return Camera.main.WorldToViewportPoint(new Vector3(ret.y, 0, ret.x));
    }


    // ScreenToWorldInBorder
    public static Vector3 ScreenToWorldInBorder(Vector2 fingerPos)
    {
        RaycastHit hit;
        Vector3 ret = Vector3.zero;
        if (mCollide.Raycast(Camera.main.ScreenPointToRay(fingerPos), out hit, 1000f))
        {
            float x = hit.point.x; 
            float y = 0.0f;
            float z = hit.point.z;

            // Clamps the hit to the map's world rectangle, flattening height to 0. x runs from 0
            // to GridSize times the row count, and z from 0 to GridSize times the column count.
            if (x < 0.0f)
            {
                x = 0.0f;
            }

            if (z < 0.0f)
            {
                z = 0.0f;
            }

            if (x > Scene.GridSize * Scene.mnMaxRow)
            {
                x = Scene.GridSize * Scene.mnMaxRow;
            }
            if (z > Scene.GridSize * Scene.mnMaxCol)
            {
                z = Scene.GridSize * Scene.mnMaxCol;
            }
            ret = new Vector3((float)x,(float) y, (float)z);

        }
        else
        {
            // A miss returns Vector3.zero after logging.
            Debug.LogError("Collider is small");
        }
        return ret;
    }

    /// <summary>
    /// Keeps a cell only if every cell of the size-by-size footprint starting there, going up in x
    /// and y, is also in listGrid. With size 2, (5,5) survives only if (6,5), (5,6) and (6,6) are
    /// present. Values in the result are zeros.
    /// </summary>
    Dictionary<Vector2, int> RemoveInvalidGrid(Dictionary<Vector2, int> listGrid, Building obj)
    {
        Dictionary<Vector2, int> ret = new Dictionary<Vector2, int>();
        int size = obj.GetBuildingProperty().grassSize;

        foreach (KeyValuePair<Vector2, int> item in listGrid)
        {
            bool validGrid = true;
            for (int i = 0; i < size; ++i)
            {
                for (int j = 0; j < size; ++j)
                {
                    Vector2 vec = new Vector2(item.Key.x + j, item.Key.y + i);
                    if (!listGrid.ContainsKey(vec))
                    {
                        validGrid = false;
                        break;
                    }
                }

                if (!validGrid)
                {
                    break;
                }
            }

            if (validGrid)
            {
                ret.Add(item.Key, 0);
            }
        }

        return ret;
    }

    public Vector2 GetValidGrid(Building obj)
    {
        Vector2 centerGrid = Vector2.zero;

        // First choice is the cell under the screen centre, if the building can stand there.
        Vector2 screenCenterPos = Utility.GetResolution() / 2.0f;

        centerGrid = ScreenToGrid(screenCenterPos);
        if (obj.CanSetGrid(centerGrid))
        {
            return centerGrid;
        }

        Dictionary<Vector2, int> listGrid = new Dictionary<Vector2, int>();

        // Otherwise it gathers every cell whose centre lies inside the viewport and where the
        // building can be set; this scans the whole map on each call.
        for (int x = 0; x < Scene.mnMaxRow; ++x)
        {
            for (int y = 0; y < Scene.mnMaxCol; ++y)
            {
                Vector2 grid = new Vector2(x, y);

                Vector3 screenPos = GridToScreen(grid);

                Vector2 screenVec = new Vector2(screenPos.x, screenPos.y);
                if (screenVec.x >= 0 && screenVec.x <= 1 && screenVec.y >= 0 && screenVec.y <= 1)
                {
                    if (obj.CanSetGrid(grid))
                    {
                        listGrid.Add(grid, 0);
                    }
                }
            }
        }

        listGrid = RemoveInvalidGrid(listGrid, obj);

        // The remaining cell nearest the centre wins. The row count is the starting distance, so
        // if no cell is closer, the centre grid is returned even though it failed CanSetGrid.
        float fMinDis = Scene.mnMaxRow;
        Vector2 retGrid = centerGrid;
        foreach (KeyValuePair<Vector2, int> item in listGrid)
        {
            float dis = Vector2.Distance(item.Key, centerGrid);
            if (dis < fMinDis)
            {
                fMinDis = dis;
                retGrid = item.Key;
            }
        }

        return retGrid;
    }

    public void SetCreateBuilding(Building building)
    {
        if (building != null)
        {
            // Create mode stops taps and long presses from changing the selection until
            // SetCreateBuilding(null) is called.
            isCreateBuilding = true;
            SetSelectBuilding(building);
        }
        else
        {
            isCreateBuilding = false;
            // Clears the selection directly, so CancelSelect does not run and no grid is
            // committed.
            mSelBuilding = null;
        }
    }

    public void DelNotCreateBuild()
    {
        if (isCreateBuilding)
        {

            BuildingMgr.msInst.RemoveBuilding(EntityCamp.EC_Buddy, mSelBuilding.GetEntityId());
        }
    }

    public void SetSelectBuilding(Building building)
    {
        // The current selection is always cancelled first, with its grid committed or reverted,
        // and then cleared before the new one is considered.
        Building cancelBuild = mSelBuilding;
        if (cancelBuild != null)
        {
            CancelSelect(cancelBuild);
        }

        mSelBuilding = null;

        // A building equal to the one just cancelled is not reselected, which makes a second tap a
        // toggle. A building whose IsSelecting is false is refused, which leaves nothing selected.
        if (building != null && building != cancelBuild && building.GetComponent<SelectBuilding>() != null)
        {
            if (!building.IsSelecting())
            {
                return;
            }

            mSelBuilding = building;
            building.GetComponent<SelectBuilding>().SetSelected(true);
        }
    }

    public Building GetSelectBuilding()
    {
        return mSelBuilding;
    }

    public void CancelSelect(Building build)
    {
        // An invalid temporary grid sends the building back to the grid saved at drag start and
        // ends its drag. A valid one is committed and the BuildingArrow component is removed.
        bool bCanSetGrid = build.CanSetGrid(build.GetTempGrid());

        if (!bCanSetGrid)
        {
            build.SetGrid(mLastValidBuildingGrid);

            build.GetComponent<DragBuilding>().EndDrag();

            if (build.GetComponent<SelectBuilding>() != null)
            {
                build.GetComponent<SelectBuilding>().SetSelected(false);
            }
        }
        else
        {
            build.SetGrid(build.GetTempGrid());

            if (build.GetComponent<BuildingArrow>() != null)
            {
                Destroy(build.GetComponent<BuildingArrow>());
            }

            if (build.GetComponent<SelectBuilding>() != null)
            {
                build.GetComponent<SelectBuilding>().SetSelected(false);
            }
        }

    }

    public Building HitBuildingTest(Vector2 fingerPos)
    {
        RaycastHit hit;
        // Only the grass layer is tested. The Building is looked up four transforms above the hit
        // collider, so the hierarchy from that collider to the Building root must keep that depth.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(fingerPos), out hit, 1000f, 1 << Utility.LayerGrass))
        {
            Building building = null;
            Transform parent = hit.transform.parent.parent.parent.parent;
            if (parent != null)
            {
                building = parent.GetComponent<Building>();
            }
            return building;
        }

        return null;
    }
}
