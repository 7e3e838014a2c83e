/*
 * Holds the 44 by 44 battle grid and answers spatial queries on it: conversions between world
 * positions, cell indices and row/column pairs, footprint checks, pathfinding solidity, and target
 * searches by line, fan, circle, camp or whole scene. Awake makes every SGrid cell, but the path
 * grid and anchor transforms are found in Start, so most grid queries return zero, null or false
 * until Start has run. Searches gather candidates from a square of cells around a point, then
 * filter them by searchability, camp stand, target type and shape. Cell and target results come
 * back in two shared lists that the next query, or Clear, empties. Entering the PVE, PVP or Home
 * state resets all solidity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Scene : MonoBehaviour, IPathOn
{
	/// <summary>
	/// Row and column counts size mSGrids and bound ClearBlock, IsInBounds, CenterPos and the gizmo
	/// loop.
	/// </summary>
	public static readonly int mnMaxRow = 44;

	public static readonly int mnMaxCol = 44;

	public static readonly int BorderGridCount = 2;

	/// <summary>
	/// World length of one cell's side, so 44 cells span 112.64 units per axis.
	/// </summary>
	public static readonly float GridSize = 2.56f;

	public static readonly int BPBingValve = 13;

	public static Scene msInst;

	public static readonly int WallGCost = 10;

	private Transform mTrans;

	private Transform mActorsParentTrans;

	private Transform mBuildingsParentTrans;

	private Transform mMiscsParentTrans;

	private PathManagerComponent mScenePM;

	private PathGridComponent mSceneGrid;

	/// <summary>
	/// Set in Awake to the middle of the grid: 2.56 * 44 / 2 = 56.32 on both x and z, with y at 0.
	/// </summary>
	public static Vector3 CenterPos;

	/// <summary>
	/// Indexed [row, col] and filled once in Awake, so each cell object lasts for the life of the
	/// scene.
	/// </summary>
	private SGrid[,] mSGrids;

	private SimpleAI.Navigation.PathGrid mPathGrid;

	private GameStateCallBack mOnSceneChg;

	/// <summary>
	/// Reused by GetSGrids_BL and GetSGrids_Center; the list either one returns is emptied by the
	/// next call to either, so callers must copy it to keep it.
	/// </summary>
	private List<SGrid> mTempSGrids;

	/// <summary>
	/// Holds whatever list ActorMgr returned in the last side search; it is reassigned, not filled.
	/// </summary>
	private List<Actor> heros = new List<Actor>();

	private List<Building> buildings = new List<Building>();

	/// <summary>
	/// Shared result of every Search method that returns a list; a later search or Clear empties
	/// what an earlier one returned.
	/// </summary>
	private List<Entity> mTempTargets;

	public bool mbShowBlock;

	public Animation mShakeCameraAnim;

	/// <summary>
	/// Rows of comma-separated shake settings read by GetShakePerproty.
	/// </summary>
	private TextAsset shakeText;

	private void Awake()
	{
		// The last Scene to wake becomes the static instance.
		msInst = this;
		mTrans = base.gameObject.transform;
		this.mSGrids = new SGrid[mnMaxRow, mnMaxCol];
		for (int i = 0; i < mnMaxRow; i++)
		{
			for (int j = 0; j < mnMaxCol; j++)
			{
				this.mSGrids[i, j] = new SGrid(i, j);
			}
		}
		this.mTempSGrids = new List<SGrid>();
		this.mTempTargets = new List<Entity>();
		// Kept in a field so OnDestroy removes the same delegate that Start added.
		this.mOnSceneChg = OnSceneChg;
		CenterPos = new Vector3(GridSize * (float)mnMaxRow / 2f, 0f, GridSize * (float)mnMaxCol / 2f);
		// Needs ResLoad.msInst to exist already, since this runs during Awake.
		shakeText = ResLoad.msInst.LoadText("TextConfig/ShakeSetting");
		// Registers Clear so the SDK's Lua layer can empty the shared temporary lists.
		SDK.Lua.delegate_clear_list.Add(new SDK.Lua.DelegateClear(Clear));
	}

	/// <summary>
	/// Empties both shared result lists, which also empties any list an earlier query handed out;
	/// returns 0.
	/// </summary>
	public int Clear()
	{
		if (mTempSGrids != null)
		{
			mTempSGrids.Clear();
		}
		if (mTempTargets != null)
		{
			mTempTargets.Clear();
		}
		return 0;
	}

	private void Start()
	{
		// Anchors and path components are resolved here rather than in Awake, so the conversion
		// methods return defaults until Start runs.
		this.mActorsParentTrans = Utility.msInst.FindNode(this.mTrans, "AnchorActors");
		this.mBuildingsParentTrans = Utility.msInst.FindNode(this.mTrans, "AnchorBuildings");
		this.mMiscsParentTrans = Utility.msInst.FindNode(this.mTrans, "AnchorMiscs");
		Transform transform = Utility.msInst.FindNode(this.mTrans, "PathFinding_Scene");
		Transform node = Utility.msInst.FindNode(transform, "Grid");
		this.mSceneGrid = node.GetComponent<PathGridComponent>();
		this.mPathGrid = this.mSceneGrid.PathGrid;
		Transform node2 = Utility.msInst.FindNode(transform, "PathManager");
		this.mScenePM = node2.GetComponent<PathManagerComponent>();
		// A missing shake camera only logs an error; Shake then does nothing because
		// mShakeCameraAnim stays null.
		GameObject gameObject = GameObject.Find("/GameRoot/Cameras/ShakeCamera");
		if (gameObject != null)
		{
			this.mShakeCameraAnim = gameObject.animation;
		}
		else
		{
			Debug.LogError("Lost Animation-Component in ShakeCamera");
		}
		// Each watched state calls OnSceneChg, which clears all solidity on the Enter phase.
		State.msInst.AddStateListener(enumGameState.GS_PVE, this.mOnSceneChg);
		State.msInst.AddStateListener(enumGameState.GS_PVP, this.mOnSceneChg);
		State.msInst.AddStateListener(enumGameState.GS_Home, this.mOnSceneChg);
		base.gameObject.AddComponent<BuildingEventHandler>();
		base.gameObject.AddComponent<SafeArea>();
	}

	private void OnDestroy()
	{
		State.msInst.RemoveStateListener(enumGameState.GS_PVE, this.mOnSceneChg);
		State.msInst.RemoveStateListener(enumGameState.GS_PVP, this.mOnSceneChg);
		State.msInst.RemoveStateListener(enumGameState.GS_Home, this.mOnSceneChg);
	}

	private void OnEnable()
	{
		// From here on, every log message is forwarded, whatever its LogType.
		Application.RegisterLogCallback(LogCallback);
	}

	private void LogCallback(string condition, string stackTrace, LogType type)
	{
		// Condition and stack trace go out as two separate messages.
		NetLogsSend.SendLog("Condition = " + condition + "\n");
		NetLogsSend.SendLog("StackTrace = " + stackTrace + "\n");
	}

	public Transform GetActorsParentTrans()
	{
		return this.mActorsParentTrans;
	}

	/// <summary>
	/// Outputs are the components found in Start and are null before it runs.
	/// </summary>
	public bool GetPathFindingData(out PathManagerComponent pathmanager, out PathGridComponent pathgrid)
	{
		pathmanager = this.mScenePM;
		pathgrid = this.mSceneGrid;
		return true;
	}

	/// <summary>
	/// Maps row and column through the path grid's own cell index; returns Vector3.zero if Start
	/// has not found the grid.
	/// </summary>
	public Vector3 GetGridPosition(int row, int col)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetCellPosition(ToIndex(row, col));
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Same lookup as GetGridPosition but asks for the cell centre, which OnDrawGizmos uses.
	/// </summary>
	public Vector3 GetGridCenter(int row, int col)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetCellCenter(ToIndex(row, col));
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Converts through GetCellIndexClamped, then splits the index back into row and column;
	/// without a grid both outputs stay 0.
	/// </summary>
	public void Position2Grid(Vector3 pos, out int row, out int col)
	{
		row = 0;
		col = 0;
		if (this.mSceneGrid != null)
		{
			int index = ToIndex(pos);
			row = ToRow(index);
			col = ToColumn(index);
		}
	}

	/// <summary>
	/// Packs the row into x and the column into y, the layout that IsValidGrid(Vector2) reads back.
	/// </summary>
	public Vector2 Position2Grid(Vector3 pos)
	{
		int row = 0;
		int col = 0;
		Position2Grid(pos, out row, out col);
		return new Vector2((float)row, (float)col);
	}

	/// <summary>
	/// The path grid's bounds check takes the column first; out-of-bounds cells and calls before
	/// Start give null.
	/// </summary>
	public SGrid GetSGrid(int row, int col)
	{
		if (this.mSceneGrid != null && this.mSceneGrid.PathGrid.IsInBounds(col, row))
		{
			return this.mSGrids[row, col];
		}
		return null;
	}

	public SGrid GetSGrid(Vector3 pos)
	{
		int row = 0;
		int col = 0;
		Position2Grid(pos, out row, out col);
		return GetSGrid(row, col);
	}

	public List<SGrid> GetSGrids_BL(int row, int col, int edgenum)
	{
		this.mTempSGrids.Clear();
		for (int i = 0; i < edgenum; i++)
		{
			for (int j = 0; j < edgenum; j++)
			{
				if (this.mSceneGrid != null && this.mSceneGrid.PathGrid.IsInBounds(col + j, row + i))
				{
					this.mTempSGrids.Add(this.mSGrids[row + i, col + j]);
				}
			}
		}
		return this.mTempSGrids;
	}

	/// <summary>
	/// Collects the square of side 2 * radiusnum + 1 centred on (row, col), in row-major order;
	/// radiusnum 2 gives up to 25 cells, fewer at the edges.
	/// </summary>
	public List<SGrid> GetSGrids_Center(int row, int col, int radiusnum)
	{
		this.mTempSGrids.Clear();
		for (int i = row - radiusnum; i <= row + radiusnum; i++)
		{
			for (int j = col - radiusnum; j <= col + radiusnum; j++)
			{
				if (this.mSceneGrid != null && this.mSceneGrid.PathGrid.IsInBounds(j, i))
				{
					this.mTempSGrids.Add(this.mSGrids[i, j]);
				}
			}
		}
		return this.mTempSGrids;
	}

	public bool IsWall(int index, out float multi)
	{
		multi = 1f;
		return false;
	}

	public bool IsValidGrid(int row, int col)
	{
		return IsValidGrids(row, col, 1);
	}

	/// <summary>
	/// Truncates x to the row and y to the column, matching the packing of Position2Grid(Vector3).
	/// </summary>
	public bool IsValidGrid(Vector2 pos)
	{
		return IsValidGrids((int)pos.x, (int)pos.y, 1);
	}

	/// <summary>
	/// True only when every cell of the seg-by-seg square from (row, col) lies on the grid and
	/// holds no building; seg of 0 or less checks nothing and returns true.
	/// </summary>
	public bool IsValidGrids(int row, int col, int seg)
	{
		for (int i = 0; i < seg; i++)
		{
			for (int j = 0; j < seg; j++)
			{
				if (mSceneGrid != null && mSceneGrid.PathGrid.IsInBounds(col + j, row + i))
				{
					SGrid sGrid = GetSGrid(row + i, col + j);
					if (sGrid.HasBuilding())
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Like IsValidGrids but ignores buildings and keeps the square rest cells away from every
	/// edge: with rest 2 only rows and columns 2 to 41 pass, so seg 3 at row 40 fails on row 42.
	/// Returns false before Start.
	/// </summary>
	public bool IsInBounds(int row, int col, int seg, int rest = 0)
	{
		if (mSceneGrid != null)
		{
			for (int i = 0; i < seg; i++)
			{
				for (int j = 0; j < seg; j++)
				{
					if (!mSceneGrid.PathGrid.IsInBounds(col + j, row + i))
					{
						return false;
					}
					if (col + j > mnMaxCol - 1 - rest || col + j < rest || row + i > mnMaxRow - 1 - rest || row + i < rest)
					{
						return false;
					}
				}
			}
			return true;
		}
		return false;
	}

	public int ToIndex(Vector3 pos)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetCellIndexClamped(pos);
		}
		return 0;
	}

	public int ToIndex(int row, int col)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetCellIndex(row, col);
		}
		return 0;
	}

	public int ToRow(int index)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetRow(index);
		}
		return 0;
	}

	public int ToColumn(int index)
	{
		if (this.mSceneGrid != null)
		{
			return this.mSceneGrid.PathGrid.GetColumn(index);
		}
		return 0;
	}

	/// <summary>
	/// Marks path-grid cells solid for an object with footprint gsize and solid size ssize; nothing
	/// happens when ssize is 0 or less or gsize is outside 1 to 5. Uses mPathGrid directly, so it
	/// must run after Start.
	/// </summary>
	public void Block(int row, int col, int gsize, int ssize)
	{
		switch (gsize)
		{
		case 1:
			if (ssize > 0)
			{
				int index;
				index = ToIndex(row, col);
				mPathGrid.SetSolidity(index, true);
			}
			break;
		case 2:
			if (ssize > 0)
			{
				int index2 = ToIndex(row, col);
				mPathGrid.SetSolidity(index2, true);
			}
			break;
		// A 3-cell footprint blocks only its middle cell, one step in from (row, col).
		case 3:
			if (ssize > 0)
			{
				int index3 = ToIndex(row + 1, col + 1);
				mPathGrid.SetSolidity(index3, true);
			}
			break;
		case 4:
			if (ssize > 0)
			{
				if (ssize == 1)
				{
					int index4 = ToIndex(row + 1, col + 1);
					mPathGrid.SetSolidity(index4, true);
				}
				else
				{
					// Any ssize above 1 is treated as 2, blocking the 2-by-2 block that starts at
					// (row + 1, col + 1).
					ssize = 2;
					for (int i = 1; i <= ssize; i++)
					{
						for (int j = 1; j <= ssize; j++)
						{
							int index5 = ToIndex(row + i, col + j);
							mPathGrid.SetSolidity(index5, true);
						}
					}
				}
			}
			break;
		case 5:
			if (ssize > 0)
			{
				// Size 1 blocks the middle of the 5-cell footprint, at offset 2.
				if (ssize == 1)
				{
					int index6 = ToIndex(row + 2, col + 2);
					mPathGrid.SetSolidity(index6, true);
				}
				else
				{
					// Larger sizes are capped at 3 and start one cell in: gsize 5, ssize 3 at (10,
					// 10) blocks rows and columns 11 to 13, centred on (12, 12).
					if (ssize > 3)
					{
						ssize = 3;
					}
					for (int k = 1; k <= ssize; k++)
					{
						for (int l = 1; l <= ssize; l++)
						{
							int index7 = ToIndex(row + k, col + l);
							mPathGrid.SetSolidity(index7, true);
						}
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Mirrors Block cell for cell with solidity false, so passing the same arguments used for
	/// Block reopens exactly those cells.
	/// </summary>
	public void UnBlock(int row, int col, int gsize, int ssize)
	{
		switch (gsize)
		{
		case 1:
			if (ssize > 0)
			{
				int index;
				index = ToIndex(row, col);
				mPathGrid.SetSolidity(index, false);
			}
			break;
		case 2:
			if (ssize > 0)
			{
				int index2 = ToIndex(row, col);
				mPathGrid.SetSolidity(index2, false);
			}
			break;
		case 3:
			if (ssize > 0)
			{
				int index3 = ToIndex(row + 1, col + 1);
				mPathGrid.SetSolidity(index3, false);
			}
			break;
		case 4:
			if (ssize > 0)
			{
				if (ssize == 1)
				{
					int index4 = ToIndex(row + 1, col + 1);
					mPathGrid.SetSolidity(index4, false);
				}
				else
				{
					ssize = 2;
					for (int i = 1; i <= ssize; i++)
					{
						for (int j = 1; j <= ssize; j++)
						{
							int index5 = ToIndex(row + i, col + j);
							mPathGrid.SetSolidity(index5, false);
						}
					}
				}
			}
			break;
		case 5:
			if (ssize > 0)
			{
				if (ssize == 1)
				{
					int index6 = ToIndex(row + 2, col + 2);
					mPathGrid.SetSolidity(index6, false);
				}
				else
				{
					if (ssize > 3)
					{
						ssize = 3;
					}
					for (int k = 1; k <= ssize; k++)
					{
						for (int l = 1; l <= ssize; l++)
						{
							int index7 = ToIndex(row + k, col + l);
							mPathGrid.SetSolidity(index7, false);
						}
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Asks the path grid by world position; needs mPathGrid from Start.
	/// </summary>
	public bool IsBlock(Vector3 pos)
	{
		return mPathGrid.IsBlocked(pos);
	}

	/// <summary>
	/// Reopens all 44 by 44 cells; building occupancy in SGrid is left as it is.
	/// </summary>
	public void ClearBlock()
	{
		for (int i = 0; i < mnMaxRow; i++)
		{
			for (int j = 0; j < mnMaxCol; j++)
			{
				int index = ToIndex(i, j);
				mPathGrid.SetSolidity(index, false);
			}
		}
	}

	private void OnSceneChg(enumGameStatePhase gamestatephase, enumGameState gamestate)
	{
		// Only the Enter phase of a watched state resets solidity.
		if (gamestatephase == enumGameStatePhase.Enter)
		{
			ClearBlock();
		}
	}

	/// <summary>
	/// Finds targets in a rectangle that starts at startpos and runs length along dir, with width
	/// as the allowed sideways offset on each side. The selector, if searchable and passing camp
	/// and type, is added first without any shape test. Then cells within ceil(length / GridSize)
	/// of the start cell are scanned: length 6 gives 3, a 7-by-7 square. Stops as soon as maxcount
	/// is reached.
	/// </summary>
	public List<Entity> SearchLine(Entity attacker, Entity selector, int stand, int targettype, Vector3 startpos, Vector3 dir, float length, float width, int maxcount)
	{
		this.mTempTargets.Clear();
		if (selector != null && selector.CanBeSearched())
		{
			if (selector.GetEntityType() == EntityType.ET_Building)
			{
				Building building = (Building)selector;
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype))
				{
					mTempTargets.Add(building);
					// The count is checked only after adding, so a maxcount of 0 or less still
					// returns one target.
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			else
			{
				Actor actor = (Actor)selector;
				if (CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		int index = ToIndex(startpos);
		int row = ToRow(index);
		int col = ToColumn(index);
		int radiusnum = Mathf.CeilToInt(length / GridSize);
		List<SGrid> sGrids_Center = GetSGrids_Center(row, col, radiusnum);
		foreach (SGrid grid in sGrids_Center)
		{
			Building building = grid.GetBuilding();
			// A building spans several cells, so the Contains check stops it being added once per
			// cell and also skips the selector.
			if (grid.HasBuilding() && building.CanBeSearched())
			{
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				// Buildings count as discs of radius segv * GridSize / 2, so segv 2 widens every
				// edge of the rectangle by 2.56.
				if (!mTempTargets.Contains(building) && CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype) && CheckRect(startpos, dir, length, width, building.GetSkillPosition(), (float)(segv * GridSize) / 2f))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			List<Actor> actors = grid.GetActors();
			foreach (Actor actor in actors)
			{
				// Actors are tested as points at their skill position.
				if (actor != null && actor.CanBeSearched() && !mTempTargets.Contains(actor) && CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype) && CheckRect(startpos, dir, length, width, actor.GetSkillPosition(), 0f))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		return mTempTargets;
	}

	/// <summary>
	/// Same flow as SearchLine, but keeps targets within radius whose flat direction lies within
	/// degree / 2 of dir; degree 90 allows 45 either side. Buildings here are tested as points,
	/// without the segv margin.
	/// </summary>
	public List<Entity> SearchFan(Entity attacker, Entity selector, int stand, int targettype, Vector3 centerpos, Vector3 dir, int degree, float radius, int maxcount)
	{
		mTempTargets.Clear();
		if (selector != null && selector.CanBeSearched())
		{
			if (selector.GetEntityType() == EntityType.ET_Building)
			{
				Building building = (Building)selector;
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			else
			{
				Actor actor = (Actor)selector;
				if (CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		int index = ToIndex(centerpos);
		int row = ToRow(index);
		int col = ToColumn(index);
		int radiusnum = Mathf.CeilToInt(radius / GridSize);
		List<SGrid> sGrids_Center = GetSGrids_Center(row, col, radiusnum);
		foreach (SGrid grid in sGrids_Center)
		{
			Building building = grid.GetBuilding();
			if (grid.HasBuilding() && building.CanBeSearched())
			{
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (!mTempTargets.Contains(building) && CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype) && CheckFan(centerpos, dir, radius, degree, building.GetSkillPosition(), 0f))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			List<Actor> actors = grid.GetActors();
			foreach (Actor actor in actors)
			{
				if (actor != null && actor.CanBeSearched() && !mTempTargets.Contains(actor) && CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype) && CheckFan(centerpos, dir, radius, degree, actor.GetSkillPosition(), 0f))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		return mTempTargets;
	}

	/// <summary>
	/// Returns the nearest searchable enemy actor whose 3D distance d satisfies minRadius &lt; d
	/// &lt;= radius, or null. AT_NPC asks ActorMgr for the whole enemy camp with no type filter;
	/// other values pass the type on. Because minDistance starts at 10000, nothing farther than
	/// that is chosen, and ties keep the earlier actor.
	/// </summary>
	public Entity SearchSide(Entity attacker, float radius, ActorType at, float minRadius = 0)
	{
		heros.Clear();
		if (at != ActorType.AT_NPC)
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetEnemyCamp(), at);
		}
		else
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetEnemyCamp());
		}
		int num = -1;
		float minDistance = 10000f;
		float distance = 0f;
		for (int i = 0; i < heros.Count; i++)
		{
			distance = (heros[i].GetPosition() - attacker.GetPosition()).magnitude;
			if (distance <= radius && distance > minRadius && heros[i].CanBeSearched() && minDistance > distance)
			{
				minDistance = distance;
				num = i;
			}
		}
		if (num != -1)
		{
			return heros[num];
		}
		return null;
	}

	/// <summary>
	/// Same as SearchSide over the attacker's own camp, except that minRadius is inclusive, so with
	/// minRadius 0 an actor at distance 0 can be chosen.
	/// </summary>
	public Entity SearchSelfSide(Entity attacker, float radius, ActorType at, float minRadius = 0)
	{
		heros.Clear();
		if (at != ActorType.AT_NPC)
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetSelfCamp(), at);
		}
		else
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetSelfCamp());
		}
		int num = -1;
		float minDistance = 10000f;
		float distance = 0f;
		for (int i = 0; i < heros.Count; i++)
		{
			distance = (heros[i].GetPosition() - attacker.GetPosition()).magnitude;
			if (distance <= radius && distance >= minRadius && heros[i].CanBeSearched() && minDistance > distance)
			{
				minDistance = distance;
				num = i;
			}
		}
		if (num != -1)
		{
			return heros[num];
		}
		return null;
	}

	/// <summary>
	/// Returns the own-camp actor, other than the attacker, with the lowest integer health
	/// percentage, skipping zero health or zero max health; ties keep the first. When none
	/// qualifies, the attacker itself comes back.
	/// </summary>
	public Entity SearchSelfSideMinHp(Entity attacker, ActorType at)
	{
		heros.Clear();
		if (at != ActorType.AT_NPC)
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetSelfCamp(), at);
		}
		else
		{
			heros = ActorMgr.msInst.GetActors(attacker.GetSelfCamp());
		}
		int result = -1;
		int result2 = 0;
		for (int i = 0; i < heros.Count; i++)
		{
			Entity entity = heros[i];
			if (entity != attacker)
			{
				Property property = heros[i].GetProperty();
				int mnHP = property.mnHP;
				int mnMaxHP = property.mnMaxHP;
				if (heros[i].CanBeSearched() && mnHP > 0 && mnMaxHP > 0)
				{
					if (result == -1)
					{
						// Integer division truncates: 30 of 120 gives 25, and 59 of 200 gives 29.
						result2 = mnHP * 100 / mnMaxHP;
						result = i;
					}
					else if (mnHP * 100 / mnMaxHP < result2)
					{
						result2 = mnHP * 100 / mnMaxHP;
						result = i;
					}
				}
			}
		}
		if (result != -1)
		{
			return heros[result];
		}
		return attacker;
	}

	/// <summary>
	/// Nearest searchable building from BuildingMgr.GetBuildings, with no camp filter and no
	/// distance limit beyond the 10000 start value; null if none.
	/// </summary>
	public Entity SearchSideBuilding(Entity attacker)
	{
		int num = -1;
		float minDistance = 10000f;
		float distance = 0f;
		buildings = BuildingMgr.msInst.GetBuildings();
		for (int i = 0; i < buildings.Count; i++)
		{
			distance = (attacker.GetPosition() - buildings[i].GetPosition()).magnitude;
			if (minDistance > distance && buildings[i].CanBeSearched())
			{
				minDistance = distance;
				num = i;
			}
		}
		if (num != -1)
		{
			return buildings[num];
		}
		return null;
	}

	/// <summary>
	/// Same flow as SearchLine with a flat distance test against radius; buildings get radius plus
	/// half their segv span, so segv 3 adds 3.84.
	/// </summary>
	public List<Entity> SearchCycle(Entity attacker, Entity selector, int stand, int targettype, Vector3 centerpos, float radius, int maxcount)
	{
		mTempTargets.Clear();
		if (selector != null && selector.CanBeSearched())
		{
			if (selector.GetEntityType() == EntityType.ET_Building)
			{
				Building building = (Building)selector;
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			else
			{
				Actor actor = (Actor)selector;
				if (CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		int index = ToIndex(centerpos);
		int row = ToRow(index);
		int col = ToColumn(index);
		int radiusnum = Mathf.CeilToInt(radius / GridSize);
		List<SGrid> sGrids_Center = GetSGrids_Center(row, col, radiusnum);
		foreach (SGrid grid in sGrids_Center)
		{
			Building building = grid.GetBuilding();
			if (grid.HasBuilding() && building.CanBeSearched())
			{
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (!mTempTargets.Contains(building) && CheckCamp(attacker.GetSelfCamp(), building.GetSelfCamp(), stand) && CheckType(building, targettype) && CheckLessDis(centerpos, building.GetSkillPosition(), radius + (float)(segv * GridSize) / 2f))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			List<Actor> actors = grid.GetActors();
			foreach (Actor actor in actors)
			{
				if (actor != null && actor.CanBeSearched() && !mTempTargets.Contains(actor) && CheckCamp(attacker.GetSelfCamp(), actor.GetSelfCamp(), stand) && CheckType(actor, targettype) && CheckLessDis(centerpos, actor.GetSkillPosition(), radius))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		return mTempTargets;
	}

	/// <summary>
	/// Camp-based variant without attacker or selector; its scan and filters match the other
	/// overload.
	/// </summary>
	public List<Entity> SearchCycle(EntityCamp camp, int stand, int targettype, Vector3 centerpos, float radius, int maxcount)
	{
		mTempTargets.Clear();
		int index = ToIndex(centerpos);
		int row = ToRow(index);
		int col = ToColumn(index);
		int radiusnum = Mathf.CeilToInt(radius / GridSize);
		List<SGrid> sGrids_Center = GetSGrids_Center(row, col, radiusnum);
		foreach (SGrid grid in sGrids_Center)
		{
			Building building = grid.GetBuilding();
			if (grid.HasBuilding() && building.CanBeSearched())
			{
				int segu = 0;
				int segv = 0;
				building.GetSegs(out segu, out segv);
				if (!mTempTargets.Contains(building) && CheckCamp(camp, building.GetSelfCamp(), stand) && CheckType(building, targettype) && CheckLessDis(centerpos, building.GetSkillPosition(), radius + (float)(segv * GridSize) / 2f))
				{
					mTempTargets.Add(building);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
			List<Actor> actors = grid.GetActors();
			foreach (Actor actor in actors)
			{
				if (actor != null && actor.CanBeSearched() && !mTempTargets.Contains(actor) && CheckCamp(camp, actor.GetSelfCamp(), stand) && CheckType(actor, targettype) && CheckLessDis(centerpos, actor.GetSkillPosition(), radius))
				{
					mTempTargets.Add(actor);
					if (mTempTargets.Count >= maxcount)
					{
						return mTempTargets;
					}
				}
			}
		}
		return mTempTargets;
	}

	/// <summary>
	/// Actors and buildings are taken from all camps and filtered by stand.
	/// </summary>
	public List<Entity> SearchAll(EntityCamp camp, int stand, int targettype)
	{
		mTempTargets.Clear();
		List<Building> allBuildings = BuildingMgr.msInst.GetAllBuildings();
		foreach (Building building in allBuildings)
		{
			if (!mTempTargets.Contains(building) && building.CanBeSearched() && CheckCamp(camp, building.GetSelfCamp(), stand) && CheckType(building, targettype))
			{
				mTempTargets.Add(building);
			}
		}
		// Walks camp values from EC_Buddy up to, but not including, EC_Number, so it depends on
		// that enum order; Contains keeps an actor listed in two camps from appearing twice, and
		// no maxcount limit applies.
		for (EntityCamp actorCamp = EntityCamp.EC_Buddy; actorCamp < EntityCamp.EC_Number; ++actorCamp)
		{
			List<Actor> actors = ActorMgr.msInst.GetActors(actorCamp);
			foreach (Actor actor in actors)
			{
				if (actor != null && actor.CanBeSearched() && !mTempTargets.Contains(actor) && CheckCamp(camp, actor.GetSelfCamp(), stand) && CheckType(actor, targettype))
				{
					mTempTargets.Add(actor);
				}
			}
		}
		return mTempTargets;
	}

	/// <summary>
	/// Stand 1 keeps the same camp, 2 keeps other camps, and any other value accepts all.
	/// </summary>
	public bool CheckCamp(EntityCamp selfcamp, EntityCamp targetcamp, int stand)
	{
		switch (stand)
		{
		case 1:
			return selfcamp == targetcamp;
		case 2:
			return selfcamp != targetcamp;
		default:
			return true;
		}
	}

	/// <summary>
	/// Target type codes: 1 building, 2 NPC, 3 hero, 4 NPC or hero, 5 NPC or building, any other
	/// value anything. NPC and hero are read as bit flags of the actor type, so one actor can be
	/// both.
	/// </summary>
	public bool CheckType(Entity target, int targettype)
	{
		bool isBuilding = target.GetEntityType() == EntityType.ET_Building;
		bool isActor = target.GetEntityType() == EntityType.ET_Actor;
		bool isNpc = isActor ? (((Actor)target).GetActorType() & ActorType.AT_NPC) != 0 : false;
		bool isHero = isActor ? ((((Actor)target).GetActorType() & ActorType.AT_Hero) != 0) : false;
		switch (targettype)
		{
		case 1:
			return isBuilding;
		case 2:
			return isNpc;
		case 3:
			return isHero;
		case 4:
			return isNpc || isHero;
		case 5:
			return isNpc || isBuilding;
		default:
			return true;
		}
	}

	/// <summary>
	/// Compares flat distance, with y dropped, against dis using squares to avoid a square root; an
	/// offset of (3, 9, 4) with dis 5 gives 25 &lt;= 25, true.
	/// </summary>
	public bool CheckLessDis(Vector3 selfpos, Vector3 targetpos, float dis)
	{
		Vector3 vector = selfpos - targetpos;
		vector.y = 0f;
		if (vector.sqrMagnitude <= dis * dis)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rotates the offset to the target so that dir lies along +x; x must then lie between -r and
	/// length + r, and |z| must be at most width + r, where r is the target's radius.
	/// </summary>
	private bool CheckRect(Vector3 start, Vector3 dir, float length, float width, Vector3 tpos, float tpos_radius = 0f)
	{
		Quaternion quaternion = Quaternion.FromToRotation(dir, Vector3.right);
		Vector3 vector = quaternion * (tpos - start);
		if (Mathf.Abs(vector.z) <= width + tpos_radius && vector.x >= 0f - tpos_radius && vector.x <= length + tpos_radius)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The angle test uses offsets with y removed, but the range test uses the full 3D squared
	/// distance taken before y is cleared.
	/// </summary>
	private bool CheckFan(Vector3 center, Vector3 dir, float radius, int degree, Vector3 tpos, float tpos_radius = 0f)
	{
		Vector3 vector = tpos - center;
		float sqrMagnitude = vector.sqrMagnitude;
		vector.y = 0f;
		dir.y = 0f;
		if (Vector3.Angle(vector, dir) > (float)degree / 2f)
		{
			return false;
		}
		if (sqrMagnitude > (radius + tpos_radius) * (radius + tpos_radius))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Each call with a known name adds a new MoveEllipse to the main camera, setting its fields
	/// from columns 1 to 4 of that setting's row; unknown names, or no shake camera found in Start,
	/// do nothing. Parsing throws if a row has fewer than five fields or holds values that are not
	/// numbers.
	/// </summary>
	public void Shake(string sanimation)
	{
		if (mShakeCameraAnim != null)
		{
			string[] shakePerproty = GetShakePerproty(sanimation);
			if (shakePerproty != null)
			{
				MoveEllipse moveEllipse = Camera.main.gameObject.AddComponent<MoveEllipse>();
				moveEllipse.m_A = float.Parse(shakePerproty[1]);
				moveEllipse.m_B = float.Parse(shakePerproty[2]);
				moveEllipse.m_MovePingTimes = int.Parse(shakePerproty[3]);
				moveEllipse.m_TimeLimity = float.Parse(shakePerproty[4]);
			}
		}
	}

	/// <summary>
	/// Splits on CRLF only, so rows separated by a bare LF stay joined; returns the first row whose
	/// first field equals shakeName exactly, or null.
	/// </summary>
	private string[] GetShakePerproty(string shakeName)
	{
		string[] array = shakeText.text.Split(new string[1]
		{
			"\r\n"
		}, StringSplitOptions.None);
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].Split(',')[0] == shakeName)
			{
				return array[i].Split(',');
			}
		}
		return null;
	}

	/// <summary>
	/// When mbShowBlock is set, draws a red 1 by 0.5 by 1 cube at the centre of each cell holding a
	/// building; this shows SGrid occupancy, not path solidity.
	/// </summary>
	private void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		if (!mbShowBlock || mSGrids == null)
		{
			return;
		}
		for (int i = 0; i < mnMaxRow; i++)
		{
			for (int j = 0; j < mnMaxCol; j++)
			{
				SGrid sGrid = mSGrids[i, j];
				if (sGrid != null && sGrid.HasBuilding())
				{
					Vector3 gridCenter = GetGridCenter(i, j);
					Vector3 size = new Vector3(1f, 0.5f, 1f);
					Gizmos.DrawCube(gridCenter, size);
				}
			}
		}
	}
}
