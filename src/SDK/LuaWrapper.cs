using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;

namespace SDK {
    public partial class Lua {
		/// <summary>
		/// The types that static wrappers stand for: a call goes to the type's static members, and
		/// "New" to its constructors. Wrappers not listed here have no type on this platform.
		/// Client is the game client, SDKMain: Unity.Call(Client, "msInst") gives its instance.
		/// </summary>
		static Dictionary<StaticType, Type> static_types = new Dictionary<StaticType, Type> {
			{ StaticType.GAMEOBJECT, typeof(GameObject) },
			{ StaticType.GC, typeof(System.GC) },
			{ StaticType.APPLICATION, typeof(Application) },
			{ StaticType.PHYSICS, typeof(Physics) },
			{ StaticType.RESOURCES, typeof(Resources) },
			{ StaticType.GUI, typeof(GUI) },
			{ StaticType.QUATERNION, typeof(Quaternion) },
			{ StaticType.VECTOR3, typeof(Vector3) },
			{ StaticType.DIRECTORY, typeof(System.IO.Directory) },
			{ StaticType.TEXTURE, typeof(Texture2D) },
			{ StaticType.SPRITE, typeof(Sprite) },
			{ StaticType.NETWORK, typeof(IClt2Srv) },
			{ StaticType.PLANE, typeof(Plane) },
			{ StaticType.SCREEN, typeof(Screen) },
			{ StaticType.LAYERMASK, typeof(LayerMask) },
			{ StaticType.MATERIAL, typeof(Material) },
			{ StaticType.CLIENT, typeof(SDKMain) },
		};

		static int lua_generation;

		/// <summary>
		/// Runs every clear handler, then forgets every handle, so nothing handed to the state
		/// about to be closed stays in the maps, and starts a new generation, so references into
		/// that state are not given back to it. The handlers stay registered for the next state.
		/// </summary>
		public static int lua_UnityClear (IntPtr L) {
			for (int i = 0; i < delegate_clear_list.Count; ++i)
				delegate_clear_list [i] ();
			map.Clear ();
			revers_map.Clear ();
			++lua_generation;
			return 0;
		}

		/// <summary>
		/// Fills the current frame's time before the script's update. The frame block is allocated
		/// once and its address given to the script as Global.frame.
		/// </summary>
		public unsafe static int lua_PreUpdate (IntPtr L) {
			if (ptr_frame == null) {
				ptr_frame = (StructFrames*)Marshal.AllocHGlobal (sizeof(StructFrames));
				*ptr_frame = new StructFrames ();
			}
			ptr_frame->current.time.msec = (int)(Time.time * 1000);
			ptr_frame->current.time.delta_msec = (int)(Time.deltaTime * 1000);
			lua_getglobal (L, "Global");
			lua_pushnumber (L, (long)ptr_frame);
			lua_setfield (L, -2, "frame");
			lua_pop (L, 1);
			return 0;
		}

		/// <summary>
		/// After the script's update the frame becomes the previous one.
		/// </summary>
		public unsafe static int lua_PostUpdate (IntPtr L) {
			ptr_frame->previous = ptr_frame->current;
			return 0;
		}

		/// <summary>
		/// A native address from the script: a number (an FFI address) or a light userdata.
		/// </summary>
		static IntPtr lua_tointptr (IntPtr L, int idx) {
			if (lua_type (L, idx) == LUA_TNUMBER)
				return new IntPtr (Convert.ToInt64 (lua_tonumber (L, idx)));
			return lua_tocsharpdata (L, idx);
		}

		/// <summary>
		/// The dispatcher behind Unity.Call and Unity.Flush: the object or static wrapper handle at
		/// idx, the method name at idx + 1, the arguments after it. On a GameObject a settings
		/// table in the method's place is applied by keyword, no method reads every property, and
		/// a name that is none of the methods below is read as a property first
		/// (Unity.Call(go, "position"), Unity.Call(go, "parent", "name")). Anything else goes to
		/// plain reflection. Returns the number of values pushed.
		/// </summary>
		static int lua_method_wrapper (IntPtr L, int idx) {
			object obj = lua_touserdata (L, idx);
			if (obj == null)
				return 0;
			GameObject go = obj as GameObject;
			if (go != null && lua_istable (L, idx + 1))
				return lua_GameObject_FromLua (L, go, idx + 1);
			string method = lua_tostring (L, idx + 1);
			if (method == null)
				return go != null ? lua_GameObject_ToLua (L, go, idx + 1) : 0;
			int a = idx + 2;
			if (obj is StaticWraper)
				return lua_StaticWraper_Call (L, (obj as StaticWraper).t, method, a);
			if (delegate_method_wrapper != null) {
				int ret = delegate_method_wrapper (L, obj, method, a);
				if (ret >= 0)
					return ret;
			}
			switch (method) {
			case "Destroy":
				FreeHandler (obj);
				return 0;
			case "DestroyImmediate":
				FreeHandlerImmediate (obj);
				return 0;
			case "Release":
				ReleaseHandler (obj);
				return 0;
			}
			if (go != null) {
				switch (method) {
				case "Find":
					lua_pushcsobject (L, FindByPath (go, lua_tostring (L, a)));
					return 1;
				case "Children":
					List<GameObject> children = new List<GameObject> ();
					foreach (Transform child in go.transform)
						children.Add (child.gameObject);
					children.Sort (compare);
					return lua_pushresult (L, children);
				case "Foreach":
					LuaFunction f = lua_tocsobject (L, a) as LuaFunction;
					ForeachObject (go, o => f.Invoke (o));
					return 0;
				}
				int n = lua_GameObject_ToLua (L, go, idx + 1);
				if (n > 0)
					return n;
			}
			return lua_Reflection_Call (L, obj, obj.GetType (), method, a);
		}

