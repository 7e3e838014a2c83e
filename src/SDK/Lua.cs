/*
 * Binds a LuaJIT state to Unity. P/Invoke declarations expose the native API, and C# helpers
 * convert values in both directions: primitives, vectors and dictionaries are pushed as Lua
 * values, and any other object becomes a light userdata whose integer handle is kept in map and
 * revers_map. Lua tables and functions come back as LuaTable and LuaFunction, which pin the value
 * with a registry reference taken on the main thread and release it in their finalizers under
 * lua_outer_lock. GameObject properties are read and written through keyword switches, and the EX_
 * hooks get the first chance to handle a key before the built-in cases. A printf-style sprintf
 * backs luaL_error, whose exceptions reach Lua through the guard that lua_pushstdcallcfunction
 * wraps around each callback it registers. lua_UnityInit prepares a fresh state: it opens the
 * libraries and registers the global tables, static wrappers and configuration values that scripts
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;
using Directory_ = System.IO.Directory;

namespace SDK {
    public partial class Lua {
        /// <summary>
        /// Parses one printf-style conversion. Group 1 is an optional "n$" position, group 2 the
        /// flag characters, group 3 the width, group 4 the digits after a dot, group 5 an h or l
        /// length modifier and group 6 the conversion letter. For "%-08.3lf", group 2 is "-", group
        /// 3 "08", group 4 "3", group 5 "l" and group 6 "f". A zero is not a flag character, so it
        /// arrives as the first digit of the width and sprintf reads it there.
        /// </summary>
        internal static Regex r = new Regex("\\%(\\d*\\$)?([\\'\\#\\-\\+ ]*)(\\d*)(?:\\.(\\d+))?([hl])?([dioxXucsfeEgGpn%])");
        /// <summary>
        /// Maps each sprite name to the atlas that holds it. EX_Method fills it when Lua calls
        /// CacheAtlas, EX_FromLua reads it when a sprite name is assigned, and EX_Init and EX_Clear
        /// empty it. A name present in two cached atlases points to whichever atlas was cached
        /// last.
        /// </summary>
        static Dictionary<string, UIAtlas> sprite2atlas = new Dictionary<string, UIAtlas>();

        /// <summary>
        /// Pseudo-indices of the Lua 5.1 API that LuaJIT implements. They address the registry, the
        /// running function's environment and the globals table without taking a stack slot, so
        /// they stay valid whatever the stack top is.
        /// </summary>
        public const int LUA_REGISTRYINDEX = -10000;
        public const int LUA_ENVIRONINDEX = -10001;
        public const int LUA_GLOBALSINDEX = -10002;
        /// <summary>
        /// Result count for lua_pcall that keeps every value the function returns; docall passes
        /// it, and LuaFunction.Invoke passes the same -1 directly.
        /// </summary>
        public const int LUA_MULTRET = -1;
        public const int LUA_TNONE = -1;
        /// <summary>
        /// Type tags returned by lua_type; every conversion switch here, such as the one in
        /// lua_tocsobject, branches on them.
        /// </summary>
        public const int LUA_TNIL = 0;
        public const int LUA_TBOOLEAN = 1;
        public const int LUA_TLIGHTUSERDATA = 2;
        public const int LUA_TNUMBER = 3;
        public const int LUA_TSTRING = 4;
        public const int LUA_TTABLE = 5;
        public const int LUA_TFUNCTION = 6;
        public const int LUA_TUSERDATA = 7;
        public const int LUA_TTHREAD = 8;

        /// <summary>
        /// Commands for lua_gc. lua_UnityInit stops the collector before luaL_openlibs and restarts
        /// it afterwards.
        /// </summary>
        public const int LUA_GCSTOP = 0;
        public const int LUA_GCRESTART = 1;
        public const int LUA_GCCOLLECT = 2;
        public const int LUA_GCCOUNT = 3;
        public const int LUA_GCCOUNTB = 4;
        public const int LUA_GCSTEP = 5;
        public const int LUA_GCSETPAUSE = 6;
        public const int LUA_GCSETSTEPMUL = 7;

        [DllImport ("just_4_android")]
        public static extern void just_4_android_before_load ();
        [DllImport ("just_4_android")]
        public static extern void just_4_android_after_load ();
        /// <summary>
        /// Creates a fresh state with no libraries opened; lua_open is an alias for it, and
        /// lua_UnityInit opens the libraries.
        /// </summary>
        [DllImport ("luajit")]
        public static extern System.IntPtr luaL_newstate ();
        /// <summary>
        /// The delegate is marshalled to a native function pointer only for the length of the call.
        /// Whoever passes it must keep the delegate referenced for as long as Lua may call it,
        /// which is why luaL_Reg holds its func and the C# overload of lua_pushstdcallcfunction
        /// stores its closures.
        /// </summary>
        [DllImport ("luajit")]
        public static extern void lua_pushcclosure (System.IntPtr L, lua_CSFunction fn, int n);
        /// <summary>
        /// Native half of the C# overload further down; it takes a raw function pointer obtained
        /// from Marshal.GetFunctionPointerForDelegate.
        /// </summary>
        [DllImport ("luajit")]
        public static extern void lua_pushstdcallcfunction (System.IntPtr L, System.IntPtr wrapper);
        [DllImport ("luajit")]
        public static extern void lua_call (System.IntPtr luaState, int nArgs, int nResults);
        /// <summary>
        /// Returns 0 on success. Any other value leaves the error object on top of the stack
        /// instead of results; Invoke, DelegateMethod and report read it from there before
        /// resetting the stack.
        /// </summary>
        [DllImport ("luajit")]
        public static extern int lua_pcall (System.IntPtr L, int nargs, int nresults, int errfunc);

        [DllImport ("luajit")]
        public static extern void lua_pushnil (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_pushnumber (System.IntPtr L, double n);
        [DllImport ("luajit")]
        public static extern void lua_pushinteger (System.IntPtr L, int n);
        [DllImport ("luajit")]
        public static extern void lua_pushstring (System.IntPtr L, System.IntPtr s);
        [DllImport ("luajit")]
        public static extern void lua_pushboolean (System.IntPtr L, int b);
        [DllImport ("luajit")]
        public static extern void lua_pushlightuserdata (System.IntPtr L, System.IntPtr ptr);

        [DllImport ("luajit")]
        public static extern void lua_createtable (System.IntPtr L, int narray, int nrec);
        [DllImport ("luajit")]
        public static extern void lua_settable (System.IntPtr L, int idx);

        [DllImport ("luajit")]
        public static extern int lua_getmetatable (System.IntPtr L, int objindex);
        [DllImport ("luajit")]
        public static extern int lua_setmetatable (System.IntPtr L, int objindex);

        [DllImport ("luajit")]
        public static extern void lua_getfield (System.IntPtr L, int idx, System.IntPtr k);
        [DllImport ("luajit")]
        public static extern uint lua_objlen (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern int lua_error (System.IntPtr L);
        /// <summary>
        /// Writes the string length into len, and lua_tostring uses that length so embedded zero
        /// bytes survive. A number is converted to a string in place, which changes the type of the
        /// slot.
        /// </summary>
        [DllImport ("luajit")]
        public static extern System.IntPtr lua_tolstring (System.IntPtr L, int idx, ref UIntPtr len);
        [DllImport ("luajit")]
        public static extern int lua_toboolean (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern int luaL_newmetatable (System.IntPtr L, System.IntPtr tname);
        [DllImport ("luajit")]
        public static extern void lua_setfield (System.IntPtr L, int idx, System.IntPtr k);
        [DllImport ("luajit")]
        public static extern void lua_settop (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern int lua_gettop (System.IntPtr L);

        [DllImport ("luajit")]
        public static extern void lua_rawseti (System.IntPtr L, int idx, int n);
        [DllImport ("luajit")]
        public static extern void lua_rawgeti (System.IntPtr L, int idx, int n);
        [DllImport ("luajit")]
        public static extern double lua_tonumber(System.IntPtr L, int idx);
        /// <summary>
        /// Its result is read as the integer handle that lua_pushlightuserdata assigned, and
        /// lua_touserdata and lua_Unity_Check look that handle up in revers_map.
        /// </summary>
        [DllImport ("luajit")]
        public static extern System.IntPtr lua_tocsharpdata (System.IntPtr L, int idx);

        /// <summary>
        /// As in Lua 5.1, walks or creates the dotted table path fname starting from idx. It
        /// returns null on success, or otherwise the part of the name that is not a table.
        /// </summary>
        [DllImport ("luajit")]
        public static extern System.IntPtr luaL_findtable (System.IntPtr L, int idx, System.IntPtr fname, int szhint);

        [DllImport ("luajit")]
        public static extern void luaL_register (System.IntPtr L, System.IntPtr libname, System.IntPtr l);

        [DllImport ("luajit")]
        public static extern int lua_next (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern void lua_pushvalue (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern void lua_replace (System.IntPtr L, int idx);

        /// <summary>
        /// Pops the value on top and stores it in table t under a fresh integer key, which it
        /// returns. LuaFunction and LuaTable keep that key as Ref and give it back with luaL_unref.
        /// </summary>
        [DllImport ("luajit")]
        public static extern int luaL_ref (System.IntPtr L, int t);
        [DllImport ("luajit")]
        public static extern int luaL_loadstring (System.IntPtr L, System.IntPtr s);
        [DllImport ("luajit")]
        public static extern int _luaL_loadbuffer (System.IntPtr L, System.IntPtr buff, System.IntPtr name);

        /// <summary>
        /// Native-callable signature for lua_pushcclosure and lua_cpcall. LuaCSFunction below has
        /// the same shape but goes through the guarded C# overload of lua_pushstdcallcfunction
        /// instead.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.StdCall)]
        public delegate int lua_CSFunction (System.IntPtr L);
        public delegate int LuaCSFunction (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_insert (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern int lua_type (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern void lua_remove (System.IntPtr L, int idx);
        [DllImport ("luajit")]
        public static extern int lua_gc (System.IntPtr L, int what, int data);

        [DllImport ("luajit")]
        public static extern void luaL_openlibs (System.IntPtr L);

        /// <summary>
        /// Returns the main thread of the state that owns L. LuaFunction and LuaTable keep this
        /// instead of the L they were created on, because a coroutine's stack may be gone by the
        /// time the wrapper is used or finalized.
        /// </summary>
        [DllImport ("luajit")]
        public static extern System.IntPtr lua_mainthread (System.IntPtr L);

        [DllImport ("luajit")]
        public static extern void luaL_unref (System.IntPtr L, int t, int _ref);
        [DllImport ("luajit")]
        public static extern void lua_gettable (System.IntPtr L, int idx);

        /// <summary>
        /// Runs func in protected mode with ud as its light-userdata argument; the object overload
        /// further down always passes a zero pointer.
        /// </summary>
        [DllImport ("luajit")]
        public static extern int lua_cpcall (System.IntPtr L, lua_CSFunction func, System.IntPtr ud);

        [DllImport ("luajit")]
        public static extern void lua_close (System.IntPtr L);

        [DllImport ("luajit")]
        public static extern string luaL_checklstring (System.IntPtr L, int narg, System.IntPtr len);

        [DllImport ("luajit")]
        public static extern int lua_tointeger (System.IntPtr L, int idx);

        [DllImport ("luajit")]
        public static extern void lua_pushtraceback (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_pushcswrap (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_pushunitywrap (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern int lua_callpmain (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_loadexlibs (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_init (System.IntPtr L);
        [DllImport ("luajit")]
        public static extern void lua_init_test (System.IntPtr L);

        /// <summary>
        /// Marks the static methods handed to Lua as callbacks. The type given to the constructor
        /// is stored but not read anywhere in this code.
        /// </summary>
        public class MonoPInvokeCallbackAttribute : System.Attribute
        {
            private System.Type type;
            public MonoPInvokeCallbackAttribute(System.Type t)
            {
                type = t;
            }
        }

        public delegate void PrintFuncDelegate(string str);

        /// <summary>
        /// One entry for luaL_register: a field name and the function stored under it. As in the C
        /// API, an entry whose name is null ends the list.
        /// </summary>
        public class luaL_Reg {
            public string name;
            public lua_CSFunction func;
            public luaL_Reg(string name, lua_CSFunction func)
            {
                this.name = name;
                this.func = func;
            }
        }

        /// <summary>
        /// Serialises every use of a state's stack by LuaFunction and LuaTable, including their
        /// finalizers, which run on the garbage collector's finalizer thread rather than on the
        /// thread running scripts.
        /// </summary>
        public static object lua_outer_lock = new object();

        /// <summary>
        /// Last handle given out by lua_pushlightuserdata. It starts at 0 and is incremented before
        /// use, so the first handle is 1 and 0 is never a live handle. lua_touserdata and the int
        /// overloads of FreeHandler and ReleaseHandler treat 0 as no object.
        /// </summary>
        static int ptr_seed = 0;
        /// <summary>
        /// map and revers_map are kept as inverses: each handle in one appears in the other.
        /// Lookups in map go through the object's Equals and GetHashCode, so two value-equal
        /// objects, such as two boxed equal structs, share one handle.
        /// </summary>
        public static Dictionary<object, int> map = new Dictionary<object, int>();
        public static Dictionary<int, object> revers_map = new Dictionary<int, object>();
        /// <summary>
        /// Output hook for plain strings; it defaults to Console.WriteLine.
        /// </summary>
        public static PrintFuncDelegate printstr = Console.WriteLine;
        public static object sentinel = new object();
        static float default_ppu = 100f;
        /// <summary>
        /// Prefix that report passes to l_message for error lines.
        /// </summary>
        static string progname = "luajit version 2";
        /// <summary>
        /// Comparer for GameObjects; EX_Init replaces this default with a GameObjectDepthComparer.
        /// </summary>
        public static IComparer<GameObject> compare = new GameObjectComparer();
        /// <summary>
        /// Time last given to the time keyword. It is shared by every GameObject, and the particle
        /// simulation advances by the difference from it.
        /// </summary>
        static float tmp_particale_timestamp = 0f;
        static bool anysdk_init_flag = false;
        /// <summary>
        /// One client instance shared by every Srp callback, so values set by one call, such as
        /// Set_x or setI, are seen by the next call.
        /// </summary>
        static srp.SRPClient srp = new srp.SRPClient();

        /// <summary>
        /// Base of the wrappers for Lua values that C# holds. Ref is the key under which the value
        /// is pinned in the registry, so the Lua collector keeps the value alive while the wrapper
        /// exists.
        /// </summary>
        public abstract class LuaObject
        {
            public int Ref { get; set; }
            // The state's generation when the reference was taken; once lua_UnityClear has run the
            // state is closed, and the reference is not given back to it.
            protected readonly int generation = lua_generation;
            protected LuaObject() { }
        }
        /// <summary>
        /// A Lua function held from C#. Invoke returns every result, while DelegateMethod returns
        /// only the first.
        /// </summary>
        public class LuaFunction : LuaObject
        {
            IntPtr L;
            /// <summary>
            /// The value at idx is copied to the top because luaL_ref pops what it stores; the
            /// caller's stack is left unchanged.
            /// </summary>
            public LuaFunction(IntPtr L, int idx)
            {
                lock (lua_outer_lock)
                {
                    lua_pushvalue(L, idx);
                    Ref = luaL_ref(L, LUA_REGISTRYINDEX);
                    this.L = lua_mainthread(L);
                }
            }
            public static IntPtr cs_calling_state;
            public object[] Invoke(params object[] args)
            {
                lock (lua_outer_lock)
                {
                    IntPtr tmp_cs_calling_state = cs_calling_state;

                    // Stack top before the call. Every path below resets to it, so the function,
                    // its arguments and its results never build up on the main thread.
                    int oldTop = lua_gettop(L);
                    lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                    for (int i = 0; i < args.Length; ++i)
                        lua_pushcsobject (L, args [i]);
                    // -1 is LUA_MULTRET, so every result the function returns is kept. With
                    // errfunc 0 there is no message handler, so an error message carries no
                    // traceback.
                    int res = lua_pcall(L, args.Length, -1, 0);
                    if (res != 0) {
                        string err = lua_tostring(L, -1);
                        lua_settop(L, oldTop);
                        // The stack is reset before the throw, so the exception leaves nothing
                        // behind; the Lua message becomes the exception text.
                        throw new Exception(err);
                    }
                    // One slot for each result above oldTop.
                    object[] o = new object[lua_gettop(L) - oldTop];
                    // Example: with oldTop 2, a function returning three values leaves the top at
                    // 5, and slots 3, 4 and 5 go to o[0], o[1] and o[2]. Tables and functions
                    // among the results become new wrappers with their own registry references, so
                    // they survive the settop below.
                    for (int i = oldTop + 1; i <= lua_gettop(L); ++i)
                        o [i - oldTop - 1] = lua_tocsobject (L, i);

                    lua_settop(L, oldTop);
                    return o;
                }
            }

            /// <summary>
            /// Single-result variant used from delegate callbacks. Like Invoke it holds the lock
            /// and restores the stack, after its result or error message is read.
            /// </summary>
            public object DelegateMethod(object[] args)
            {
                lock (lua_outer_lock) {
                    int oldTop = lua_gettop(L);
                    lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                    for (int i = 0; i < args.Length; ++i) {
                        lua_pushcsobject(L, args[i]);
                    }
                    // Asking for exactly one result makes Lua pad with nil when the function
                    // returns nothing. Index -1 is therefore always that result, and a missing
                    // value comes back as null.
                    int res = lua_pcall(L, args.Length, 1, 0);
                    if (res != 0) {
                        string err = lua_tostring(L, -1);
                        lua_settop(L, oldTop);
                        throw new Exception(err);
                    }
                    object o = lua_tocsobject(L, -1);
                    lua_settop(L, oldTop);
                    return o;
                }
            }

            /// <summary>
            /// Runs on the finalizer thread, hence the lock. If the state has been cleared since
            /// the reference was taken, the generations differ and nothing is released.
            /// </summary>
            ~LuaFunction()
            {
                lock (lua_outer_lock) {
                    if (generation == lua_generation)
                        luaL_unref(L, LUA_REGISTRYINDEX, Ref);
                }
            }
        }
        /// <summary>
        /// Wraps a Lua table held in the registry. Every accessor fetches the table again by Ref
        /// and restores the stack top before returning. As with LuaFunction, the reference is used
        /// on the main thread of L, which outlives the coroutine that created it.
        /// </summary>
        public class LuaTable:LuaObject {
            /// <summary>
            /// Main thread of the owning state, as in LuaFunction.
            /// </summary>
            IntPtr L;
            public LuaTable(IntPtr L, int idx)
            {
                lock (lua_outer_lock) {
                    // luaL_ref pops the value it stores, so the table is copied to the top
                    // first and the caller's stack is left as it was.
                    lua_pushvalue(L, idx);
                    Ref = luaL_ref(L, LUA_REGISTRYINDEX);
                    this.L = lua_mainthread(L);
                }
            }
            /// <summary>
            /// Reads and writes go through lua_gettable and lua_settable, so __index and __newindex
            /// metamethods apply. A key that is itself a LuaTable or LuaFunction is pushed from its
            /// registry reference, which makes the real Lua value the key rather than a new
            /// light-userdata handle.
            /// </summary>
            public object this[object index]
            {
                get
                {
                    lock (lua_outer_lock) {
                        int oldTop = lua_gettop(L);
                        lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                        if (index is LuaObject)
                            lua_rawgeti(L, LUA_REGISTRYINDEX, (index as LuaObject).Ref);
                        else
                            lua_pushcsobject(L, index);
                        // oldTop + 1 is the absolute slot of the table fetched above; the key on
                        // top is replaced by the value.
                        lua_gettable(L, oldTop + 1);
                        // A table or function value becomes a new wrapper holding its own
                        // reference, so it stays valid after the stack is reset.
                        object o = lua_tocsobject(L, -1);
                        lua_settop(L, oldTop);
                        return o;
                    }
                }
                set
                {
                    lock (lua_outer_lock) {
                        int oldTop = lua_gettop(L);
                        lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                        if (index is LuaObject)
                            lua_rawgeti(L, LUA_REGISTRYINDEX, (index as LuaObject).Ref);
                        else
                            lua_pushcsobject(L, index);
                        if (value is LuaObject)
                            lua_rawgeti(L, LUA_REGISTRYINDEX, (value as LuaObject).Ref);
                        else
                            lua_pushcsobject(L, value);
                        // Pops the key and the value; the table stays at oldTop + 1 until settop
                        // removes it.
                        lua_settable(L, oldTop + 1);
                        lua_settop(L, oldTop);
                    }
                }
            }
            /// <summary>
            /// Same rule as the LuaFunction finalizer: the reference is released only while the
            /// state's generation is unchanged.
            /// </summary>
            ~LuaTable() {
                lock (lua_outer_lock) {
                    if (generation == lua_generation)
                        luaL_unref(L, LUA_REGISTRYINDEX, Ref);
                }
            }
            /// <summary>
            /// A missing key gives 0. Lua numbers arrive as double and Convert.ToSingle narrows
            /// them; a string value is parsed, and a string that is not a number throws
            /// FormatException.
            /// </summary>
            public float GetFloat(string key)
            {
                object v = this[key];
                if (v == null)
                    return 0;
                return Convert.ToSingle (v);
            }
            /// <summary>
            /// Convert.ToInt32 rounds a double to the nearest integer with ties to even, so 2.5
            /// gives 2 and 3.5 gives 4.
            /// </summary>
            public int GetInt(string key)
            {
                object v = this[key];
                if (v == null)
                    return 0;
                return Convert.ToInt32(v);
            }

            /// <summary>
            /// Only a Lua string comes back. A number arrives as a double, so the as string cast
            /// yields null for it.
            /// </summary>
            public string GetString(string key)
            {
                object v = this[key];
                if (v == null)
                    return null;
                return v as string;
            }

            /// <summary>
            /// Each channel is tried by position first, then by name, so {1, 0.5} and {r = 1, g =
            /// 0.5} both give red 1, green 0.5 and blue 0. Missing colour channels are 0 and a
            /// missing alpha is 1. Every lookup is a separate locked round trip through the
            /// indexer.
            /// </summary>
            public Color ToColor()
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["r"];
                float r = v != null ? Convert.ToSingle(v) : 0f;
                v = this[2];
                if ((v) == null)
                    v = this["g"];
                float g = v != null ? Convert.ToSingle(v) : 0f;
                v = this[3];
                if ((v) == null)
                    v = this["b"];
                float b = v != null ? Convert.ToSingle(v) : 0f;
                v = this[4];
                if ((v) == null)
                    v = this["a"];
                float a = v != null ? Convert.ToSingle(v) : 1f;
                return new Color(r, g, b, a);
            }

            /// <summary>
            /// Same lookup order as ToColor(), but a channel missing in both forms keeps its value
            /// from c, so {a = 0.5} changes only the alpha.
            /// </summary>
            public Color ToColor(Color c)
            {
                object o;
                o = this[1];
                if ((o) == null)
                    o = this["r"];
                float r = o != null ? Convert.ToSingle(o) : c.r;
                o = this[2];
                if ((o) == null)
                    o = this["g"];
                float g = o != null ? Convert.ToSingle(o) : c.g;
                o = this[3];
                if ((o) == null)
                    o = this["b"];
                float b = o != null ? Convert.ToSingle(o) : c.b;
                o = this[4];
                if ((o) == null)
                    o = this["a"];
                float a = o != null ? Convert.ToSingle(o) : c.a;
                return new Color(r, g, b, a);
            }

            /// <summary>
            /// Components are read by positions 1 to 3, falling back to x, y and z; a component
            /// missing in both forms is 0.
            /// </summary>
            public Vector3 ToVector3()
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : 0f;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : 0f;
                v = this[3];
                if ((v) == null)
                    v = this["z"];
                float z = v != null ? Convert.ToSingle(v) : 0f;
                return new Vector3(x, y, z);
            }

            /// <summary>
            /// Like ToVector3(), but missing components keep the values of v, so {y = 5} applied to
            /// (1, 2, 3) yields (1, 5, 3).
            /// </summary>
            public Vector3 ToVector3(Vector3 v)
            {
                object o;
                o = this[1];
                if ((o) == null)
                    o = this["x"];
                float x = o != null ? Convert.ToSingle(o) : v.x;
                o = this[2];
                if ((o) == null)
                    o = this["y"];
                float y = o != null ? Convert.ToSingle(o) : v.y;
                o = this[3];
                if ((o) == null)
                    o = this["z"];
                float z = o != null ? Convert.ToSingle(o) : v.z;
                return new Vector3(x, y, z);
            }

            /// <summary>
            /// Positions 1 to 4 fall back to x, y, z and w. All four default to 0, so an empty
            /// table yields (0, 0, 0, 0).
            /// </summary>
            public Quaternion ToQuaternion()
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : 0f;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : 0f;
                v = this[3];
                if ((v) == null)
                    v = this["z"];
                float z = v != null ? Convert.ToSingle(v) : 0f;
                v = this[4];
                if ((v) == null)
                    v = this["w"];
                float w = v != null ? Convert.ToSingle(v) : 0f;
                return new Quaternion(x, y, z, w);
            }

            /// <summary>
            /// Missing components keep the values of q.
            /// </summary>
            public Quaternion ToQuaternion(Quaternion q)
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : q.x;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : q.y;
                v = this[3];
                if ((v) == null)
                    v = this["z"];
                float z = v != null ? Convert.ToSingle(v) : q.z;
                v = this[4];
                if ((v) == null)
                    v = this["w"];
                float w = v != null ? Convert.ToSingle(v) : q.w;
                return new Quaternion(x, y, z, w);
            }

            /// <summary>
            /// Same lookups as ToQuaternion(), but the result is a Vector4.
            /// </summary>
            public Vector4 ToVector4()
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : 0f;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : 0f;
                v = this[3];
                if ((v) == null)
                    v = this["z"];
                float z = v != null ? Convert.ToSingle(v) : 0f;
                v = this[4];
                if ((v) == null)
                    v = this["w"];
                float w = v != null ? Convert.ToSingle(v) : 0f;
                return new Vector4(x, y, z, w);
            }

            public Vector4 ToVector4(Vector4 q)
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : q.x;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : q.y;
                v = this[3];
                if ((v) == null)
                    v = this["z"];
                float z = v != null ? Convert.ToSingle(v) : q.z;
                v = this[4];
                if ((v) == null)
                    v = this["w"];
                float w = v != null ? Convert.ToSingle(v) : q.w;
                return new Vector4(x, y, z, w);
            }

            /// <summary>
            /// Positions 3 and 4 map to width and height; missing values are 0.
            /// </summary>
            public Rect ToRect()
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : 0f;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : 0f;
                v = this[3];
                if ((v) == null)
                    v = this["width"];
                float w = v != null ? Convert.ToSingle(v) : 0f;
                v = this[4];
                if ((v) == null)
                    v = this["height"];
                float h = v != null ? Convert.ToSingle(v) : 0f;
                return new Rect(x, y, w, h);
            }

            /// <summary>
            /// Missing values keep those of q.
            /// </summary>
            public Rect ToRect(Rect q)
            {
                object v;
                v = this[1];
                if ((v) == null)
                    v = this["x"];
                float x = v != null ? Convert.ToSingle(v) : q.x;
                v = this[2];
                if ((v) == null)
                    v = this["y"];
                float y = v != null ? Convert.ToSingle(v) : q.y;
                v = this[3];
                if ((v) == null)
                    v = this["width"];
                float w = v != null ? Convert.ToSingle(v) : q.width;
                v = this[4];
                if ((v) == null)
                    v = this["height"];
                float h = v != null ? Convert.ToSingle(v) : q.height;
                return new Rect(x, y, w, h);
            }
            /// <summary>
            /// Builds an argument hashtable from a Lua table. position and scale are kept only when
            /// they are tables, converted to Vector3. to and from are converted when they are
            /// tables and copied unchanged otherwise. oncomplete, onupdate and onstart are kept
            /// only when they are Lua functions. Any other key is copied unchanged. Foreach
            /// supplies only string keys, so numeric keys never reach the hashtable.
            /// </summary>
            public Hashtable ToHashTable()
            {
                Hashtable hash = new Hashtable();
                Foreach((k, obj) => {
                    switch (k) {
                    case "position":
                        if (obj is LuaTable)
                            hash[k] = (obj as LuaTable).ToVector3();
                        break;
                    case "to":
                        if (obj is LuaTable)
                            hash["to"] = (obj as LuaTable).ToVector3();
                        else
                            hash["to"] = obj;
                        break;
                    case "from":
                        if (obj is LuaTable)
                            hash["from"] = (obj as LuaTable).ToVector3();
                        else
                            hash["from"] = obj;
                        break;
                    case "scale":
                        if (obj is LuaTable)
                            hash[k] = (obj as LuaTable).ToVector3();
                        break;
                    case "oncomplete":
                        if (obj is LuaFunction)
                            hash[k] = (obj as LuaFunction);
                        break;
                    case "onupdate":
                        if (obj is LuaFunction)
                            hash[k] = (obj as LuaFunction);
                        break;
                    case "onstart":
                        if (obj is LuaFunction)
                            hash[k] = (obj as LuaFunction);
                        break;
                    default:
                        hash[k] = obj;
                        break;
                    }
                });
                return hash;
            }
            /// <summary>
            /// Walks the table and recurses into each value that is a table. The recursion runs
            /// after the walk has finished and the stack is restored, so nested lookups never
            /// happen in the middle of a lua_next traversal.
            /// </summary>
            public void Print()
            {
                List<object> keys = null;
                lock (lua_outer_lock) {
                    int oldTop = lua_gettop(L);
                    lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                    // lua_next starts from a nil key. Each round leaves the key at -2 and the
                    // value at -1; the value is popped so the key stays for the next call.
                    lua_pushnil(L);
                    while (lua_next(L, oldTop + 1) != 0)
                    {
                        int keytype = lua_type(L, -2);
                        int valuetype = lua_type(L, -1);
                        if (valuetype == LUA_TTABLE)
                        {
                            if (keys == null)
                                keys = new List<object>();
                            // The key is read as it is: lua_tostring would turn a numeric key
                            // into a string in place and break lua_next.
                            keys.Add(lua_tocsobject(L, -2));
                        }
                        lua_pop(L, 1);
                    }
                    lua_settop(L, oldTop);
                }
                if (keys != null)
                    for (int i = 0; i < keys.Count; ++i) {
                        LuaTable s = this[keys[i]] as LuaTable;
                        s.Print();
                    }
            }
            /// <summary>
            /// Visits string-keyed entries only, and a __raw_ field redirects the walk to the table
            /// it holds. Non-table values go to the callback during the traversal, with the lock
            /// held. Table values go to it afterwards, fetched again by key, so the callback may
            /// walk them in turn. A callback that adds keys to this table during the walk breaks
            /// the lua_next traversal.
            /// </summary>
            public void Foreach(Action<string, object> a)
            {
                object o = this["__raw_"];
                if (o != null) {
                    (o as LuaTable).Foreach(a);
                    return;
                }
                List<string> keys = null;
                lock (lua_outer_lock) {
                    int oldTop = lua_gettop(L);
                    lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                    lua_pushnil(L);
                    while (lua_next(L, oldTop + 1) != 0)
                    {
                        if (lua_type(L, -2) == LUA_TSTRING)
                        {
                            if (lua_type(L, -1) == LUA_TTABLE)
                            {
                                if (keys == null)
                                    keys = new List<string>();
                                // lua_tostring is called here only on keys already known to be
                                // strings, so no in-place conversion happens.
                                keys.Add(lua_tostring(L, -2));
                            }
                            else
                                a(lua_tostring(L,-2),lua_tocsobject(L,-1));
                        }
                        lua_pop(L, 1);
                    }
                    lua_settop(L, oldTop);
                }
                if (keys != null)
                    for (int i = 0; i < keys.Count; ++i) {
                        LuaTable s = this[keys[i]] as LuaTable;
                        a(keys[i],s);
                    }
            }
            /// <summary>
            /// Visits indices 1 to Length in order. Each value is read through the indexer with a
            /// uint key, which lua_pushcsobject turns into a number, and nil entries are passed as
            /// null. A __raw_ field redirects to the held table, as in Foreach.
            /// </summary>
            public void ForeachI(Action<uint, object> a) {
                object o = this["__raw_"];
                if (o != null) {
                    (o as LuaTable).ForeachI(a);
                    return;
                }
                uint length = Length;
                for (uint i=1; i<=length; ++i)
                    a(i, this[i]);
            }
            /// <summary>
            /// lua_objlen gives a border of the array part: 3 for {10, 20, 30} and 0 for an empty
            /// table. For a table with holes any border may come back, so ForeachI can stop before
            /// the last entry.
            /// </summary>
            public uint Length {
                get {
                    lock (lua_outer_lock) {
                        int oldTop = lua_gettop(L);
                        lua_rawgeti(L, LUA_REGISTRYINDEX, Ref);
                        uint l = lua_objlen(L, oldTop + 1);
                        lua_settop(L, oldTop);
                        return l;
                    }
                }
            }
        }

		/// <summary>
		/// Holds a UnityEngine.Plane built from a normal and a point: the second Vector3 goes to
		/// the constructor that takes a point, whatever the parameter is called. GetDistanceToPoint
		/// is signed and positive on the side the normal points to.
		/// </summary>
		public class Plane {
			UnityEngine.Plane plane;
			public Plane(Vector3 normal, Vector3 distance) {
				plane = new UnityEngine.Plane(normal, distance);
			}
			public float GetDistanceToPoint(Vector3 v) {
				return plane.GetDistanceToPoint(v);
			}
		}

		/// <summary>
		/// lua_UnityInit pushes these to Lua as light-userdata handles; t records which static API
		/// a global such as GameObject or Physics stands for.
		/// </summary>
		public class StaticWraper {
			public StaticType t;
			public StaticWraper(StaticType t) {
				this.t = t;
			}
		}
        public enum StaticType {
            GAMEOBJECT = 1,
            ACTIVATOR = 2,
            PHYSICS = 3,
            APPLICATION = 4,
            GC = 5,
            RESOURCES = 6,
            SYSTEM = 7,
            WWW = 8,
            QUATERNION = 9,
            VECTOR3 = 10,
            ASSETDATABASE = 11,
            SELECTION = 12,
            DIRECTORY = 13,
            GUI = 14,
            EVENT = 15,
            PREFABUTILITY = 16,
            QUALITYSETTINGS = 17,
            RAY = 18,
            GCHANDLE = 19,
            GPS = 20,
            LAYERMASK = 21,
            FFI = 22,
            BUILDPIPELINE = 23,
            THREAD = 24,
            ANYSDK = 25,
            TEXTURE = 26,
            SPRITE = 27,
            NETWORK = 28,
            CLIENT = 29,
            PLANE = 30,
            SCREEN = 31,
            ASSETBUNDLE = 32,
            EDITORUTILITY = 33,
            FONT = 34,
            REFLECTION = 35,
            TEXTUREIMPORTER = 36,
            MATERIAL = 37,
            SHADER = 38,
        };

        /// <summary>
        /// Numeric property keys used in tables passed from Lua. The values must stay equal to
        /// those lua_UnityInit publishes in Global.keyword, since lua_GameObject_FromLua_KV casts
        /// the number straight to this enum. Members with no case in the switches, such as password
        /// and batch, fall to the default branches.
        /// </summary>
        public enum Keyword {
            sprite = 1,
            depth = 2,
            name = 3,
            layer = 4,
            active = 5,
            tag = 6,
            time = 7,
            rect = 8,
            orthographicSize = 9,
            position = 10,
            localPosition = 11,
            localScale = 12,
            localEulerAngles = 13,
            eulerAngles = 14,
            rotation = 15,
            localRotation = 16,
            text = 17,
            font = 18,
            color = 19,
            width = 20,
            height = 21,
            alpha = 22,
            password = 23,
            value = 24,
            submit = 25,
            selected = 26,
            batch = 27,
            clip = 28,
            pivot = 29,
            MakePixelPerfect = 30,
        }

		/// <summary>
		/// Sequential layout of 20 bytes: a 4-byte phase and two pairs of floats. Three of them fit
		/// exactly into the 60-byte touches buffer of StructInput.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public unsafe struct StructTouch {
            public int phase;
			public fixed float position[2];
			public fixed float delta[2];
		}

        /// <summary>
        /// Fields are laid out in declaration order with 4-byte alignment: 12 bytes of
        /// acceleration, the count, 60 bytes of touches, then wheel and distance, 84 bytes in all.
        /// The order must not change while data of this layout is read through ptr_frame.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct StructInput {
			public fixed float acceleration[3];
            public int count;
			public fixed byte touches[60];
            public float wheel;
            public float distance;
        };
        [StructLayout(LayoutKind.Sequential)]
        public struct StructTime {
            public int msec;
            public int delta_msec;
        };
        [StructLayout(LayoutKind.Sequential)]
        public struct StructFrame
        {
            public StructTime time;
            public StructInput input;
        }
        /// <summary>
        /// The size works out to 4 + 92 + 92 + 1024 = 1212 bytes, each StructFrame being 8 bytes of
        /// time plus 84 bytes of input.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct StructFrames
        {
            public int flag;
            public StructFrame current;
            public StructFrame previous;
			public fixed byte other[1024];
        }
        public unsafe static StructFrames* ptr_frame;

		/// <summary>
		/// Resolves the type named at idx through AssemblyCache and passes every stack value above
		/// idx to the constructor. Numbers arrive as double, and Activator.CreateInstance binds by
		/// those runtime types, so a constructor taking int does not match them. An unknown type
		/// name logs an error and returns no values.
		/// </summary>
		static int lua_Activator_CreateInstance (IntPtr L, int idx) {
			Type type = null;

			type = AssemblyCache.FindType(lua_tostring(L, idx).ToString());
			if (type == null) {
				Debug.LogError ("Cannot find type '" + lua_tostring (L, idx).ToString () + "' in loaded assemblies!");
				return 0;
			}

			List<object> param = new List<object> ();
			int top = lua_gettop (L);
			for (int i = idx + 1; i <= top; i++) {
				param.Add (lua_tocsobject (L, i));
			}

			lua_pushcsobject(L, Activator.CreateInstance (type, param.ToArray ()));

			return 1;
		}
        
		/// <summary>
		/// The order of the tests matters. IntPtr goes out as a raw light userdata with no handle;
		/// numbers go out as Lua numbers (double); strings and enum names go out as strings;
		/// Vector2, Vector3 and Vector4 become positional tables; the two dictionary types become
		/// new tables; anything else becomes a handle from the map. Null becomes nil.
		/// </summary>
		public static void lua_pushcsobject (IntPtr L, object obj) {
			if (obj == null) {
				lua_pushnil (L);
				return;
			}
			if (obj is IntPtr){
				lua_pushlightuserdata (L, (IntPtr)obj);
			} else if (obj is double) {
				lua_pushnumber (L, (double)obj);
			} else if (obj is float) {
				lua_pushnumber (L, (float)obj);
			} else if (obj is int) {
				lua_pushnumber (L, (int)obj);
			} else if (obj is long) {
				lua_pushnumber (L, (long)obj);
			} else if (obj is ulong) {
				lua_pushnumber (L, (ulong)obj);
			} else if (obj is uint) {
				lua_pushnumber (L, (uint)obj);
			} else if (obj == null) {
				lua_pushnil (L);
			} else if (obj is string) {
				lua_pushstring (L, obj as string);
			} else if (obj is bool) {
				lua_pushboolean (L, (bool)obj ? 1 : 0);
			} else if (obj is Enum) {
				lua_pushstring (L, obj.ToString ());
			} else if (obj.GetType () == typeof(Vector2)) {
				lua_pushvector2 (L, (Vector2)obj);
			} else if (obj.GetType () == typeof(Vector3)) {
				lua_pushvector3 (L, (Vector3)obj);
            } else if (obj.GetType() == typeof(Vector4)) {
                lua_pushvector4(L, (Vector4)obj);
            } else if (obj is Dictionary<object, object>) {
                lua_pushdict(L, obj as Dictionary<object, object>);
            } else if (obj is Dictionary<string, string>) {
                lua_pushdict(L, obj as Dictionary<string, string>);
			} else {
				// Every other object, including GameObjects and the StaticWraper globals, stays
				// referenced by map until FreeHandler or ReleaseHandler removes it.
				lua_pushlightuserdata (L, obj);
			}
		}

		/// <summary>
		/// Native code keeps only the function pointer, so the delegate is kept here for the life
		/// of the process. An exception must not unwind through native frames: it comes back as
		/// -1 with its text on top, and the native side raises that as a Lua error.
		/// </summary>
		static List<LuaCSFunction> cs_functions = new List<LuaCSFunction> ();
		public static void lua_pushstdcallcfunction (System.IntPtr L, LuaCSFunction function) {
			LuaCSFunction guarded = (IntPtr l) => {
				try {
					return function (l);
				} catch (Exception e) {
					lua_pushstring (l, e.ToString ());
					return -1;
				}
			};
			cs_functions.Add (guarded);
			IntPtr fn = Marshal.GetFunctionPointerForDelegate (guarded);
			// The pointer goes to the native function of the same name, which pushes it as a
			// callable value.
			lua_pushstdcallcfunction (L, fn);
		}
		/// <summary>
		/// Lua copies the string, so the ANSI copy from StringToHGlobalAnsi is freed after the
		/// push. Characters outside the system code page are replaced during conversion.
		/// </summary>
		public static void lua_pushstring (IntPtr L, string s) {
			IntPtr p = Marshal.StringToHGlobalAnsi (s);
			lua_pushstring (L, p);
			Marshal.FreeHGlobal (p);
		}
		
		/// <summary>
		/// Gives each distinct object one integer handle and pushes that handle, not an address.
		/// Example: the first new object gets 1, the next gets 2, and pushing the first again finds
		/// 1 in map. The entry stays in both maps, keeping the object alive, until FreeHandler or
		/// ReleaseHandler removes it.
		/// </summary>
		public static void lua_pushlightuserdata (IntPtr L, object obj) {
			if (map.ContainsKey (obj)) {
				lua_pushlightuserdata (L, (IntPtr)map [obj]);
			} else {
				ptr_seed++;
				map [obj] = ptr_seed;
				revers_map [ptr_seed] = obj;

				lua_pushlightuserdata (L, (IntPtr)ptr_seed);
			}
		}
				
		/// <summary>
		/// The key string is freed right after the call; Lua keeps its own copy of any string it
		/// stores.
		/// </summary>
		public static void lua_getfield (IntPtr L, int idx, string k) {
			IntPtr p = Marshal.StringToHGlobalAnsi (k);
			lua_getfield (L, idx, p);
			Marshal.FreeHGlobal (p);
		}
		
		/// <summary>
		/// lua_error here would unwind through C# frames and abort the process; the exception
		/// reaches Lua as an error through the callback guard in lua_pushstdcallcfunction.
		/// </summary>
		public static int luaL_error (IntPtr L, string fmt, params object[] values) {
			// The declared int is never produced, because the method always throws.
			throw new Exception (sprintf (fmt, values));
		}
		
		/// <summary>
		/// Returns 0 when the registry already holds a table of that name, and 1 when a new one was
		/// created.
		/// </summary>
		public static int luaL_newmetatable (IntPtr L, string tname) {
			IntPtr p = Marshal.StringToHGlobalAnsi (tname);
			int r = luaL_newmetatable (L, p);
			Marshal.FreeHGlobal (p);
			return r;
		}
		
		public static void lua_setfield (IntPtr L, int idx, string k) {
			IntPtr p = Marshal.StringToHGlobalAnsi (k);
			lua_setfield (L, idx, p);
			Marshal.FreeHGlobal (p);
		}
		
		/// <summary>
		/// The value at idx carries an integer handle, which is looked up in revers_map. Handle 0,
		/// and any handle already released or freed, give null after an error log; the log also
		/// prints the value at idx + 1 as text.
		/// </summary>
		public static object lua_touserdata (IntPtr L, int idx) {
			IntPtr ptr = lua_tocsharpdata (L, idx);
            int n = ptr.ToInt32();
            if (n == 0) {
                Debug.LogError("ptr is 0");
                return null;
            } else if (revers_map.ContainsKey(n)) {
                return revers_map[n];
            } else {
				Debug.LogError ("map.ContainsValue(ptr) is false, n = " + n + " method ?? " + lua_tostring (L, idx + 1));
				return null;
			}
		}
				
		/// <summary>
		/// Returns null when the whole path was found or created.
		/// </summary>
		public static string luaL_findtable (IntPtr L, int idx, string fname, int szhint) {
			IntPtr p = Marshal.StringToHGlobalAnsi (fname);
			string r = Marshal.PtrToStringAnsi (luaL_findtable (L, idx, p, szhint));
			Marshal.FreeHGlobal (p);
			return r;
		}

		/// <summary>
		/// With a libname, the module table is found in _LOADED, or else created as a global
		/// (dotted names create nested tables) and recorded in _LOADED. Without a libname, the
		/// functions go into whatever table is already on top. Each entry is stored as a C closure
		/// with no upvalues, up to the first entry with a null name.
		/// </summary>
		public static void luaL_register (IntPtr L, string libname, luaL_Reg[] ls) {
			if (libname != null) {
				int size = ls.Length;
				// Pushes the _LOADED registry table, creating it if absent.
				luaL_findtable (L, LUA_REGISTRYINDEX, "_LOADED", 1);
				lua_getfield (L, -1, libname);
				if (!lua_istable (L, -1)) {
					lua_pop (L, 1);
					// A non-null result names the part of libname that already holds something
					// other than a table; registration stops after the log.
					if (luaL_findtable (L, LUA_GLOBALSINDEX, libname, size) != null) {
						Debug.LogError ("name conflict for module  " + libname);
						return;
					}
					// A copy of the module table is stored as _LOADED[libname], leaving the module
					// table on top and _LOADED below it.
					lua_pushvalue (L, -1);
					lua_setfield (L, -3, libname);
				}
				// Removes _LOADED so that the module table is on top for the loop.
				lua_remove (L, -2);
			}
			for (int i = 0; i < ls.Length; ++i) {
				if (ls [i].name == null)
					break;
				// The delegate in ls[i].func is marshalled here, so the ls array must stay
				// referenced while Lua can call the function.
				lua_pushcclosure (L, ls [i].func, 0);
				lua_setfield (L, -2, ls[i].name);
			}
		}
		
		/// <summary>
		/// On success (return 0) the compiled chunk is left on top; otherwise an error message is.
		/// </summary>
		public static int luaL_loadstring (IntPtr L, string s) {
			return luaL_loadstring (L, Marshal.StringToHGlobalAnsi (s));
		}
		
		/// <summary>
		/// sz is not forwarded. The native call receives the ANSI text and the chunk name, and that
		/// name appears in error messages for the chunk.
		/// </summary>
		public static int luaL_loadbuffer (IntPtr L, string buff, uint sz, string name) {
			return _luaL_loadbuffer (L, Marshal.StringToHGlobalAnsi (buff), Marshal.StringToHGlobalAnsi (name));
		}

		/// <summary>
		/// Extension setter that lua_GameObject_FromLua_KV consults first; the value to apply is at
		/// stack slot v. It returns 0 when it handled the keyword, and -1 to let the built-in
		/// setter take over.
		/// </summary>
		static int EX_FromLua (IntPtr L, GameObject o, Keyword kw, int v) {
			switch (kw) {
			// A string names a sprite, and any path before the last slash is dropped, so
			// "ui/icons/star" becomes "star". "null" clears the texture of a UITexture. A name
			// found in sprite2atlas turns the object into a UISprite, copying size, depth and
			// colour from an existing UITexture and disabling that texture. A name that is not
			// cached changes nothing but still counts as handled.
			case Keyword.sprite:
				if (lua_type (L, v) == LUA_TSTRING) {
					string spriteName = lua_tocsobject (L, v).ToString ();
					if (spriteName.Contains ("/")) {
						int pos = spriteName.LastIndexOf ('/');
						spriteName = spriteName.Substring (pos + 1);
					}
					if (spriteName == "null") {
						UITexture t = o.GetComponent<UITexture> ();
						if (t != null) {
							t.mainTexture = null;
							return 0;
						}
					}
					if (sprite2atlas.ContainsKey (spriteName)) {
						UISprite s = o.GetComponent<UISprite> ();
						UITexture t = o.GetComponent<UITexture> ();
						if (s == null) {
							s = o.AddComponent<UISprite> ();
							if (t != null) {
								s.width = t.width;
								s.height = t.height;
								s.depth = t.depth;
								s.color = t.color;
								t.enabled = false;
							}
						} else if (t != null) {
							t.enabled = false;
						}
						UIAtlas a = sprite2atlas[spriteName];
						s.atlas = a;
						s.spriteName = spriteName;
						s.enabled = true;
					}
					return 0;
				} else if (lua_type (L, v) == LUA_TLIGHTUSERDATA) {
					UITexture t = o.GetComponent<UITexture> ();
					UISprite s = o.GetComponent<UISprite> ();
					if (t == null) {
						t = o.AddComponent<UITexture> ();
						if (s != null) {
							t.width = s.width;
							t.height = s.height;
							t.depth = s.depth;
							t.color = s.color;
							s.enabled = false;
						}
					} else if (s != null) {
						s.enabled = false;
					}
					t.enabled = true;
					object tmp = lua_tocsobject (L, v);
					if (tmp != null) {
						if (tmp is Texture2D) {
							t.mainTexture = tmp as Texture2D;
							t.material = null;
						} else if (tmp is Material) {
							t.mainTexture = null;
							t.material = tmp as Material;
						} else {
						}
					}
				} else {
					// Any other value type is left to the built-in sprite case.
					return -1;
				}
				return 0;
			// Convert.ToInt32 rounds the number to the nearest integer with ties to even, so 10.5
			// becomes 10.
			case Keyword.width:
				UIWidget uiw = o.GetComponent<UIWidget> ();
				if (uiw != null) {
					uiw.width = Convert.ToInt32 (lua_tonumber (L, v));
					return 0;
				} else {
					return -1;
				}
			case Keyword.height:
				UIWidget uih = o.GetComponent<UIWidget> ();
				if (uih != null) {
					uih.height = Convert.ToInt32 (lua_tonumber (L, v));
					return 0;
				} else {
					return -1;
				}
			// Alpha applies only to a UIPanel.
			case Keyword.alpha:
				UIPanel uip = o.GetComponent<UIPanel> ();
				if (uip != null) {
					uip.alpha = Convert.ToSingle (lua_tonumber (L, v));
					return 0;
				} else {
					return -1;
				}
			// A UILabel is added when the object has none. Convert.ToString turns nil into an
			// empty string and a number into its text, such as "3" for 3.
			case Keyword.text:
				UILabel uilt = o.GetComponent<UILabel> ();
				if (uilt != null) {
					uilt.text = Convert.ToString (lua_tocsobject (L, v));
					return 0;
				} else {
					UILabel ll = o.AddComponent<UILabel> ();
					if (ll != null) {
						ll.text = Convert.ToString (lua_tocsobject (L, v));
						return 0;
					}
				}
				return -1;
			// An input field takes the value as text; a slider takes it as a number.
			case Keyword.value:
				UIInput uii = o.GetComponent<UIInput> ();
				if (uii != null) {
					uii.value = Convert.ToString (lua_tocsobject (L, v));
					return 0;
				}

				UISlider uis = o.GetComponent<UISlider> ();
				if (uis != null) {
					uis.value = Convert.ToSingle (lua_tonumber (L, v));
					return 0;
				}
				return -1;
			// The submit callback is attached only once. When an SDKEventDelegate is already on
			// the object, a later function is ignored, but the call still counts as handled.
			case Keyword.submit:
				UIInput ui = o.GetComponent<UIInput> ();
				if (ui != null) {
					if (ui.GetComponent<SDKEventDelegate> () == null) {
						SDKEventDelegate d = ui.gameObject.AddComponent<SDKEventDelegate> ();
						LuaFunction luaF = lua_tocsobject (L, v) as LuaFunction;
						d.Set (luaF);
						ui.onSubmit.Add (new EventDelegate (d.CallBack));
					}
					return 0;
				}
				return -1;
			case Keyword.selected:
				UIInput uis1 = o.GetComponent<UIInput> ();
				if (uis1 != null) {
					uis1.selected = (lua_toboolean (L, v) == 0 ? false : true);
					return 0;
				}
				return -1;
			// Only a table is accepted. Components are tried in a fixed order (tk2dBaseSprite,
			// UILabel, UISprite, UITexture, then a MeshRenderer's material), and the first one
			// present takes the colour. UI widgets are assigned only when a channel differs from
			// their current colour.
			case Keyword.color:
				if (lua_type (L, v) == LUA_TTABLE) {
					Color c = lua_tocolor (L, v);
					tk2dBaseSprite ts = o.GetComponent<tk2dBaseSprite> ();
					if (ts != null) {
						ts.color = c;
						return 0;
					}
					UILabel lb = o.GetComponent<UILabel> ();
					if (lb != null) {
						if (c.r != lb.color.r || c.g != lb.color.g || c.b != lb.color.b || c.a != lb.color.a)
							lb.color = c;
						return 0;
					}
					UISprite s = o.GetComponent<UISprite> ();
					if (s != null) {
						if (c.r != s.color.r || c.g != s.color.g || c.b != s.color.b || c.a != s.color.a)
							s.color = c;
						return 0;
					}
					UITexture t = o.GetComponent<UITexture> ();
					if (t != null) {
						if (c.r != t.color.r || c.g != t.color.g || c.b != t.color.b || c.a != t.color.a)
							t.color = c;
						return 0;
					}
					if (lb == null && s == null && t == null) {
						MeshRenderer m = o.GetComponent<MeshRenderer> ();
						if (m != null && m.material != null)
							m.material.color = c;
						return 0;
					}
				}	
				return -1;
			// A known clip name stops automatic play and starts that clip. An unknown name leaves
			// the animator as it is but still returns 0.
			case Keyword.clip:
				tk2dSpriteAnimator ani = o.GetComponent<tk2dSpriteAnimator> ();
				if (ani != null) {
					tk2dSpriteAnimationClip clip = ani.GetClipByNameVerbose (lua_tostring (L, v).ToString ());
					if (clip != null) {
						ani.playAutomatically = false;
						ani.Play (clip);
					}
					return 0;
				}
				return -1;
			// Enum.Parse reads the name case-sensitively and throws ArgumentException for a name
			// that is not a UIWidget.Pivot member; non-string values are ignored.
			case Keyword.pivot:
				UILabel lbl = o.GetComponent<UILabel> ();
				if (lbl != null) {
					if (lua_type (L, v) == LUA_TSTRING) {
						lbl.pivot = (UIWidget.Pivot)Enum.Parse (typeof(UIWidget.Pivot), lua_tostring (L, v));
					}
					return 0;
				} else {
					return -1;
				}
			// A widget takes the depth and returns 0. A panel also takes it, but -1 is returned,
			// so the built-in depth case runs as well and sets a Camera's depth if the object has
			// one.
			case Keyword.depth:
				UIWidget winn = o.GetComponent<UIWidget> ();
				if (winn != null) {
					winn.depth = Convert.ToInt32 (lua_tonumber (L, v));
					return 0;
				}
				UIPanel uipp = o.GetComponent<UIPanel> ();
				if (uipp != null) {
					uipp.depth = Convert.ToInt32 (lua_tonumber (L, v));
				}
				return -1;
			// true, or any other non-nil non-boolean value, calls MakePixelPerfect; false and nil
			// do nothing. A UITexture is chosen before a UISprite.
			case Keyword.MakePixelPerfect:
				UITexture texture = o.GetComponent<UITexture>();
				if (texture != null) {
					if (lua_type(L, v) == LUA_TBOOLEAN) {
						bool flag = (lua_toboolean (L, v) == 0 ? false : true);
						if (flag) {
							texture.MakePixelPerfect ();
						}
					} else if (lua_type(L, v) != LUA_TNIL) {
						texture.MakePixelPerfect ();
					} else {
					}
					return 0;
				}
				UISprite sprite = o.GetComponent<UISprite>();
				if (sprite != null) {
					if (lua_type(L, v) == LUA_TBOOLEAN) {
						bool flag = (lua_toboolean (L, v) == 0 ? false : true);
						if (flag) {
							sprite.MakePixelPerfect ();
						}
					} else if (lua_type(L, v) != LUA_TNIL) {
						sprite.MakePixelPerfect ();
					} else {
					}
					return 0;
				}
				return -1;
			default:
				return -1;
			}
		}

		/// <summary>
		/// Extension getter that lua_GameObject_ToLua consults first. It pushes one value and
		/// returns 1 when it knows the key, and returns -1 without pushing anything otherwise.
		/// </summary>
		static int EX_ToLua (IntPtr L, GameObject o, string key) {
			switch (key) {
			case "width":
				UIWidget uiw = o.GetComponent<UIWidget> ();
				if (uiw != null) {
					lua_pushnumber (L, uiw.width);
					return 1;
				} else {
					return -1;
				}
			case "height":
				UIWidget uih = o.GetComponent<UIWidget> ();
				if (uih != null) {
					lua_pushnumber (L, uih.height);
					return 1;
				} else {
					return -1;
				}
			case "alpha":
				UIPanel uip = o.GetComponent<UIPanel> ();
				if (uip != null) {
					lua_pushnumber (L, uip.alpha);
					return 1;
				} else {
					return -1;
				}
			case "text":
				UILabel uilt = o.GetComponent<UILabel> ();
				if (uilt != null) {
					lua_pushstring (L, uilt.text);
					return 1;
				} else {
					return -1;
				}
			case "value":
				UIInput uii = o.GetComponent<UIInput> ();
				if (uii != null) {
					lua_pushstring (L, uii.value);
					return 1;
				}
				UISlider uis = o.GetComponent<UISlider> ();
				if (uis != null) {
					lua_pushnumber (L, uis.value);
					return 1;
				}
				return -1;
			case "selected":
				UIInput uis1 = o.GetComponent<UIInput> ();
				if (uis1 != null) {
					lua_pushboolean (L, (uis1.selected ? 1 : 0));
					return 1;
				} else {
					return -1;
				}
			// Pushes {width, height, max, arrangement}, with the arrangement given as its enum
			// name.
			case "cell":
				UIGrid g = o.GetComponent <UIGrid> ();
				if (g != null) {
					lua_newtable (L);
					lua_pushstring (L, "width");
					lua_pushnumber (L, g.cellWidth);
					lua_settable (L, -3);
					lua_pushstring (L, "height");
					lua_pushnumber (L, g.cellHeight);
					lua_settable (L, -3);
					lua_pushstring (L, "max");
					lua_pushnumber (L, g.maxPerLine);
					lua_settable (L, -3);
					lua_pushstring (L, "arrangement");
					lua_pushstring (L, g.arrangement.ToString ());
					lua_settable (L, -3);
					return 1;
				}
				return -1;
			case "range":
				UIPanel p = o.GetComponent<UIPanel> ();
				if (p != null) {
					lua_pushvector4 (L, p.clipRange);
					return 1;
				}
				return -1;
			// Same component order as the color setter in EX_FromLua, so the value read back comes
			// from the component that a write would change.
			case "color":
				tk2dBaseSprite ts = o.GetComponent<tk2dBaseSprite> ();
				if (ts != null) {
					lua_pushcolor (L, ts.color);
					return 1;
				}

				UILabel lb = o.GetComponent<UILabel> ();
				if (lb != null) {
					lua_pushcolor (L, lb.color);
					return 1;
				}
				UISprite s = o.GetComponent<UISprite> ();
				if (s != null) {
					lua_pushcolor (L, s.color);
					return 1;
				}
				UITexture t = o.GetComponent<UITexture> ();
				if (t != null) {
					lua_pushcolor (L, t.color);
					return 1;
				}

				MeshRenderer m = o.GetComponent<MeshRenderer> ();
				if (m != null && m.material != null) {
					lua_pushcolor (L, m.material.color);
					return 1;
				}
				return -1;
			case "pivot":
				UIWidget widget = o.GetComponent<UIWidget> ();
				if (widget != null) {
					lua_pushstring (L, widget.pivot.ToString ());
					return 1;
				} else {
					return -1;
				}
			default:
				return -1;
			}
		}

		/// <summary>
		/// Handles CacheAtlas on a GameObject: it returns an array of the atlas's sprite names and
		/// records each one in sprite2atlas, so later sprite assignments can find the atlas. The
		/// condition uses Unity's object truth test, so a destroyed GameObject fails it too. Every
		/// other call returns -1.
		/// </summary>
		static int EX_Method (IntPtr L, object obj, string method, int idx) {
			if (obj as GameObject) {
				if (method == "CacheAtlas") {
					UIAtlas atlas = (obj as GameObject).GetComponent<UIAtlas>();
					if (atlas != null) {
                        lua_newtable(L);
						for (int i=0; i<atlas.spriteList.Count; ++i) {
                            lua_pushnumber(L, i+1);
                            lua_pushstring(L, atlas.spriteList[i].name);
                            lua_settable(L, -3);
							sprite2atlas[atlas.spriteList[i].name] = atlas;
						}
						return 1;
					} else {
						Debug.LogError("Can Not Get UIAtlas in " + obj);
					}
				}
				return -1;
			}
			return -1;
		}

		/// <summary>
		/// Destroy hook installed by EX_Init; it does nothing and reports 0.
		/// </summary>
		static int EX_Destroy (object obj) {
			return 0;
		}

		static int EX_Clear () {
			sprite2atlas.Clear ();
			return 0;
		}

		public delegate int DelegateFromLua (IntPtr L, GameObject o, Keyword kw, int v);
		public delegate int DelegateToLua (IntPtr L, GameObject o, string key);
		public delegate int DelegateMethodWrapper (IntPtr L, object obj, string method, int idx);
		public delegate int DelegateDestroy (object o);
		public delegate int DelegateClear ();
		
		/// <summary>
		/// Extension hooks, null until EX_Init installs them. FreeHandler and the GameObject
		/// property functions check for null before calling them.
		/// </summary>
		public static DelegateDestroy	   delegate_destroy  	= null;
		public static DelegateToLua  	   delegate_tolua  	    = null;
		public static DelegateFromLua	   delegate_fromlua 	= null;
		public static DelegateMethodWrapper delegate_method_wrapper = null;

		public static List<DelegateClear> delegate_clear_list = new List<DelegateClear>();

		/// <summary>
		/// Installs the extension hooks and the depth comparer. Each call appends EX_Clear to
		/// delegate_clear_list once more.
		/// </summary>
		public static int EX_Init () {
			sprite2atlas.Clear ();
			delegate_fromlua = EX_FromLua;
			delegate_tolua = EX_ToLua;
			delegate_method_wrapper = EX_Method;
			delegate_clear_list.Add (EX_Clear);
			delegate_destroy = EX_Destroy;
			compare = new GameObjectDepthComparer();
			return 0;
		}
		
		/// <summary>
		/// char and bool are not counted as numeric; sprintf's %c handles char separately.
		/// </summary>
		public static bool IsNumericType(object o) {   
			return o is byte ||
				o is sbyte ||
					o is short ||
					o is ushort ||
					o is int ||
					o is uint ||
					o is long ||
					o is ulong ||
					o is float ||
					o is double ||
					o is decimal;
		}

		/// <summary>
		/// When zero counts as positive, unsigned types and char are positive for every value.
		/// Types not listed, such as string, return false.
		/// </summary>
		public static bool IsPositive (object Value, bool ZeroIsPositive) {
			switch (Type.GetTypeCode(Value.GetType())) {
			case TypeCode.SByte:
				return ZeroIsPositive? ((sbyte)Value) >= 0 : ((sbyte)Value) > 0;
			case TypeCode.Int16:
				return ZeroIsPositive? ((short)Value) >= 0 : ((short)Value) > 0;
			case TypeCode.Int32:
				return ZeroIsPositive? ((int)Value) >= 0 : ((int)Value) > 0;
			case TypeCode.Int64:
				return ZeroIsPositive? ((long)Value) >= 0 : ((long)Value) > 0;
			case TypeCode.Single:
				return ZeroIsPositive? ((float)Value) >= 0 : ((float)Value) > 0;
			case TypeCode.Double:
				return ZeroIsPositive? ((double)Value) >= 0 : ((double)Value) > 0;
			case TypeCode.Decimal:
				return ZeroIsPositive? ((decimal)Value) >= 0 : ((decimal)Value) > 0;
			case TypeCode.Byte:
				return ZeroIsPositive? true : ((byte)Value) > 0;
			case TypeCode.UInt16:
				return ZeroIsPositive? true : ((ushort)Value) > 0;
			case TypeCode.UInt32:
				return ZeroIsPositive? true : ((uint)Value) > 0;
			case TypeCode.UInt64:
				return ZeroIsPositive? true : ((ulong)Value) > 0;
			case TypeCode.Char:
				return ZeroIsPositive? true : (((char)Value) != 0);
			}

			return false;
		}

		/// <summary>
		/// The octal text comes from the value rounded to a long. With zero padding, the width is
		/// filled before the alternate 0 prefix is added, leaving room for it: 8 with "%#06o" gives
		/// "10", padded to "00010", then "000010". The precision is not used.
		/// </summary>
		private static string FormatOct (string NativeFormat, bool Alternate, int FieldLength, int FieldPrecision, bool Left2Right, char Padding, object Value) {
			// Composite format with alignment: width 5 gives "{0,5}" (right-aligned), the minus
			// flag gives "{0,-5}", and no width gives "{0}".
			string FinalFormat = "{0" + (FieldLength != int.MinValue? "," + (Left2Right? "-" : string.Empty) + FieldLength.ToString() :  string.Empty) + "}";
			string TestString = string.Empty;

			if (IsNumericType(Value)) {
				TestString = Convert.ToString(UnboxToLong(Value, true), 8);
				if (Left2Right || Padding == ' ') {
					if (Alternate) {
						if (TestString != "0") {
							TestString = "0" + TestString;
						}
					}
					TestString = string.Format(FinalFormat, TestString);
				} else {
					if (FieldLength != int.MinValue) {
						TestString = TestString.PadLeft(FieldLength - ((Alternate && (TestString != "0"))? 1 : 0), Padding);
					}
					if (Alternate) {
						if (TestString != "0") {
							TestString = "0" + TestString;
						}
					}
				}
			}

			return TestString;
		}
		
		/// <summary>
		/// With space padding or left alignment, the sign prefix is added and the result is
		/// aligned. With zero padding, the minus is stripped, the digits are padded to width - 1,
		/// and then the sign or padding character is prefixed: -42 with "%06d" gives "42", "00042",
		/// then "-00042"; 42 gives "000042", or "+00042" with the + flag. The d format applies only
		/// to integral values and throws FormatException for a double.
		/// </summary>
		private static string FormatNumber(string NativeFormat, bool Alternate, int FieldLength, int FieldPrecision, bool Left2Right, bool PositiveSign, bool PositiveSpace, char Padding, object Value) {
			string FinalFormat = "{0" + (FieldLength != int.MinValue? "," + (Left2Right? "-" : string.Empty) + FieldLength.ToString() :  string.Empty) + "}";
			// The precision becomes the digit count of the format, as in "{0:f2}"; with no
			// precision the count is 0, as in "{0:d0}".
			string NumericFormat = "{0:" + NativeFormat + ((FieldPrecision != int.MinValue)? FieldPrecision.ToString() : "0") + "}";
			string TestString = string.Empty;

			if (IsNumericType(Value)) {
				TestString = string.Format(NumericFormat, Value);
				if (Left2Right || Padding == ' ') {
					if (IsPositive(Value, true)) {
						TestString = (PositiveSign? "+" : (PositiveSpace? " " : string.Empty)) + TestString;
					}
					TestString = string.Format(FinalFormat, TestString);
				} else {
					if (TestString.StartsWith("-")) {
						TestString = TestString.Substring(1);
					}
					if (FieldLength != int.MinValue) {
						TestString = TestString.PadLeft(FieldLength -1, Padding);
					}
					if (IsPositive(Value, true)) {
						TestString = (PositiveSign? "+" : (PositiveSpace? " " : ((FieldLength != int.MinValue)? Padding.ToString() : string.Empty))) + TestString;
					} else {
						TestString = "-" + TestString;
					}
				}
			}
			
			return TestString;

		}

		/// <summary>
		/// With Round set, Math.Round is used, ties to even, so 2.5 becomes 2. A ulong above
		/// long.MaxValue wraps to a negative number. A type not listed gives 0.
		/// </summary>
		public static long UnboxToLong(object Value, bool Round) {
			switch (Type.GetTypeCode(Value.GetType())) {
			case TypeCode.SByte:
				return (sbyte)Value;
			case TypeCode.Int16:
				return (short)Value;
			case TypeCode.Int32:
				return (int)Value;
			case TypeCode.Int64:
				return (long)Value;
			case TypeCode.Byte:
				return (byte)Value;
			case TypeCode.UInt16:
				return (ushort)Value;
			case TypeCode.UInt32:
				return (uint)Value;
			case TypeCode.UInt64:
				return (long)(ulong)Value;
			case TypeCode.Single:
				return Round? (long)Math.Round((float)Value) : (long)(float)Value;
			case TypeCode.Double:
				 return Round? (long)Math.Round((double)Value) : (long)(double)Value;
			case TypeCode.Decimal:
				 return Round? (long)Math.Round((decimal)Value) : (long)(decimal)Value;
			}  
			return 0;
		}

		/// <summary>
		/// 255 with "%#06x": there is no precision, so the digits are "ff"; zero padding to the
		/// width minus the two prefix characters gives "00ff", and then "0x00ff". A negative int
		/// prints in two's complement, so -1 gives "ffffffff". Like d, the x and X formats accept
		/// only integral values.
		/// </summary>
		private static string FormatHex(string NativeFormat, bool Alternate, int FieldLength, int FieldPrecision, bool Left2Right, char Padding, object Value) {
			string FinalFormat = "{0" + (FieldLength != int.MinValue? "," + (Left2Right? "-" : string.Empty) + FieldLength.ToString() :  string.Empty) + "}";
			string NumericFormat = "{0:" + NativeFormat + ((FieldPrecision != int.MinValue)? FieldPrecision.ToString() : string.Empty) + "}";
			string TestString = string.Empty;

			if (IsNumericType(Value)) {
				TestString = string.Format(NumericFormat, Value);
				if (Left2Right || Padding == ' ') {
					if (Alternate) {
						TestString = ((NativeFormat == "x")? "0x" : "0X") + TestString;
					}
					TestString = string.Format(FinalFormat, TestString);
				} else {
					if (FieldLength != int.MinValue) {
						TestString = TestString.PadLeft(FieldLength - ((Alternate)? 2 : 0), Padding);
					}
					if (Alternate) {
						TestString = ((NativeFormat == "x")? "0x" : "0X") + TestString;
					}
				}
			}
			
			return TestString;
		}

		/// <summary>
		/// Signed integers are reinterpreted at the same width, so -1 as an int becomes 4294967295.
		/// A float becomes a uint, and a double or decimal a ulong, by truncation. A type not
		/// listed gives null.
		/// </summary>
		public static object ToUnsigned(object Value) {
			switch (Type.GetTypeCode(Value.GetType())) {
			case TypeCode.SByte:
				return (byte)((sbyte)Value);
			case TypeCode.Int16:
				return (ushort)((short)Value);
			case TypeCode.Int32:
				return (uint)((int)Value);
			case TypeCode.Int64:
				return (ulong)((long)Value);
			case TypeCode.Byte:
				return Value;
			case TypeCode.UInt16:
				return Value;
			case TypeCode.UInt32:
				return Value;
			case TypeCode.UInt64:
				return Value;
			case TypeCode.Single:
				return (uint)((float)Value);
			case TypeCode.Double:
				return (ulong)((double)Value);
			case TypeCode.Decimal:
				return (ulong)((decimal)Value);
			}

			return null;
		}  

		/// <summary>
		/// Finds each conversion with r, formats its parameter and replaces the match in place.
		/// Matching then resumes just after the inserted text, so a % inside a substituted value is
		/// never parsed. Example: "%s=%5.1f" with "hp" and 3.14159 gives "hp=  3.1". Numeric
		/// formatting follows the current culture.
		/// </summary>
		public static string sprintf (string Format, params object[] Parameters) {
			StringBuilder IntermediateString = new StringBuilder();
			Match RepeatingResult = null;
			string TestString = string.Empty;
			int ParameterPosition = 0;
			int ActualPosition;
			object TestParameter = null;
			
			bool Alternate_ = false;
			bool Left2Right_ = false; 
			bool ForceSign_ = false; 
			bool PositiveSpace_ = false; 
			bool InternationalFormat_ = false;
			bool ParameterZeroPadding_ = false;
			
			int FieldLength_ = 0; 
			int FieldPrecision_ = 0; 
			char LengthModifier_ = '\0';
			char TrueTypeSpecifier_ = '\0';

			char Padding_ = ' ';

			IntermediateString.Append(Format);
			
			RepeatingResult = r.Match(IntermediateString.ToString());
			while (RepeatingResult.Success) {

				ActualPosition = ParameterPosition;
				// "%2$s" selects Parameters[1]. ParameterPosition still advances, so the next
				// plain conversion takes the parameter after the last one consumed in order.
				if (RepeatingResult.Groups[1] != null
				    && RepeatingResult.Groups[1].Value.Length > 0) {
					string SS_ = RepeatingResult.Groups[1].Value.Substring(0, RepeatingResult.Groups[1].Value.Length - 1);
					ActualPosition = Convert.ToInt32(SS_) -1;
				}

				Alternate_ = false;
				Left2Right_ = false; 
				ForceSign_ = false; 
				PositiveSpace_ = false; 
				InternationalFormat_ = false;
				ParameterZeroPadding_ = false;

				if (RepeatingResult.Groups[2] != null
				    && RepeatingResult.Groups[2].Value.Length > 0) {
					string Flags_ = RepeatingResult.Groups[2].Value;
					Alternate_ = (Flags_.IndexOf('#') >= 0);
					Left2Right_ = (Flags_.IndexOf('-') >= 0);
					ForceSign_ = (Flags_.IndexOf('+') >= 0);
					PositiveSpace_ = (Flags_.IndexOf(' ') >= 0);
					InternationalFormat_ = (Flags_.IndexOf('\'') >= 0);
					// As in C, the + flag overrides the space flag, and further down the - flag
					// overrides 0 padding.
					if (ForceSign_ && PositiveSpace_) {
						PositiveSpace_ = false;
					}
				}
				
				Padding_ = ' ';
				FieldLength_ = int.MinValue;
				if (RepeatingResult.Groups[3] != null
				    && RepeatingResult.Groups[3].Value.Length > 0) {
					FieldLength_ = Convert.ToInt32(RepeatingResult.Groups[3].Value);
					ParameterZeroPadding_ = (RepeatingResult.Groups[3].Value[0] == '0');
				}
				if (ParameterZeroPadding_) {
					Padding_ = '0';
				}
				if (Left2Right_&& ParameterZeroPadding_) {
					ParameterZeroPadding_ = false;
					Padding_ = ' ';
				}
				
				FieldPrecision_ = int.MinValue;
				if (RepeatingResult.Groups[4] != null
				    && RepeatingResult.Groups[4].Value.Length > 0) {
					FieldPrecision_ = Convert.ToInt32(RepeatingResult.Groups[4].Value);
				}
				
				LengthModifier_ = '\0';
				if (RepeatingResult.Groups[5] != null
				    && RepeatingResult.Groups[5].Value.Length > 0) {
					LengthModifier_ = RepeatingResult.Groups[5].Value[0];
				}
				
				TrueTypeSpecifier_ = '\0';
				if (RepeatingResult.Groups[6] != null
				    && RepeatingResult.Groups[6].Value.Length > 0) {
					TrueTypeSpecifier_ = RepeatingResult.Groups[6].Value[0];
				}
				
				// Every conversion except s, c, x, X and o gets a default precision of 6, which
				// reaches f, e, E, g and G; d, i, u and n pass int.MinValue instead. e with
				// precision 6 prints like 1.000000e+000, with .NET's three-digit exponent.
				if (FieldPrecision_ == int.MinValue
				    && TrueTypeSpecifier_ != 's'
				    && TrueTypeSpecifier_ != 'c'
				    && Char.ToUpper(TrueTypeSpecifier_) != 'X'
				    && TrueTypeSpecifier_ != 'o') {
					FieldPrecision_ = 6;
				}
				
				// A missing parameter becomes null, and the numeric formatters turn null into
				// empty text.
				if (Parameters == null || ActualPosition >= Parameters.Length) {
					TestParameter = null;
				} else {
					TestParameter = Parameters[ActualPosition];
					// h narrows to 16 bits, so an int 70000 becomes 4464 (70000 - 65536). l widens
					// short, int and their unsigned forms to 64 bits.
					if (LengthModifier_ == 'h') {
						if (TestParameter is int) {
							TestParameter = (short)((int)TestParameter);
						} else if (TestParameter is long) {
							TestParameter = (short)((long)TestParameter);
						} else if (TestParameter is uint) {
							TestParameter = (ushort)((uint)TestParameter);
						} else if (TestParameter is ulong) {
							TestParameter = (ushort)((ulong)TestParameter);
						}
					} else if (LengthModifier_ == 'l') {
						if (TestParameter is short) {
							TestParameter = (long)((short)TestParameter);
						} else if (TestParameter is int) {
							TestParameter = (long)((int)TestParameter);
						} else if (TestParameter is ushort) {
							TestParameter = (ulong)((ushort)TestParameter);
						} else if (TestParameter is uint) {
							TestParameter = (ulong)((uint)TestParameter);
						}
					}
				}
				
				TestString = string.Empty;

				switch (TrueTypeSpecifier_) {
				// %% inserts a percent sign and consumes no parameter.
				case '%':
					TestString = "%";
					break;
				case 'd':
					TestString = FormatNumber((InternationalFormat_? "n" : "d"), Alternate_, FieldLength_, int.MinValue, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'i':
					TestString = FormatNumber((InternationalFormat_? "n" : "d"), Alternate_, FieldLength_, int.MinValue, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'o':
					TestString = FormatOct("o", Alternate_, FieldLength_, int.MinValue, Left2Right_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'x':
					TestString = FormatHex("x", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'X':
					TestString = FormatHex("X", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'u':
					TestString = FormatNumber((InternationalFormat_? "n" : "d"), Alternate_, FieldLength_, int.MinValue, Left2Right_, false, false, Padding_, ToUnsigned(TestParameter));
					++ParameterPosition;
					break;
				case 'c':
					if (IsNumericType(TestParameter)) {
						TestString = Convert.ToChar(TestParameter).ToString();
					} else if (TestParameter is char) {
						TestString = ((char)TestParameter).ToString();
					} else if (TestParameter is string
					           && ((string)TestParameter).Length > 0) {
						TestString = ((string)TestParameter)[0].ToString();
					}
					++ParameterPosition;
					break;
				case 's':
					TestString = TestParameter.ToString();
					if (FieldPrecision_ >= 0) {
						TestString = TestString.Substring(0, Math.Min(FieldPrecision_, TestString.Length));
					}
					if (FieldLength_ != int.MinValue) {
						if (Left2Right_) {
							TestString = TestString.PadRight(FieldLength_, Padding_);
						} else {
							TestString = TestString.PadLeft(FieldLength_, Padding_);
						}
					}
					++ParameterPosition;
					break;
				case 'f':
					TestString = FormatNumber((InternationalFormat_? "n" : "f"), Alternate_, FieldLength_, FieldPrecision_, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'e':
					TestString = FormatNumber("e", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'E':
					TestString = FormatNumber("E", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'g':
					TestString = FormatNumber("g", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'G':
					TestString = FormatNumber("G", Alternate_, FieldLength_, FieldPrecision_, Left2Right_, ForceSign_, PositiveSpace_, Padding_, TestParameter);
					++ParameterPosition;
					break;
				case 'p':
					if (TestParameter is IntPtr) {
						TestString = "0x" + ((IntPtr)TestParameter).ToString("x");
					}
					++ParameterPosition;
					break;
				// n stores nothing. It inserts the offset of the match within the text built so
				// far and consumes no parameter.
				case 'n':
					TestString = FormatNumber("d", Alternate_, FieldLength_, int.MinValue, Left2Right_, ForceSign_, PositiveSpace_, Padding_, (object)RepeatingResult.Index);
					break;
				default:
					TestString = string.Empty;
					++ParameterPosition;
					break;
				}

				// The match is replaced in the builder, so later offsets refer to the updated
				// text.
				IntermediateString.Remove(RepeatingResult.Index, RepeatingResult.Length);
				IntermediateString.Insert(RepeatingResult.Index, TestString);

				RepeatingResult = r.Match(IntermediateString.ToString(), RepeatingResult.Index + TestString.Length);
			}
			
			return IntermediateString.ToString();
		}

        /// <summary>
        /// ud is not forwarded, so the callback always receives a zero pointer.
        /// </summary>
        public static int lua_cpcall(IntPtr L, lua_CSFunction func, object ud)
		{
			return lua_cpcall(L, func, IntPtr.Zero);
		}

		public static void lua_pushcfunction(IntPtr L, Lua.lua_CSFunction fn)
		{
			lua_pushcclosure(L, fn, 0);
		}

		public static IntPtr lua_open()
		{
			return luaL_newstate();
		}

		public static void lua_newtable(IntPtr L)
		{
			lua_createtable(L, 0, 0);
		}

		/// <summary>
		/// Pushes the metatable registered under n by luaL_newmetatable, or nil if there is none.
		/// </summary>
		public static void luaL_getmetatable(IntPtr L, string n)
		{
			lua_getfield(L, Lua.LUA_REGISTRYINDEX, n);
		}

		/// <summary>
		/// A non-string, non-number value gives a null pointer and so null (PtrToStringAnsi with a
		/// length throws on it). The length from Lua is used, so embedded zero bytes are kept.
		/// </summary>
		public static string lua_tostring(IntPtr L, int idx)
		{
			UIntPtr strlen = UIntPtr.Zero;
			IntPtr s = lua_tolstring(L, idx, ref strlen);
			return s == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(s, (int)strlen);
		}

		public static bool lua_istable(IntPtr L, int idx)
		{
			return lua_type(L, idx) == Lua.LUA_TTABLE;
		}

		public static bool lua_isnil(IntPtr L, int idx)
		{
			return lua_type(L, idx) == Lua.LUA_TNIL;
		}

		/// <summary>
		/// Returns 1 only for actual strings. Numbers, which the C API also counts as strings, give
		/// 0 here.
		/// </summary>
		public static int lua_isstring(IntPtr L, int idx)
		{
			return (lua_type(L, idx) == Lua.LUA_TSTRING) ? 1 : 0;
		}

		public static bool lua_isfunction(IntPtr L, int idx)
		{
			return lua_type(L, idx) == Lua.LUA_TFUNCTION;
		}

		/// <summary>
		/// settop with -n - 1 drops n values: n = 1 gives -2, which keeps everything below the top.
		/// </summary>
		public static void lua_pop(IntPtr L, int n)
		{
			lua_settop(L, -n - 1);
		}

		public static void lua_setglobal(IntPtr L, string s)
		{
			lua_setfield(L, Lua.LUA_GLOBALSINDEX, s);
		}

		public static void lua_getglobal(IntPtr L, string s)
		{
			lua_getfield(L, Lua.LUA_GLOBALSINDEX, s);
		}

		public static string luaL_checkstring(IntPtr L, int narg)
		{
			return luaL_checklstring(L, narg, IntPtr.Zero);
		}

		/// <summary>
		/// Counts UTF-16 characters, not the bytes of the ANSI form passed to Lua.
		/// </summary>
		public static int strlen(string str)
		{
			return str.Length;
		}

		public static string LUA_QL(string x)
		{
			return "'" + x + "'";
		}

		public static string LUA_QS
		{
			get
			{
				return LUA_QL("%s");
			}
		}

		/// <summary>
		/// Depth-first listing in which each directory's own files come before those of its
		/// subdirectories. A missing path leaves the list unchanged, so it stays empty when none
		/// was passed.
		/// </summary>
		private static List<string> lua_GetFiles(string path, List<string> l = null)
		{
			if (l == null)
			{
				l = new List<string>();
			}
			if (Directory_.Exists(path))
			{
				var fs = Directory_.GetFiles(path);
				for (int i_ = 0; i_ < fs.Length; ++i_)
				{
					l.Add(fs[i_]);
				}
				var ds = Directory_.GetDirectories(path);
				for (int i_ = 0; i_ < ds.Length; ++i_)
				{
					lua_GetFiles(ds[i_], l);
				}
			}

			return l;
		}

		/// <summary>
		/// Numbers always come back as double. Each call on a table or function creates a new
		/// wrapper with a new registry reference. Full and light userdata are both resolved through
		/// the handle maps; other types, such as threads, are logged and give null.
		/// </summary>
		public static object lua_tocsobject(IntPtr L, int idx)
		{
			switch (lua_type(L, idx))
			{
				case LUA_TNUMBER:
					return lua_tonumber(L, idx);
				case LUA_TSTRING:
					return lua_tostring(L, idx).ToString();
				case LUA_TBOOLEAN:
					return (lua_toboolean(L, idx) == 0 ? false : true);
				case LUA_TNIL:
					return null;
				case LUA_TTABLE:
					return new LuaTable(L, idx);
				case LUA_TFUNCTION:
					return new LuaFunction(L, idx);
				case LUA_TUSERDATA:
					return lua_touserdata(L, idx);
				case LUA_TLIGHTUSERDATA:
					return lua_touserdata(L, idx);
				default:
					Debug.Log("NOT Support type=" + lua_type(L, idx));
					return null;
			}
		}

		/// <summary>
		/// Like lua_tocsobject, but tables are copied deeply into Dictionary&lt;object, object&gt;
		/// values, nested tables included. The traversal reads the key and value at oldTop + 1 and
		/// oldTop + 2, so idx must be an absolute (positive) index; the nil pushed for lua_next
		/// would shift a negative one.
		/// </summary>
		public static object lua_tocsobjectv2(IntPtr L, int idx)
		{
			switch (lua_type(L, idx))
			{
				case LUA_TNUMBER:
					return lua_tonumber(L, idx);
				case LUA_TSTRING:
					return lua_tostring(L, idx).ToString();
				case LUA_TBOOLEAN:
					return (lua_toboolean(L, idx) == 0 ? false : true);
				case LUA_TNIL:
					return null;
				case LUA_TTABLE:
					IDictionary dict = new Dictionary<object, object>();
					int oldTop = lua_gettop(L);
					lua_pushnil(L);
					while (lua_next(L, idx) != 0)
					{
						object key = lua_tocsobjectv2(L, oldTop + 1);
						// Keys whose conversion gives null, such as those of an unsupported type,
						// are skipped.
						if (key != null)
						{
							dict[key] = lua_tocsobjectv2(L, oldTop + 2);
						}
						lua_pop(L, 1);
					}
					return dict;
				case LUA_TFUNCTION:
					return new LuaFunction(L, idx);
				case LUA_TUSERDATA:
					return lua_touserdata(L, idx);
				case LUA_TLIGHTUSERDATA:
					return lua_touserdata(L, idx);
				default:
					Debug.Log("NOT Support type=" + lua_type(L, idx));
					return null;
			}
		}

		/// <summary>
		/// Pushes {r, g, b, a} by position, and if the global g_vector_meta is a table it becomes
		/// the metatable. oldTop is taken after the table is built, so the final settop removes
		/// only the global lookup and leaves the new table on top.
		/// </summary>
		public static void lua_pushcolor(IntPtr L, Color c)
		{
			lua_newtable(L);
			lua_pushnumber(L, 1);
			lua_pushnumber(L, c.r);
			lua_settable(L, -3);
			lua_pushnumber(L, 2);
			lua_pushnumber(L, c.g);
			lua_settable(L, -3);
			lua_pushnumber(L, 3);
			lua_pushnumber(L, c.b);
			lua_settable(L, -3);
			lua_pushnumber(L, 4);
			lua_pushnumber(L, c.a);
			lua_settable(L, -3);

			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_vector_meta");
			if (lua_type(L, -1) == LUA_TTABLE)
			{
				// The metatable is at -1 and the new table at -2; lua_setmetatable pops the
				// metatable.
				lua_setmetatable(L, -2);
			}
			lua_settop(L, oldTop);
		}

		/// <summary>
		/// Same shape as lua_pushcolor, with x, y, z and w.
		/// </summary>
		public static void lua_pushvector4(IntPtr L, Vector4 c)
		{
			lua_newtable(L);
			lua_pushnumber(L, 1);
			lua_pushnumber(L, c.x);
			lua_settable(L, -3);
			lua_pushnumber(L, 2);
			lua_pushnumber(L, c.y);
			lua_settable(L, -3);
			lua_pushnumber(L, 3);
			lua_pushnumber(L, c.z);
			lua_settable(L, -3);
			lua_pushnumber(L, 4);
			lua_pushnumber(L, c.w);
			lua_settable(L, -3);

			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_vector_meta");
			if (lua_type(L, -1) == LUA_TTABLE)
			{
				lua_setmetatable(L, -2);
			}
			lua_settop(L, oldTop);
		}

		/// <summary>
		/// Three positional fields plus the shared metatable.
		/// </summary>
		public static void lua_pushvector3(IntPtr L, Vector3 c)
		{
			lua_newtable(L);
			lua_pushnumber(L, 1);
			lua_pushnumber(L, c.x);
			lua_settable(L, -3);
			lua_pushnumber(L, 2);
			lua_pushnumber(L, c.y);
			lua_settable(L, -3);
			lua_pushnumber(L, 3);
			lua_pushnumber(L, c.z);
			lua_settable(L, -3);

			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_vector_meta");
			if (lua_type(L, -1) == LUA_TTABLE)
			{
				lua_setmetatable(L, -2);
			}
			lua_settop(L, oldTop);
		}

		public static void lua_pushvector2(IntPtr L, Vector2 c)
		{
			lua_newtable(L);
			lua_pushnumber(L, 1);
			lua_pushnumber(L, c.x);
			lua_settable(L, -3);
			lua_pushnumber(L, 2);
			lua_pushnumber(L, c.y);
			lua_settable(L, -3);

			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_vector_meta");
			if (lua_type(L, -1) == LUA_TTABLE)
			{
				lua_setmetatable(L, -2);
			}
			lua_settop(L, oldTop);
		}

		/// <summary>
		/// Pushed as {x, y, z, w} by position with the shared vector metatable, matching what
		/// lua_toquaternion reads back.
		/// </summary>
		public static void lua_pushquaternion(IntPtr L, Quaternion q)
		{
			lua_newtable(L);
			lua_pushnumber(L, 1);
			lua_pushnumber(L, q.x);
			lua_settable(L, -3);
			lua_pushnumber(L, 2);
			lua_pushnumber(L, q.y);
			lua_settable(L, -3);
			lua_pushnumber(L, 3);
			lua_pushnumber(L, q.z);
			lua_settable(L, -3);
			lua_pushnumber(L, 4);
			lua_pushnumber(L, q.w);
			lua_settable(L, -3);

			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_vector_meta");
			if (lua_type(L, -1) == LUA_TTABLE)
			{
				lua_setmetatable(L, -2);
			}
			lua_settop(L, oldTop);
		}

		/// <summary>
		/// Named fields and no metatable, unlike the vector pushers; lua_torect and LuaTable.ToRect
		/// read both the named and the positional form.
		/// </summary>
		public static void lua_pushrect(IntPtr L, Rect r)
		{
			lua_newtable(L);
			lua_pushstring(L, "x");
			lua_pushnumber(L, r.x);
			lua_settable(L, -3);
			lua_pushstring(L, "y");
			lua_pushnumber(L, r.y);
			lua_settable(L, -3);
			lua_pushstring(L, "width");
			lua_pushnumber(L, r.width);
			lua_settable(L, -3);
			lua_pushstring(L, "height");
			lua_pushnumber(L, r.height);
			lua_settable(L, -3);
		}

		/// <summary>
		/// Only the hit point and the distance are copied into the table.
		/// </summary>
		public static void lua_pushraycasthit(IntPtr L, ref RaycastHit hit)
		{
			lua_newtable(L);
			lua_pushstring(L, "point");
			lua_pushvector3(L, hit.point);
			lua_settable(L, -3);
			lua_pushstring(L, "distance");
			lua_pushnumber(L, hit.distance);
			lua_settable(L, -3);
		}

		/// <summary>
		/// Keys and values go through lua_pushcsobject, so nested dictionaries of the same type
		/// become nested tables and other objects become handles.
		/// </summary>
		public static void lua_pushdict(IntPtr L, Dictionary<object, object> dict)
		{
			lua_newtable(L);
			foreach (var kv in dict)
			{
				lua_pushcsobject(L, kv.Key);
				lua_pushcsobject(L, kv.Value);
				lua_settable(L, -3);
			}
		}

		public static void lua_pushdict(IntPtr L, Dictionary<string, string> dict)
		{
			lua_newtable(L);
			foreach (var kv in dict)
			{
				lua_pushstring(L, kv.Key);
				lua_pushstring(L, kv.Value);
				lua_settable(L, -3);
			}
		}

		/// <summary>
		/// Accepts three forms. A table with a non-zero length is read by positions 1 to 3. A table
		/// of length 0 is read by x, y and z. Anything else is read as up to three consecutive
		/// stack values starting at idx, stopping at the top. Missing or non-numeric entries stay
		/// 0. Example: idx 2 with top 3 reads slots 2 and 3 as x and y, and z stays 0.
		/// </summary>
		static Vector3 lua_tovector3(IntPtr L, int idx)
		{
			Vector3 v = new Vector3();
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					for (int i = 1; i <= 3; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							v[i - 1] = Convert.ToSingle(lua_tonumber(L, -1));
						}
						lua_pop(L, 1);
					}
				}
				else
				{
					lua_getfield(L, idx, "x");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.x = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "y");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.y = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "z");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.z = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}
			else
			{
				int c = lua_gettop(L);
				if (c >= idx)
				{
					for (int i = idx; i < c + 1 && i < idx + 3; ++i)
					{
						v[i - idx] = Convert.ToSingle(lua_tonumber(L, i));
					}
				}
			}

			return v;
		}

		/// <summary>
		/// Same three forms, but starting from origin, so absent entries keep the values of origin:
		/// {y = 5} on (1, 2, 3) gives (1, 5, 3). Every transform vector keyword uses this overload.
		/// </summary>
		static Vector3 lua_tovector3(IntPtr L, int idx, Vector3 origin)
		{
			Vector3 v = new Vector3(origin.x, origin.y, origin.z);
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					for (int i = 1; i <= 3; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							v[i - 1] = Convert.ToSingle(lua_tonumber(L, -1));
						}
						lua_pop(L, 1);
					}
				}
				else
				{
					lua_getfield(L, idx, "x");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.x = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "y");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.y = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "z");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.z = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}
			else
			{
				int c = lua_gettop(L);
				if (c >= idx)
				{
					for (int i = idx; i < c + 1 && i < idx + 3; ++i)
					{
						v[i - idx] = Convert.ToSingle(lua_tonumber(L, i));
					}
				}
			}

			return v;
		}

		/// <summary>
		/// A table is read by positions 1 to 4 or by x, y, z and w. The stack-value form reads at
		/// most three values and leaves w at 0.
		/// </summary>
		static Quaternion lua_toquaternion(IntPtr L, int idx)
		{
			Quaternion v = new Quaternion();
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					for (int i = 1; i <= 4; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							v[i - 1] = Convert.ToSingle(lua_tonumber(L, -1));
						}
						lua_pop(L, 1);
					}
				}
				else
				{
					lua_getfield(L, idx, "x");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.x = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "y");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.y = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "z");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.z = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "w");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.w = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}
			else
			{
				int c = lua_gettop(L);
				if (c >= idx)
				{
					for (int i = idx; i < c + 1 && i < idx + 3; ++i)
					{
						v[i - idx] = Convert.ToSingle(lua_tonumber(L, i));
					}
				}
			}

			return v;
		}

		/// <summary>
		/// Like lua_toquaternion but starting from origin; the rotation and localRotation keywords
		/// use it.
		/// </summary>
		static Quaternion lua_toquaternion(IntPtr L, int idx, Quaternion origin)
		{
			Quaternion v = new Quaternion(origin.x, origin.y, origin.z, origin.w);
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					for (int i = 1; i <= 4; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							v[i - 1] = Convert.ToSingle(lua_tonumber(L, -1));
						}
						lua_pop(L, 1);
					}
				}
				else
				{
					lua_getfield(L, idx, "x");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.x = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "y");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.y = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "z");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.z = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "w");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.w = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}
			else
			{
				int c = lua_gettop(L);
				if (c >= idx)
				{
					for (int i = idx; i < c + 1 && i < idx + 3; ++i)
					{
						v[i - idx] = Convert.ToSingle(lua_tonumber(L, i));
					}
				}
			}

			return v;
		}

		/// <summary>
		/// The array form reads positions 1 to 4, with a missing or non-number entry giving 0. The
		/// record form reads r, g, b and a into a zeroed colour. In both forms an absent alpha is
		/// 0, so {1, 0, 0} is fully transparent red. A non-table value gives (0, 0, 0, 0).
		/// </summary>
		static Color lua_tocolor(IntPtr L, int idx)
		{
			Color v = new Color();
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					float f = 0;
					for (int i = 1; i <= 4; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							f = Convert.ToSingle(lua_tonumber(L, -1));
						}
						else
						{
							f = 0;
						}
						lua_pop(L, 1);
						if(i == 1)
						{
							v.r = f;
						}
						else if(i == 2)
						{
							v.g = f;
						}
						else if(i == 3)
						{
							v.b = f;
						}
						else
						{
							v.a = f;
						}
					}
				}
				else
				{
					lua_getfield(L, idx, "r");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.r = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "g");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.g = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "b");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.b = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "a");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.a = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}

			return v;
		}

		/// <summary>
		/// Positions 1 to 4, or x, y, width and height, are collected in a Vector4 and turned into
		/// a Rect; a non-table value gives a zero rect.
		/// </summary>
		static Rect lua_torect(IntPtr L, int idx)
		{
			Vector4 v = new Vector4();
			if (lua_type(L, idx) == LUA_TTABLE)
			{
				uint c = lua_objlen(L, idx);
				if (c > 0)
				{
					for (int i = 1; i <= 4; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, idx);
						if (lua_type(L, -1) == LUA_TNUMBER)
						{
							v[i - 1] = Convert.ToSingle(lua_tonumber(L, -1));
						}
						lua_pop(L, 1);
					}
				}
				else
				{
					lua_getfield(L, idx, "x");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.x = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "y");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.y = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "width");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.z = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
					lua_getfield(L, idx, "height");
					if (lua_type(L, -1) == LUA_TNUMBER)
					{
						v.w = Convert.ToSingle(lua_tonumber(L, -1));
					}
					lua_pop(L, 1);
				}
			}

			return new Rect(v[0], v[1], v[2], v[3]);
		}

		/// <summary>
		/// Allocates one slot for each element counted by lua_objlen and fills the slots by key, so
		/// the keys must be the integers 1 to n; any other key falls outside the array. An empty
		/// table gives null. idx must be absolute, as in lua_tocsobjectv2.
		/// </summary>
		static Vector3[] lua_tovector3_array(IntPtr L, int idx)
		{
			uint n = lua_objlen(L, idx);
			if (n == 0)
			{
				return null;
			}
			Vector3[] l = new Vector3[n];
			int oldTop = lua_gettop(L);
			lua_pushnil(L);
			while (lua_next(L, idx) != 0)
			{
				int i = (int)lua_tonumber(L, oldTop + 1);
				l[i - 1] = lua_tovector3(L, oldTop + 2);
				lua_pop(L, 1);
			}
			return l;
		}

		static bool lua_checknil(IntPtr L, int idx)
		{
			return lua_type(L, idx) == LUA_TNIL;
		}

		static float lua_tofloat(IntPtr L, int idx)
		{
			return Convert.ToSingle(lua_tonumber(L, idx));
		}

		/// <summary>
		/// Shallow copy: nested tables and functions become LuaTable and LuaFunction wrappers. A
		/// key that converts to null makes the dictionary throw ArgumentNullException.
		/// </summary>
		static Dictionary<object, object> lua_todict(IntPtr L, int idx)
		{
			Dictionary<object, object> dict = new Dictionary<object, object>();
			int oldTop = lua_gettop(L);
			lua_pushnil(L);
			while (lua_next(L, idx) != 0)
			{
				object key = lua_tocsobject(L, oldTop + 1);
				dict[key] = lua_tocsobject(L, oldTop + 2);
				lua_pop(L, 1);
			}
			return dict;
		}

		/// <summary>
		/// A table is read as {pointer, size, format name, mipmap}. size bytes are copied from the
		/// pointer and decoded with LoadImage, which replaces the 2 by 2 placeholder size with the
		/// image's own. The format defaults to RGBA32 and mipmap to false, and a size of 0 or less
		/// gives null. A light userdata may hold a Texture2D, or a Sprite whose whole texture is
		/// returned. A string is a Resources path.
		/// </summary>
		static Texture2D lua_totexture2d(IntPtr L, int idx)
		{
			switch (lua_type(L, idx))
			{
				case LUA_TTABLE:
					Texture2D tex = null;
					int oldTop = lua_gettop(L);
					lua_pushnumber(L, 1);
					lua_gettable(L, idx);
					IntPtr data = lua_tointptr(L, -1);
					lua_pop(L, 1);
					lua_pushnumber(L, 2);
					lua_gettable(L, idx);
					int size = Convert.ToInt32(lua_tonumber(L, -1));
					lua_pop(L, 1);
					lua_pushnumber(L, 3);
					lua_gettable(L, idx);
					TextureFormat format = TextureFormat.RGBA32;
					if (lua_type(L, -1) == LUA_TSTRING)
					{
						format = (TextureFormat)Enum.Parse(typeof(TextureFormat), lua_tostring(L, -1));
					}
					lua_pop(L, 1);
					lua_pushnumber(L, 4);
					lua_gettable(L, idx);
					bool mipmap = false;
					if (lua_type(L, -1) == LUA_TBOOLEAN)
					{
						mipmap = Convert.ToBoolean(lua_toboolean(L, -1));
					}
					lua_pop(L, 1);
					if (size > 0)
					{
						byte[] bytes = new byte[size];
						Marshal.Copy(data, bytes, 0, size);
						tex = new Texture2D(2, 2, format, mipmap);
						tex.LoadImage(bytes);
					}
					lua_settop(L, oldTop);
					return tex;
				case LUA_TLIGHTUSERDATA:
					object obj = lua_touserdata(L, idx);
					if (obj is Texture2D)
						return obj as Texture2D;
					if (obj is Sprite)
						return (obj as Sprite).texture;
					return null;
				case LUA_TSTRING:
					return Resources.Load(lua_tostring(L, idx)) as Texture2D;
				default:
					return null;
			}
		}

		/// <summary>
		/// A sprite that covers its whole texture, within 0.0001 at the origin and in size, returns
		/// that texture; any other sprite is cut out through Texture2DEx.GetTexture. Strings and
		/// the path field of a LuaTable go through Resources.Load; WWW, int and anything else give
		/// null.
		/// </summary>
		static Texture2D ToTexture2D(object oo)
		{
			if (oo is string)
				return Resources.Load(Convert.ToString(oo)) as Texture2D;
			if (oo is Texture2D)
				return oo as Texture2D;
			if (oo is Sprite)
			{
				Sprite sprite = oo as Sprite;
				Texture2D tex = sprite.texture;
				Rect rect = sprite.textureRect;
				if (rect.x < 0.0001f && rect.y < 0.0001f && Mathf.Abs(rect.width - tex.width) < 0.0001f && Mathf.Abs(rect.height - tex.height) < 0.0001f)
					return tex;
				return Texture2DEx.GetTexture(tex, rect);
			}
			if (oo is WWW)
				return null;
			if (oo is int)
				return null;
			if (oo is LuaTable)
			{
				if ((oo as LuaTable)["path"] != null)
				{
					string path = (oo as LuaTable)["path"].ToString();
					return Resources.Load(path) as Texture2D;
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// Logs "pname: msg" as an error; a null pname drops the prefix.
		/// </summary>
		public static void l_message(string pname, string msg)
		{
			string text = string.Empty;
			if (pname != null)
				text += string.Format("{0}: ", pname);
			text += string.Format("{0}\n", msg);
			Debug.LogError(text);
		}

		/// <summary>
		/// Logs and pops the error only when status is non-zero and the top is not nil. An error
		/// object that is not a string or number has no text, so its type tag is logged instead.
		/// Returns status unchanged.
		/// </summary>
		public static int report(IntPtr L, int status)
		{
			if (status != 0 && !lua_isnil(L, -1))
			{
				string msg = lua_tostring(L, -1);
				if (msg == null)
					msg = "(error object is not a string) type=" + lua_type(L, -1);
				l_message(progname, msg);
				lua_pop(L, 1);
			}
			return status;
		}

		/// <summary>
		/// A non-zero clear discards all results; otherwise all of them are kept. No message
		/// handler is given, so errors carry no traceback.
		/// </summary>
		public static int docall(IntPtr L, int narg, int clear)
		{
			return lua_pcall(L, narg, clear != 0 ? 0 : LUA_MULTRET, 0);
		}

		/// <summary>
		/// Fixed platform name. It selects the JIT tuning in lua_UnityInit and is appended to the
		/// url in Global.
		/// </summary>
		static string GetPlatformName()
		{
			return "android";
		}

		/// <summary>
		/// Runs the destroy hook, drops the handle from both maps, then disposes of the object by
		/// kind. GameObjects and other Unity objects go through Object.Destroy, which takes effect
		/// at the end of the frame; WWW is disposed, and a GCHandle is freed.
		/// </summary>
		static void FreeHandler(object obj)
		{
			if (delegate_destroy != null)
				delegate_destroy(obj);
			if (map.ContainsKey(obj))
			{
				int n = map[obj];
				map.Remove(obj);
				revers_map.Remove(n);
			}
			if (obj is GameObject)
				UnityEngine.Object.Destroy(obj as GameObject);
			else if (obj is UnityEngine.Object)
				UnityEngine.Object.Destroy(obj as UnityEngine.Object);
			else if (obj is WWW)
				(obj as WWW).Dispose();
			else if (obj is GCHandle)
				((GCHandle)obj).Free();
		}

		/// <summary>
		/// Same as the object overload but starting from a handle; 0 and unknown handles do
		/// nothing.
		/// </summary>
		static void FreeHandler(int n)
		{
			if (n == 0)
				return;
			if (revers_map.ContainsKey(n))
			{
				object obj = revers_map[n];
				if (delegate_destroy != null)
					delegate_destroy(obj);
				revers_map.Remove(n);
				map.Remove(obj);
				Debug.Log("FreeHandler " + n + " obj:" + obj.ToString());
				if (obj is GameObject)
					UnityEngine.Object.Destroy(obj as GameObject);
				else if (obj is UnityEngine.Object)
					UnityEngine.Object.Destroy(obj as UnityEngine.Object);
				else if (obj is WWW)
					(obj as WWW).Dispose();
				else if (obj is GCHandle)
					((GCHandle)obj).Free();
			}
		}

		/// <summary>
		/// Like FreeHandler, but GameObjects are destroyed at once with DestroyImmediate, while
		/// other Unity objects still go through the deferred Destroy. There is no GCHandle branch
		/// here.
		/// </summary>
		static void FreeHandlerImmediate(object obj)
		{
			if (delegate_destroy != null)
				delegate_destroy(obj);
			if (map.ContainsKey(obj))
			{
				int n = map[obj];
				map.Remove(obj);
				revers_map.Remove(n);
				Debug.Log("FreeHandlerImmediate " + n + " obj:" + obj.ToString());
			}
			if (obj is GameObject)
				UnityEngine.Object.DestroyImmediate(obj as GameObject);
			else if (obj is UnityEngine.Object)
				UnityEngine.Object.Destroy(obj as UnityEngine.Object);
			else if (obj is WWW)
				(obj as WWW).Dispose();
		}

		static void FreeHandlerImmediate(int n)
		{
			if (n == 0)
				return;
			if (revers_map.ContainsKey(n))
			{
				object obj = revers_map[n];
				if (delegate_destroy != null)
					delegate_destroy(obj);
				revers_map.Remove(n);
				map.Remove(obj);
				Debug.Log("FreeHandlerImmediate " + n + " obj:" + obj.ToString());
				if (obj is GameObject)
					UnityEngine.Object.DestroyImmediate(obj as GameObject);
				else if (obj is UnityEngine.Object)
					UnityEngine.Object.Destroy(obj as UnityEngine.Object);
			}
		}

		/// <summary>
		/// Forgets the handle without touching the object. From then on, Lua values that still hold
		/// the old handle resolve to null, and pushing the object again assigns a new handle.
		/// </summary>
		public static void ReleaseHandler(object obj)
		{
			if (map.ContainsKey(obj))
			{
				int n = map[obj];
				map.Remove(obj);
				revers_map.Remove(n);
				Debug.Log("ReleaseHandler " + n + " obj:" + obj.ToString() + " map count = " + map.Count);
			}
		}

		public static void ReleaseHandler(int n)
		{
			if (n == 0)
				return;
			if (revers_map.ContainsKey(n))
			{
				object obj = revers_map[n];
				revers_map.Remove(n);
				map.Remove(obj);
				Debug.Log("ReleaseHandler" + n + " obj:" + obj.ToString());
			}
		}

		/// <summary>
		/// Without a slash, the name is searched among the children first, then child by child
		/// among each child's children and grandchildren, three levels in all. With slashes, each
		/// segment is matched among the children of the current object. A segment that matches
		/// nothing leaves the current object unchanged, so "a/x/b" with no x looks for b directly
		/// under a and returns the deepest object reached.
		/// </summary>
		static GameObject FindByPath(GameObject go, string path)
		{
			if (go == null || path == null)
				return null;
			if (path.IndexOf('/') < 0)
			{
				foreach (Transform child in go.transform)
				{
					if (child.gameObject.name == path)
						return child.gameObject;
				}
				foreach (Transform child in go.transform)
				{
					foreach (Transform grandchild in child.gameObject.transform)
					{
						if (grandchild.gameObject.name == path)
							return grandchild.gameObject;
					}
					foreach (Transform grandchild in child.gameObject.transform)
					{
						foreach (Transform descendant in grandchild.gameObject.transform)
						{
							if (descendant.gameObject.name == path)
								return descendant.gameObject;
						}
					}
				}
			}
			else
			{
				string[] names = path.Split('/');
				if (names.Length > 0)
				{
					GameObject current = go;
					for (int i = 0; i < names.Length; ++i)
					{
						foreach (Transform child in current.transform)
						{
							if (child.gameObject.name == names[i])
							{
								current = child.gameObject;
								break;
							}
						}
					}
					return current;
				}
			}
			return null;
		}

		/// <summary>
		/// With a string key at idx, returns that one property, and the extension getter tries the
		/// key first. "transform" only redirects to the key after it, and "parent" followed by
		/// another string reads that key on the parent. Without a string key it pushes a snapshot
		/// table of the object's properties. The return value is the number of values pushed, and
		/// an unknown key gives 0.
		/// </summary>
		static int lua_GameObject_ToLua(IntPtr L, GameObject o, int idx)
		{
			Transform tr = o.transform;
			if (lua_type(L, idx) == LUA_TSTRING)
			{
				string key = lua_tostring(L, idx).ToString();
				if (delegate_tolua != null)
				{
					int ret = delegate_tolua(L, o, key);
					if (ret >= 0)
						return ret;
				}
				if (key == "transform")
				{
					if (lua_type(L, idx + 1) == LUA_TSTRING)
						key = lua_tostring(L, idx + 1).ToString();
					else
						return 0;
				}
				switch (key)
				{
					case "class":
						lua_pushstring(L, o.GetType().ToString());
						return 1;
					case "name":
						lua_pushstring(L, o.name);
						return 1;
					case "layer":
						lua_pushnumber(L, o.layer);
						return 1;
					case "active":
						lua_pushboolean(L, o.activeSelf ? 1 : 0);
						return 1;
					case "parent":
						Transform parent = o.transform.parent;
						if (parent != null && parent.gameObject != null)
						{
							if (lua_type(L, idx + 1) == LUA_TSTRING)
								return lua_GameObject_ToLua(L, parent.gameObject, idx + 1);
							lua_pushcsobject(L, parent.gameObject);
							return 1;
						}
						return 0;
					case "tag":
						if (o.tag != null)
						{
							lua_pushstring(L, o.tag);
							return 1;
						}
						return 0;
					case "localScale":
						lua_pushvector3(L, tr.localScale);
						return 1;
					case "localPosition":
						lua_pushvector3(L, tr.localPosition);
						return 1;
					case "position":
						lua_pushvector3(L, tr.position);
						return 1;
					case "localRotation":
						lua_pushquaternion(L, tr.localRotation);
						return 1;
					case "rotation":
						lua_pushquaternion(L, tr.rotation);
						return 1;
					case "localEulerAngles":
						lua_pushvector3(L, tr.localEulerAngles);
						return 1;
					case "eulerAngles":
						lua_pushvector3(L, tr.eulerAngles);
						return 1;
					case "forward":
						lua_pushvector3(L, tr.forward);
						return 1;
					case "right":
						lua_pushvector3(L, tr.right);
						return 1;
					case "up":
						lua_pushvector3(L, tr.up);
						return 1;
					case "rect":
						Camera rectCamera = o.GetComponent<Camera>();
						if (rectCamera != null)
						{
							lua_pushrect(L, rectCamera.rect);
							return 1;
						}
						return 0;
					case "orthographicSize":
						Camera sizeCamera = o.GetComponent<Camera>();
						if (sizeCamera != null)
						{
							lua_pushnumber(L, sizeCamera.orthographicSize);
							return 1;
						}
						return 0;
					default:
						return 0;
				}
			}
			// Snapshot of the name, layer, active state, tag and transform values; rect and
			// orthographicSize are not included.
			lua_newtable(L);
			lua_pushstring(L, "class");
			lua_pushstring(L, o.GetType().ToString());
			lua_settable(L, -3);
			lua_pushstring(L, "name");
			lua_pushstring(L, o.name);
			lua_settable(L, -3);
			lua_pushstring(L, "layer");
			lua_pushnumber(L, o.layer);
			lua_settable(L, -3);
			lua_pushstring(L, "active");
			lua_pushboolean(L, o.activeSelf ? 1 : 0);
			lua_settable(L, -3);
			if (o.tag != null)
			{
				lua_pushstring(L, "tag");
				lua_pushstring(L, o.tag);
				lua_settable(L, -3);
			}
			lua_pushstring(L, "position");
			lua_pushvector3(L, o.transform.position);
			lua_settable(L, -3);
			lua_pushstring(L, "localPosition");
			lua_pushvector3(L, tr.localPosition);
			lua_settable(L, -3);
			lua_pushstring(L, "localScale");
			lua_pushvector3(L, tr.localScale);
			lua_settable(L, -3);
			lua_pushstring(L, "rotation");
			lua_pushquaternion(L, tr.rotation);
			lua_settable(L, -3);
			lua_pushstring(L, "localRotation");
			lua_pushquaternion(L, tr.localRotation);
			lua_settable(L, -3);
			lua_pushstring(L, "localEulerAngles");
			lua_pushvector3(L, tr.localEulerAngles);
			lua_settable(L, -3);
			lua_pushstring(L, "eulerAngles");
			lua_pushvector3(L, tr.eulerAngles);
			lua_settable(L, -3);
			lua_pushstring(L, "forward");
			lua_pushvector3(L, tr.forward);
			lua_settable(L, -3);
			lua_pushstring(L, "right");
			lua_pushvector3(L, tr.right);
			lua_settable(L, -3);
			lua_pushstring(L, "up");
			lua_pushvector3(L, tr.up);
			lua_settable(L, -3);
			return 1;
		}

		/// <summary>
		/// Only numeric keys are applied; they are read as Keyword values, and string keys are
		/// ignored. The extension setter gets the first chance, and a non-negative result from it
		/// ends the call. Every path returns 0, whether or not anything was set.
		/// </summary>
		static int lua_GameObject_FromLua_KV(IntPtr L, GameObject o, int k, int v)
		{
			if (lua_type(L, k) == LUA_TNUMBER)
			{
				Keyword kw = (Keyword)Convert.ToInt32(lua_tonumber(L, k));
				if (delegate_fromlua != null)
				{
					int ret = delegate_fromlua(L, o, kw, v);
					if (ret >= 0)
						return ret;
				}
				int type = lua_type(L, v);
				Camera cam = o.GetComponent<Camera>();
				Transform tr = o.transform;
				switch (kw)
				{
					// Accepts only a light userdata holding a Sprite. A UI Image takes it first;
					// otherwise a SpriteRenderer does, and one is added if missing.
					case Keyword.sprite:
						Sprite sp = null;
						if (type == LUA_TLIGHTUSERDATA)
							sp = lua_tocsobject(L, v) as Sprite;
						if (sp == null)
						{
							Debug.LogError("sprite is null");
							return 0;
						}
						UnityEngine.UI.Image image = o.GetComponent<UnityEngine.UI.Image>();
						if (image != null)
						{
							image.sprite = sp;
							return 0;
						}
						SpriteRenderer sr = o.GetComponent<SpriteRenderer>();
						if (sr == null)
							sr = o.AddComponent<SpriteRenderer>();
						if (sr == null)
							return 0;
						sr.sprite = sp;
						return 0;
					case Keyword.submit:
						return 0;
					case Keyword.selected:
						UnityEngine.UI.InputField input = o.GetComponent<UnityEngine.UI.InputField>();
						bool selected = lua_toboolean(L, v) == 0 ? false : true;
						if (input != null && selected)
							input.Select();
						return 0;
					case Keyword.depth:
						if (cam != null && type == LUA_TNUMBER)
							cam.depth = Convert.ToInt32(lua_tonumber(L, v));
						return 0;
					case Keyword.name:
						if (type == LUA_TSTRING)
							o.name = lua_tostring(L, v).ToString();
						else if (type == LUA_TNUMBER)
							o.name = lua_tonumber(L, v).ToString();
						return 0;
					case Keyword.layer:
						if (type == LUA_TSTRING)
							o.layer = LayerMask.NameToLayer(lua_tostring(L, v).ToString());
						else if (type == LUA_TNUMBER)
							o.layer = Convert.ToInt32(lua_tonumber(L, v));
						return 0;
					case Keyword.active:
						if (type == LUA_TBOOLEAN)
							o.SetActive(lua_toboolean(L, v) == 0 ? false : true);
						return 0;
					case Keyword.tag:
						if (type == LUA_TSTRING)
							o.tag = lua_tostring(L, v).ToString();
						return 0;
					// Particles advance by the time since the last call, so going from 1.0 to 1.5
					// simulates 0.5 s. A time no later than the last one resets the stored time to
					// 0, so going back to 0.5 simulates a further 0.5 s rather than rewinding.
					// Animations are set to the absolute time. The stored time is one static value
					// shared by all objects.
					case Keyword.time:
						if (type == LUA_TNUMBER)
						{
							float time = Convert.ToSingle(lua_tonumber(L, v));
							if (tmp_particale_timestamp >= time)
								tmp_particale_timestamp = 0f;
							ParticleSystem ps = o.GetComponentInChildren<ParticleSystem>();
							if (ps != null)
								ps.Simulate(time - tmp_particale_timestamp, true, false);
							Animation[] anims = o.GetComponentsInChildren<Animation>();
							if (anims != null && anims.Length > 0)
							{
								for (int i = 0; i < anims.Length; ++i)
								{
									if (anims[i].clip != null)
									{
										string clipName = anims[i].clip.name;
										if (anims[i][clipName] != null)
											anims[i][clipName].time = time;
									}
								}
							}
							tmp_particale_timestamp = time;
						}
						return 0;
					// Starts from the camera's current rect. x, y, w or width, and h or height
					// replace parts of it, and other fields are ignored.
					case Keyword.rect:
						if (cam != null && type == LUA_TTABLE)
						{
							Rect rect = new Rect(cam.rect.x, cam.rect.y, cam.rect.width, cam.rect.height);
							int oldTop = lua_gettop(L);
							lua_pushnil(L);
							while (lua_next(L, v) != 0)
							{
								if (lua_type(L, -2) == LUA_TSTRING && lua_type(L, -1) == LUA_TNUMBER)
								{
									string field = lua_tostring(L, -2).ToString();
									if (field == "x")
										rect.x = Convert.ToSingle(lua_tonumber(L, -1));
									else if (field == "y")
										rect.y = Convert.ToSingle(lua_tonumber(L, -1));
									else if (field == "w" || field == "width")
										rect.width = Convert.ToSingle(lua_tonumber(L, -1));
									else if (field == "h" || field == "height")
										rect.height = Convert.ToSingle(lua_tonumber(L, -1));
								}
								lua_pop(L, 1);
							}
							lua_settop(L, oldTop);
							cam.rect = rect;
						}
						return 0;
					case Keyword.orthographicSize:
						if (cam != null && type == LUA_TNUMBER)
						{
							cam.orthographicSize = Convert.ToSingle(lua_tonumber(L, v));
							return 0;
						}
						return 0;
					// The origin overloads keep the components the table leaves out, so {y = 0}
					// moves the object only along y.
					case Keyword.position:
						tr.position = lua_tovector3(L, v, tr.position);
						return 0;
					case Keyword.localPosition:
						tr.localPosition = lua_tovector3(L, v, tr.localPosition);
						return 0;
					case Keyword.localScale:
						tr.localScale = lua_tovector3(L, v, tr.localScale);
						return 0;
					case Keyword.localEulerAngles:
						tr.localEulerAngles = lua_tovector3(L, v, tr.localEulerAngles);
						return 0;
					case Keyword.eulerAngles:
						tr.eulerAngles = lua_tovector3(L, v, tr.eulerAngles);
						return 0;
					case Keyword.rotation:
						tr.rotation = lua_toquaternion(L, v, tr.rotation);
						return 0;
					case Keyword.localRotation:
						tr.localRotation = lua_toquaternion(L, v, tr.localRotation);
						return 0;
					case Keyword.text:
						UnityEngine.UI.Text label = o.GetComponent<UnityEngine.UI.Text>();
						if (label != null)
						{
							if (lua_type(L, v) == LUA_TSTRING)
								label.text = lua_tostring(L, v);
							if (lua_type(L, v) == LUA_TNUMBER)
								label.text = lua_tonumber(L, v).ToString();
							return 0;
						}
						TextMesh mesh = o.GetComponent<TextMesh>();
						if (mesh != null)
						{
							if (lua_type(L, v) == LUA_TSTRING)
								mesh.text = Convert.ToString(lua_tocsobject(L, v));
							if (lua_type(L, v) == LUA_TNUMBER)
								mesh.text = lua_tonumber(L, v).ToString();
							return 0;
						}
						return 0;
					// Reads size as a number, and style as a FontStyle number or as a
					// case-sensitive name.
					case Keyword.font:
						UnityEngine.UI.Text fontLabel = o.GetComponent<UnityEngine.UI.Text>();
						if (fontLabel != null)
						{
							int oldTop = lua_gettop(L);
							if (lua_type(L, v) == LUA_TTABLE)
							{
								lua_getfield(L, v, "size");
								if (lua_type(L, oldTop + 1) == LUA_TNUMBER)
									fontLabel.fontSize = Convert.ToInt32(lua_tonumber(L, oldTop + 1));
								lua_pop(L, 1);
								lua_getfield(L, v, "style");
								if (lua_type(L, oldTop + 1) == LUA_TNUMBER)
									fontLabel.fontStyle = (FontStyle)Convert.ToInt32(lua_tonumber(L, oldTop + 1));
								else if (lua_type(L, oldTop + 1) == LUA_TSTRING)
									fontLabel.fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), lua_tostring(L, oldTop + 1));
								lua_pop(L, 1);
							}
							lua_settop(L, oldTop);
						}
						return 0;
					// A Text takes the colour only from a table. An Image takes whatever
					// lua_tocolor returns, so a non-table value gives it transparent black.
					case Keyword.color:
						UnityEngine.UI.Text colorLabel = o.GetComponent<UnityEngine.UI.Text>();
						if (colorLabel != null)
						{
							if (lua_type(L, v) == LUA_TTABLE)
								colorLabel.color = lua_tocolor(L, v);
							return 0;
						}
						UnityEngine.UI.Image colorImage = o.GetComponent<UnityEngine.UI.Image>();
						if (colorImage != null)
						{
							colorImage.color = lua_tocolor(L, v);
							return 0;
						}
						return 0;
					default:
						return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Applies every pair of the table at idx. lua_next has no defined order, so when two keys
		/// touch the same property, such as position and localPosition, which one is applied last
		/// is not fixed.
		/// </summary>
		static int lua_GameObject_FromLua(IntPtr L, GameObject o, int idx)
		{
			if (o == null)
				return 0;
			if (lua_type(L, idx) != LUA_TTABLE)
				return 0;
			int oldTop = lua_gettop(L);
			lua_pushnil(L);
			while (lua_next(L, idx) != 0)
			{
				lua_GameObject_FromLua_KV(L, o, oldTop + 1, oldTop + 2);
				lua_pop(L, 1);
			}
			lua_settop(L, oldTop);
			return 0;
		}

		/// <summary>
		/// Queues an event only for an object that already has a handle, and only when the global
		/// g_unity_event_array is a table. It appends {object, event name, arg1, arg2, ...} at
		/// length + 1: with two queued entries, the new one goes to index 3, with its arguments
		/// from field 3 on. Always returns 0.
		/// </summary>
		public static int lua_pushevent(IntPtr L, object o, string evt, params object[] args)
		{
			if (o != null && evt != null && map.ContainsKey(o))
			{
				int oldTop = lua_gettop(L);
				lua_getglobal(L, "g_unity_event_array");
				if (lua_type(L, oldTop + 1) == LUA_TTABLE)
				{
					uint n = lua_objlen(L, oldTop + 1);
					lua_pushnumber(L, n + 1);
					lua_newtable(L);
					lua_pushnumber(L, 1);
					lua_pushcsobject(L, o);
					lua_settable(L, -3);
					lua_pushnumber(L, 2);
					lua_pushstring(L, evt);
					lua_settable(L, -3);
					for (int i = 0; i < args.Length; ++i)
					{
						lua_pushnumber(L, 3 + i);
						lua_pushcsobject(L, args[i]);
						lua_settable(L, -3);
					}
					lua_settable(L, -3);
				}
				lua_pop(L, 1);
				lua_settop(L, oldTop);
			}
			return 0;
		}

		/// <summary>
		/// Pre-order walk over go and every descendant, whether active or not.
		/// </summary>
		public static void ForeachObject(GameObject go, Action<GameObject> e)
		{
			if (go == null || e == null)
				return;
			e(go);
			foreach (Transform child in go.transform)
			{
				ForeachObject(child.gameObject, e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Unity_Call(IntPtr L)
		{
			// Queued calls run before the direct one, so their order relative to it is kept.
			lua_Unity_Flush(L);
			return lua_method_wrapper(L, 1);
		}

		/// <summary>
		/// Each entry of the global g_from_lua_array is a list of values. The values are pushed
		/// after the array and the entry, starting at slot oldTop + 3, and lua_method_wrapper is
		/// given oldTop + 4, the slot of the entry's second value. After all entries have run,
		/// indices 1 to n are set to nil, which empties the queue.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Unity_Flush(IntPtr L)
		{
			int oldTop = lua_gettop(L);
			lua_getglobal(L, "g_from_lua_array");
			if (lua_type(L, oldTop + 1) == LUA_TTABLE)
			{
				uint n = lua_objlen(L, oldTop + 1);
				if(n > 0)
				{
					for(uint i=1; i<=n; ++i)
					{
						lua_pushnumber(L, i);
						lua_gettable(L, oldTop+1);
						uint c = lua_objlen(L, oldTop+2);
						for(uint j=1; j <= c; ++j)
						{
							lua_pushnumber(L, j);
							lua_gettable(L, oldTop+2);
						}

						lua_method_wrapper(L, oldTop+4);
						lua_settop(L, oldTop+1);
					}
					for(uint i=1; i<=n; ++i)
					{
						lua_pushnumber(L, i);
						lua_pushnil(L);
						lua_settable(L, -3);
					}
				}
			}
			lua_pop(L, 1);
			lua_settop(L, oldTop);
			return 0;
		}

		/// <summary>
		/// Pushes true while the handle at index 1 is still in revers_map, and false once it has
		/// been freed or released.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Unity_Check(IntPtr L)
		{
			int oldTop = lua_gettop(L);
			try
			{
				IntPtr ptr = lua_tocsharpdata(L, 1);
				if (revers_map.ContainsKey(ptr.ToInt32()))
				{
					lua_pushboolean(L, 1);
				}
				else
				{
					lua_pushboolean(L, 0);
				}
				return 1;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				lua_settop(L, oldTop);
				return 0;
			}
		}

		/// <summary>
		/// A number is logged as its text; any other non-string value arrives as null.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Debug_Log(IntPtr L)
		{
			string str = lua_tostring(L, 1);
			Debug.Log (str);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Debug_LogWarning(IntPtr L)
		{
			string str = lua_tostring(L, 1);
			Debug.LogWarning (str);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Debug_LogError(IntPtr L)
		{
			string str = lua_tostring(L, 1);
			Debug.LogError (str);
			return 0;
		}

		/// <summary>
		/// These callbacks read their arguments from index 2 on, so they expect the Srp table at
		/// index 1, as a method-style call such as Srp:Calc_x(a, b) supplies.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_GetRandom(IntPtr L)
		{
			string str = srp.GetRandom();
			lua_pushstring(L, str);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Calc_x(IntPtr L)
		{
			string x = srp.Calc_x(lua_tostring(L, 2), lua_tostring(L, 3));
			lua_pushstring(L, x);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Calc_A(IntPtr L)
		{
			string A = srp.Calc_A();
			lua_pushstring(L, A);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Calc_M(IntPtr L)
		{
			string M = srp.Calc_M(lua_tostring(L, 2), lua_tostring(L, 3), null);
			lua_pushstring(L, M);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Calc_v(IntPtr L)
		{
			string v = srp.Calc_v();
			lua_pushstring(L, v);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Verify(IntPtr L)
		{
			bool b = srp.Verify(lua_tostring(L, 2));
			lua_pushboolean(L, b ? 1 : 0);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_Set_x(IntPtr L)
		{
			srp.Set_x(lua_tostring(L, 2));
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int lua_Srp_setI(IntPtr L)
		{
			srp.setI(lua_tostring(L, 2));
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int lua_Dradetix_RegisterHandler(IntPtr L) {
            Dradetix.Instance.RegisterHandler();
            return 0;
        }

        /// <summary>
        /// Passes the name at index 1, and a deep copy of the table at index 2 (null when that
        /// value is not a table), to SDKMain. A null result returns nothing to Lua. Exceptions are
        /// logged and swallowed, so Lua sees no values rather than an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int lua_Dradetix_Call(IntPtr L) {
            try {
                var o = SDKMain.msInst.OnCall(lua_tostring(L, 1).ToString(), lua_tocsobjectv2(L, 2) as Dictionary<object, object>);
                if (o == null)
                    return 0;
                lua_pushcsobject(L, o);
                return 1;
            } catch (Exception err) {
                Debug.LogError(err);
                return 0;
            }
        }

        /// <summary>
        /// Does nothing when no Timer instance exists; the delta comes from index 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int lua_Dradetix_DealTick(IntPtr L) {
            if (Timer.msInst) {
                float deltaTime = Convert.ToSingle(lua_tonumber(L, 1));
                Timer.msInst.DealTick(deltaTime);
            }
            return 0;
        }

		/// <summary>
		/// Builds the script environment. It opens the libraries, tunes the JIT on Android, fixes
		/// the screen height, and registers the globals Unity, Debug, Srp, Dradetix, the static
		/// wrappers and Global.
		/// </summary>
		public static int lua_UnityInit (IntPtr L) {
			// The collector is paused while the standard libraries load and is restarted
			// afterwards.
			lua_gc (L, LUA_GCSTOP, 0);
			luaL_openlibs(L);
			lua_gc (L, LUA_GCRESTART, 0);
			if (GetPlatformName ()== "android") {
				// Sets the JIT's sizemcode and maxmcode options to 512 each and runs an empty
				// loop. A load or run failure is logged through report, and setup continues.
				string str = "require('jit.opt').start('sizemcode=512','maxmcode=512')\nfor i=1, 100 do end";
				string s = "init";
				int status = (luaL_loadbuffer (L, str, (uint)strlen(str), s) != 0 || docall(L, 0, 1) != 0) ? 1 : 0;
				report (L, status);
			}

            // The screen is scaled to a height of 640 with the aspect ratio kept and the width
            // rounded up: 1920 x 1080 gives a ratio of 1.6875 and a width of 1138. These values
            // are published later as Global.Screen.
            int width = Screen.width;
            int height = Screen.height;
            float ratio_now = height / 640.0f;
            width = Mathf.CeilToInt(width / ratio_now);
            height = 640;
            Screen.SetResolution(width, 640, true);

			// lua_setglobal pops the new table and lua_getglobal pushes it back so fields can be
			// added. None of these tables is popped after its fields are set, so each one stays on
			// the stack.
			lua_newtable(L);
			lua_setglobal (L, "Unity");
			lua_getglobal (L, "Unity");
			lua_pushstring (L, "Call");
			// Each callback is wrapped and kept alive by the C# overload of
			// lua_pushstdcallcfunction.
			lua_pushstdcallcfunction (L, lua_Unity_Call);
			lua_settable(L, -3);
			lua_pushstring (L, "Flush");
			lua_pushstdcallcfunction (L, lua_Unity_Flush);
			lua_settable(L, -3);
			lua_pushstring (L, "Check");
			lua_pushstdcallcfunction(L, lua_Unity_Check);
			lua_settable(L, -3);

			lua_newtable (L);
			lua_setglobal (L, "Debug");
			lua_getglobal (L, "Debug");

			lua_pushstring (L, "Log");
			lua_pushstdcallcfunction (L, lua_Debug_Log);
			lua_settable(L, -3);
			lua_pushstring (L, "LogWarning");
			lua_pushstdcallcfunction (L, lua_Debug_LogWarning);
			lua_settable(L, -3);
            lua_pushstring (L, "LogError");
            lua_pushstdcallcfunction (L, lua_Debug_LogError);
			lua_settable(L, -3);

			lua_newtable (L);
			lua_setglobal (L, "Srp");
			lua_getglobal (L, "Srp");

			lua_pushstring (L, "GetRandom");
			lua_pushstdcallcfunction (L, lua_Srp_GetRandom);
			lua_settable(L, -3);
			lua_pushstring (L, "Calc_x");
			lua_pushstdcallcfunction (L, lua_Srp_Calc_x);
			lua_settable(L, -3);
			lua_pushstring (L, "Calc_A");
			lua_pushstdcallcfunction (L, lua_Srp_Calc_A);
			lua_settable(L, -3);
			lua_pushstring (L, "Calc_M");
			lua_pushstdcallcfunction (L, lua_Srp_Calc_M);
			lua_settable(L, -3);
			lua_pushstring (L, "Calc_v");
			lua_pushstdcallcfunction (L, lua_Srp_Calc_v);
			lua_settable(L, -3);
			lua_pushstring (L, "Verify");
			lua_pushstdcallcfunction (L, lua_Srp_Verify);
			lua_settable(L, -3);
			lua_pushstring (L, "Set_x");
			lua_pushstdcallcfunction (L, lua_Srp_Set_x);
			lua_settable(L, -3);
			lua_pushstring (L, "setI");
			lua_pushstdcallcfunction (L, lua_Srp_setI);
			lua_settable(L, -3);

			lua_newtable (L);
			lua_setglobal (L, "Dradetix");
			lua_getglobal (L, "Dradetix");

			lua_pushstring (L, "RegisterHandler");
			lua_pushstdcallcfunction (L, lua_Dradetix_RegisterHandler);
			lua_settable(L, -3);
			lua_pushstring (L, "Call");
			lua_pushstdcallcfunction (L, lua_Dradetix_Call);
			lua_settable(L, -3);
			lua_pushstring (L, "DealTick");
			lua_pushstdcallcfunction (L, lua_Dradetix_DealTick);
			lua_settable(L, -3);

			AssemblyCache.ImportNamespace("UnityEngine");

			// Each global is a light-userdata handle to a new StaticWraper, and the handle keeps
			// that wrapper alive in map.
			lua_pushcsobject(L, new StaticWraper(StaticType.GAMEOBJECT));
			lua_setglobal(L, "GameObject");
			lua_pushcsobject(L, new StaticWraper(StaticType.GC));
			lua_setglobal(L, "GC");
			lua_pushcsobject(L, new StaticWraper(StaticType.ACTIVATOR));
			lua_setglobal(L, "Activator");
			lua_pushcsobject(L, new StaticWraper(StaticType.APPLICATION));
			lua_setglobal(L, "Application");
			lua_pushcsobject(L, new StaticWraper(StaticType.PHYSICS));
			lua_setglobal(L, "Physics");
			lua_pushcsobject(L, new StaticWraper(StaticType.RESOURCES));
			lua_setglobal(L, "Resources");
			lua_pushcsobject(L, new StaticWraper(StaticType.GUI));
			lua_setglobal(L, "GUI");
			lua_pushcsobject(L, new StaticWraper(StaticType.EVENT));
			lua_setglobal (L, "Event");
			lua_pushcsobject(L, new StaticWraper(StaticType.QUATERNION));
			lua_setglobal(L, "Quaternion");
			lua_pushcsobject(L, new StaticWraper(StaticType.VECTOR3));
			lua_setglobal(L, "Vector3");
			lua_pushcsobject(L, new StaticWraper(StaticType.ASSETDATABASE));
			lua_setglobal(L, "AssetDatabase");
			lua_pushcsobject(L, new StaticWraper(StaticType.BUILDPIPELINE));
			lua_setglobal(L, "BuildPipeline");
			lua_pushcsobject(L, new StaticWraper(StaticType.PREFABUTILITY));
			lua_setglobal(L, "PrefabUtility");
			lua_pushcsobject(L, new StaticWraper(StaticType.SELECTION));
			lua_setglobal(L, "Selection");
			lua_pushcsobject(L, new StaticWraper(StaticType.DIRECTORY));
			lua_setglobal(L, "Directory");
			lua_pushcsobject(L, new StaticWraper(StaticType.WWW));
			lua_setglobal(L, "WWW");
			lua_pushcsobject(L, new StaticWraper(StaticType.SYSTEM));
			lua_setglobal(L, "System");
			lua_pushcsobject(L, new StaticWraper(StaticType.THREAD));
			lua_setglobal(L, "Thread");
			lua_pushcsobject(L, new StaticWraper(StaticType.ANYSDK));
			lua_setglobal(L, "AnySDK");
			lua_pushcsobject(L, new StaticWraper(StaticType.TEXTURE));
			lua_setglobal(L, "Texture");
			lua_pushcsobject(L, new StaticWraper(StaticType.SPRITE));
			lua_setglobal(L, "Sprite");
			lua_pushcsobject(L, new StaticWraper(StaticType.NETWORK));
			lua_setglobal(L, "Network");
			lua_pushcsobject(L, new StaticWraper(StaticType.CLIENT));
			lua_setglobal(L, "Client");
			lua_pushcsobject(L, new StaticWraper(StaticType.PLANE));
			lua_setglobal(L, "Plane");
			lua_pushcsobject(L, new StaticWraper(StaticType.SCREEN));
			lua_setglobal(L, "Screen");
			lua_pushcsobject(L, new StaticWraper(StaticType.QUALITYSETTINGS));
			lua_setglobal(L, "QualitySettings");
			lua_pushcsobject(L, new StaticWraper(StaticType.ASSETBUNDLE));
			lua_setglobal(L, "AssetBundle");
			lua_pushcsobject(L, new StaticWraper(StaticType.EDITORUTILITY));
			lua_setglobal(L, "EditorUtility");
			lua_pushcsobject(L, new StaticWraper(StaticType.GPS));
			lua_setglobal(L, "GPS");
			lua_pushcsobject (L, new StaticWraper (StaticType.LAYERMASK));
			lua_setglobal (L, "LayerMask");
			lua_pushcsobject (L, new StaticWraper (StaticType.FFI));
			lua_setglobal (L, "FFI");
			lua_pushcsobject (L, new StaticWraper (StaticType.REFLECTION));
			lua_setglobal (L, "Reflection");
			lua_pushcsobject (L, new StaticWraper (StaticType.TEXTUREIMPORTER));
			lua_setglobal (L, "TextureImporter");
			lua_pushcsobject (L, new StaticWraper (StaticType.MATERIAL));
			lua_setglobal (L, "Material");
			lua_pushcsobject (L, new StaticWraper (StaticType.SHADER));
			lua_setglobal (L, "Shader");

            lua_newtable(L);
            lua_setglobal(L, "Global");
            lua_getglobal (L, "Global");

            // The SDK values are added only when SDKMain has an instance; the path and platform
            // fields below are always set.
            if (SDKMain.msInst != null) {
                lua_pushstring (L, "version");
				lua_pushnumber (L, SDKMain.msInst.version);
				lua_settable(L, -3);

				lua_pushstring (L, "thread_num");
				lua_pushnumber (L, SDKMain.msInst.thread_num);
				lua_settable(L, -3);

				lua_pushstring (L, "url");
				lua_pushstring (L, SDKMain.msInst.url + "/" + GetPlatformName ());
				lua_settable(L, -3);

				lua_pushstring (L, "loglevel");
				lua_pushstring (L, SDKMain.msInst.loglevel);
				lua_settable(L, -3);

				lua_pushstring (L, "debug");
				lua_pushboolean (L, SDKMain.msInst.debug ? 1 : 0);
				lua_settable(L, -3);

				lua_pushstring (L, "local_flag");
				lua_pushboolean (L, SDKMain.msInst.local_flag ? 1 : 0);
				lua_settable(L, -3);

				lua_pushstring (L, "login_server_id");
				lua_pushnumber (L, SDKMain.msInst.login_server_id);
				lua_settable (L, -3);

				lua_pushstring (L, "update_flag");
				lua_pushboolean (L, SDKMain.msInst.update_flag ? 1 : 0);
				lua_settable(L, -3);

				lua_pushstring(L, "release_flag");
				lua_pushboolean (L, SDKMain.msInst.release_flag ? 1 : 0);
				lua_settable(L, -3);

				lua_pushstring (L, "GameRoot");
				lua_pushcsobject (L, SDKMain.msInst.GameRoot);
				lua_settable(L, -3);
			}
			lua_pushstring (L, "AppPath");
			lua_pushstring (L, Application.dataPath);
			lua_settable(L, -3);

			lua_pushstring (L, "persistentDataPath");
			lua_pushstring (L, Application.persistentDataPath);
			lua_settable(L, -3);

			lua_pushstring (L, "streamingAssetsPath");
			lua_pushstring (L, Application.streamingAssetsPath);
			lua_settable(L, -3);

			lua_pushstring(L, "PlatformName");
			lua_pushstring(L, GetPlatformName ());
			lua_settable(L, -3);

			lua_pushstring (L, "FrameRate");
			lua_pushnumber (L, Application.targetFrameRate);
			lua_settable(L, -3);

			lua_pushstring (L, "timezone");
			var tt = TimeZone.CurrentTimeZone;
			// The negated UTC offset in seconds, that is, what must be added to local time to
			// reach UTC: UTC+8 gives -28800.
			lua_pushnumber (L, -Math.Floor (tt.GetUtcOffset (DateTime.Now).TotalSeconds));
			lua_settable (L, -3);

			lua_pushstring (L, "Screen");
			lua_newtable (L);
			lua_pushstring (L, "width");
			lua_pushnumber (L, width);
			lua_settable (L, -3);
			lua_pushstring (L, "height");
			lua_pushnumber (L, height);
			lua_settable (L, -3);
			lua_settable (L, -3);

			lua_pushstring (L, "Color");
			lua_newtable (L);
			lua_pushstring (L, "red");
			lua_pushcolor (L, Color.red);
			lua_settable (L, -3);
			lua_pushstring (L, "white");
			lua_pushcolor (L, Color.white);
			lua_settable (L, -3);
			lua_pushstring (L, "green");
			lua_pushcolor (L, Color.green);
			lua_settable (L, -3);
			lua_pushstring (L, "blue");
			lua_pushcolor (L, Color.blue);
			lua_settable (L, -3);
			lua_settable (L, -3);

			// The numbers must match the Keyword enum, since lua_GameObject_FromLua_KV casts them
			// back to it.
			lua_pushstring (L, "keyword");
			lua_newtable (L);
			lua_pushstring (L, "sprite");
			lua_pushnumber (L, 1);
			lua_settable (L, -3);
			lua_pushstring (L, "depth");
			lua_pushnumber (L, 2);
			lua_settable (L, -3);
			lua_pushstring (L, "name");
			lua_pushnumber (L, 3);
			lua_settable (L, -3);
			lua_pushstring (L, "layer");
			lua_pushnumber (L, 4);
			lua_settable (L, -3);
			lua_pushstring (L, "active");
			lua_pushnumber (L, 5);
			lua_settable (L, -3);
			lua_pushstring (L, "tag");
			lua_pushnumber (L, 6);
			lua_settable (L, -3);
			lua_pushstring (L, "time");
			lua_pushnumber (L, 7);
			lua_settable (L, -3);
			lua_pushstring (L, "rect");
			lua_pushnumber (L, 8);
			lua_settable (L, -3);
			lua_pushstring (L, "orthographicSize");
			lua_pushnumber (L, 9);
			lua_settable (L, -3);
			lua_pushstring (L, "position");
			lua_pushnumber (L, 10);
			lua_settable (L, -3);
			lua_pushstring (L, "localPosition");
			lua_pushnumber(L, 11);
			lua_settable(L, -3);
			lua_pushstring (L, "localScale");
			lua_pushnumber(L, 12);
			lua_settable(L, -3);
			lua_pushstring (L, "localEulerAngles");
			lua_pushnumber (L, 13);
			lua_settable (L, -3);
			lua_pushstring (L, "eulerAngles");
			lua_pushnumber (L, 14);
			lua_settable (L, -3);
			lua_pushstring (L, "rotation");
			lua_pushnumber(L, 15);
			lua_settable(L, -3);
			lua_pushstring (L, "localRotation");
			lua_pushnumber(L, 16);
			lua_settable(L, -3);
			lua_pushstring (L, "text");
			lua_pushnumber (L, 17);
			lua_settable (L, -3);
			lua_pushstring (L, "font");
			lua_pushnumber (L, 18);
			lua_settable (L, -3);
			lua_pushstring (L, "color");
			lua_pushnumber (L, 19);
			lua_settable (L, -3);
			lua_pushstring (L, "width");
			lua_pushnumber (L, 20);
			lua_settable (L, -3);
			lua_pushstring (L, "height");
			lua_pushnumber (L, 21);
			lua_settable (L, -3);
			lua_pushstring (L, "alpha");
			lua_pushnumber (L, 22);
			lua_settable (L, -3);
			lua_pushstring (L, "password");
			lua_pushnumber (L, 23);
			lua_settable (L, -3);
			lua_pushstring (L, "value");
			lua_pushnumber (L, 24);
			lua_settable (L, -3);
			lua_pushstring (L, "submit");
			lua_pushnumber (L, 25);
			lua_settable (L, -3);
			lua_pushstring (L, "selected");
			lua_pushnumber (L, 26);
			lua_settable (L, -3);
			lua_pushstring (L, "batch");
			lua_pushnumber (L, 27);
			lua_settable (L, -3);
			lua_pushstring (L, "clip");
			lua_pushnumber (L, 28);
			lua_settable (L, -3);
			lua_pushstring (L, "pivot");
			lua_pushnumber (L, 29);
			lua_settable (L, -3);
			lua_pushstring (L, "MakePixelPerfect");
			lua_pushnumber (L, 30);
			lua_settable (L, -3);
			// Stores keyword in Global, which is still on the stack below the key.
			lua_settable(L, -3);

			// These run last, after every global above exists.
			lua_PreUpdate (L);
			lua_PostUpdate (L);
			lua_init (L);
			return 1;
		}
	}
}