		/// <summary>
		/// Calls on a static wrapper: Activator creates by type name, GC frees or releases a
		/// handle, and a few calls use the helpers above; the rest go to the wrapper's type.
		/// </summary>
		static int lua_StaticWraper_Call (IntPtr L, StaticType t, string method, int a) {
			switch (t) {
			case StaticType.ACTIVATOR:
				return lua_Activator_CreateInstance (L, a);
			case StaticType.GC:
				int n = lua_tocsharpdata (L, a).ToInt32 ();
				switch (method) {
				case "Free":
					FreeHandler (n);
					return 0;
				case "FreeImmediate":
					FreeHandlerImmediate (n);
					return 0;
				case "Release":
					ReleaseHandler (n);
					return 0;
				}
				break;
			case StaticType.PHYSICS:
				// (screen position, distance, layer mask) from the main camera.
				if (method == "Raycast") {
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay (lua_tovector3 (L, a));
					if (!Physics.Raycast (ray, out hit, lua_tofloat (L, a + 1), Convert.ToInt32 (lua_tonumber (L, a + 2))))
						return 0;
					lua_pushraycasthit (L, ref hit);
					return 1;
				}
				break;
			case StaticType.DIRECTORY:
				if (method == "GetFiles")
					return lua_pushresult (L, lua_GetFiles (lua_tostring (L, a)));
				break;
			case StaticType.TEXTURE:
				if (method == "Load") {
					lua_pushcsobject (L, ToTexture2D (lua_tocsobject (L, a)));
					return 1;
				}
				break;
			}
			Type type;
			if (!static_types.TryGetValue (t, out type)) {
				Debug.LogError ("No type behind the static wrapper " + t);
				return 0;
			}
			return lua_Reflection_Call (L, null, type, method, a);
		}

		/// <summary>
		/// Plain reflection on obj, or on the static members of type when obj is null. "New" calls
		/// a constructor; a property or field is read with no argument and set with one; otherwise
		/// the first public method of that name whose parameters take the arguments is called. An
		/// unknown name gives no value.
		/// </summary>
		static int lua_Reflection_Call (IntPtr L, object obj, Type type, string method, int a) {
			int n = Math.Max (lua_gettop (L) - a + 1, 0);
			BindingFlags flags = BindingFlags.Public | (obj == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			if (method == "New") {
				foreach (ConstructorInfo c in type.GetConstructors ())
					if (lua_fitparams (L, a, n, c.GetParameters ()))
						return lua_pushresult (L, c.Invoke (lua_toparams (L, a, c.GetParameters ())));
			}
			PropertyInfo p = type.GetProperty (method, flags);
			if (p != null) {
				if (n == 0)
					return lua_pushresult (L, p.GetValue (obj, null));
				p.SetValue (obj, lua_toparam (L, a, p.PropertyType), null);
				return 0;
			}
			FieldInfo f = type.GetField (method, flags);
			if (f != null) {
				if (n == 0)
					return lua_pushresult (L, f.GetValue (obj));
				f.SetValue (obj, lua_toparam (L, a, f.FieldType));
				return 0;
			}
			foreach (MethodInfo m in type.GetMethods (flags)) {
				if (m.Name == method && !m.IsGenericMethodDefinition && lua_fitparams (L, a, n, m.GetParameters ())) {
					object r = m.Invoke (obj, lua_toparams (L, a, m.GetParameters ()));
					return m.ReturnType == typeof(void) ? 0 : lua_pushresult (L, r);
				}
			}
			if (type.GetMember (method, flags).Length > 0 || method == "New")
				Debug.LogError ("No " + type + "." + method + " takes these " + n + " arguments");
			return 0;
		}

		static bool lua_fitparams (IntPtr L, int a, int n, ParameterInfo[] ps) {
			if (ps.Length != n)
				return false;
			for (int i = 0; i < n; ++i) {
				if (!lua_fitparam (L, a + i, ps [i].ParameterType))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Whether the value at idx can be passed as a t: tables as vectors, colours, rects,
		/// vector arrays, textures, tween hashes and dictionaries; strings as enums and type names;
		/// functions as one-argument callbacks.
		/// </summary>
		static bool lua_fitparam (IntPtr L, int idx, Type t) {
			if (t == typeof(object))
				return true;
			switch (lua_type (L, idx)) {
			case LUA_TNIL:
				return !t.IsValueType;
			case LUA_TNUMBER:
				return (t.IsPrimitive && t != typeof(bool)) || t == typeof(decimal) || t.IsEnum;
			case LUA_TSTRING:
				return t == typeof(string) || t == typeof(Type) || t.IsEnum || t == typeof(Texture2D);
			case LUA_TBOOLEAN:
				return t == typeof(bool);
			case LUA_TTABLE:
				return t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Quaternion) || t == typeof(Color)
					|| t == typeof(Rect) || t == typeof(Vector3[]) || t == typeof(Texture2D) || t == typeof(Hashtable)
					|| t == typeof(Dictionary<object, object>) || t == typeof(LuaTable);
			case LUA_TFUNCTION:
				return t == typeof(LuaFunction) || t.IsGenericType && t.GetGenericTypeDefinition () == typeof(Action<>);
			case LUA_TLIGHTUSERDATA:
				return t.IsInstanceOfType (lua_touserdata (L, idx));
			default:
				return false;
			}
		}

		static object[] lua_toparams (IntPtr L, int a, ParameterInfo[] ps) {
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; ++i)
				args [i] = lua_toparam (L, a + i, ps [i].ParameterType);
			return args;
		}

		static object lua_toparam (IntPtr L, int idx, Type t) {
			if (lua_checknil (L, idx))
				return null;
			if (t == typeof(float))
				return lua_tofloat (L, idx);
			if (t == typeof(IntPtr))
				return lua_tointptr (L, idx);
			if (t == typeof(Type))
				return AssemblyCache.FindType (lua_tostring (L, idx));
			if (t.IsEnum)
				return lua_type (L, idx) == LUA_TSTRING ? Enum.Parse (t, lua_tostring (L, idx)) : Enum.ToObject (t, Convert.ToInt64 (lua_tonumber (L, idx)));
			if (t == typeof(Vector3))
				return lua_tovector3 (L, idx);
			if (t == typeof(Vector2))
				return (Vector2)lua_tovector3 (L, idx);
			if (t == typeof(Quaternion))
				return lua_toquaternion (L, idx);
			if (t == typeof(Color))
				return lua_tocolor (L, idx);
			if (t == typeof(Rect))
				return lua_torect (L, idx);
			if (t == typeof(Vector3[]))
				return lua_tovector3_array (L, idx);
			if (t == typeof(Texture2D))
				return lua_totexture2d (L, idx);
			if (t == typeof(Dictionary<object, object>))
				return lua_todict (L, idx);
			if (t == typeof(Hashtable))
				return (lua_tocsobject (L, idx) as LuaTable).ToHashTable ();
			if (t.IsGenericType && t.GetGenericTypeDefinition () == typeof(Action<>))
				return typeof(Lua).GetMethod ("ToAction", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod (t.GetGenericArguments ()).Invoke (null, new object[] { lua_tocsobject (L, idx) });
			object o = lua_tocsobject (L, idx);
			return lua_type (L, idx) == LUA_TNUMBER && t != typeof(object) ? Convert.ChangeType (o, t) : o;
		}

		/// <summary>
		/// A script function passed where C# takes a one-argument callback.
		/// </summary>
		static Action<T> ToAction<T> (LuaFunction f) {
			return a => f.Invoke (a);
		}

		/// <summary>
		/// Pushes a call's result: quaternions, colours and rects as tables, lists and arrays as
		/// tables keyed 1..n, anything else through lua_pushcsobject.
		/// </summary>
		static int lua_pushresult (IntPtr L, object o) {
			if (o is Quaternion) {
				lua_pushquaternion (L, (Quaternion)o);
			} else if (o is Color) {
				lua_pushcolor (L, (Color)o);
			} else if (o is Rect) {
				lua_pushrect (L, (Rect)o);
			} else if (o is IList) {
				IList l = o as IList;
				lua_newtable (L);
				for (int i = 0; i < l.Count; ++i) {
					lua_pushnumber (L, i + 1);
					lua_pushresult (L, l [i]);
					lua_settable (L, -3);
				}
			} else {
				lua_pushcsobject (L, o);
			}
			return 1;
		}
	}
}
