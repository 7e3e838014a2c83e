/* Stand-in for the game's custom LuaJIT build's extra exports (lua_pushstdcallcfunction,
 * lua_tocsharpdata, _luaL_loadbuffer, lua_mainthread, lua_init), on top of Debian's LuaJIT. The
 * build links it against libluajit-5.1 as libluajit.so, so the stock API resolves through it.
 * lua_init loads lua/main.lua from the folder of this library, then the script named by the
 * environment variable GAME_SCRIPT, if set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <lua.h>
#include <lauxlib.h>

typedef int (*cs_function)(lua_State *L);

static char mainthread_key;

/* Calls the C# function kept in upvalue 1. A negative count means it left an error message on
 * top: the error is raised here, in C, because a Lua error must not unwind through C# frames. */
static int call_cs(lua_State *L)
{
    cs_function fn = (cs_function)lua_touserdata(L, lua_upvalueindex(1));
    int n = fn(L);
    return n < 0 ? lua_error(L) : n;
}

void lua_pushstdcallcfunction(lua_State *L, cs_function fn)
{
    lua_pushlightuserdata(L, (void *)fn);
    lua_pushcclosure(L, call_cs, 1);
}

/* C# hands objects to Lua as light userdata whose pointer value is a small integer handle. */
void *lua_tocsharpdata(lua_State *L, int idx)
{
    return lua_type(L, idx) == LUA_TLIGHTUSERDATA ? lua_touserdata(L, idx) : NULL;
}

int _luaL_loadbuffer(lua_State *L, const char *buff, const char *name)
{
    return luaL_loadbuffer(L, buff, strlen(buff), name);
}

/* The stock API has no way to reach the main thread from a coroutine: lua_init records it in
 * the registry. */
lua_State *lua_mainthread(lua_State *L)
{
    lua_State *main;
    lua_pushlightuserdata(L, &mainthread_key);
    lua_rawget(L, LUA_REGISTRYINDEX);
    main = lua_tothread(L, -1);
    lua_pop(L, 1);
    return main != NULL ? main : L;
}

/* Runs a file in protected mode; an error goes to the script's Debug.LogError, or to stderr
 * before that exists. */
static void dofile(lua_State *L, const char *path)
{
    int top = lua_gettop(L);
    lua_getglobal(L, "debug");
    lua_getfield(L, -1, "traceback");
    if (luaL_loadfile(L, path) != 0 || lua_pcall(L, 0, 0, top + 2) != 0) {
        lua_getglobal(L, "Debug");
        if (lua_istable(L, -1)) {
            lua_getfield(L, -1, "LogError");
            lua_pushvalue(L, -3);
            lua_pcall(L, 1, 0, 0);
        } else {
            fprintf(stderr, "lua_init: %s\n", lua_tostring(L, -2));
        }
    }
    lua_settop(L, top);
}

void lua_init(lua_State *L)
{
    Dl_info info;
    char dir[4096] = ".";
    char path[4200];
    const char *script = getenv("GAME_SCRIPT");
    char *slash;

    lua_pushlightuserdata(L, &mainthread_key);
    lua_pushthread(L);
    lua_rawset(L, LUA_REGISTRYINDEX);

    if (dladdr((void *)lua_init, &info) && info.dli_fname != NULL) {
        snprintf(dir, sizeof dir, "%s", info.dli_fname);
        slash = strrchr(dir, '/');
        if (slash != NULL)
            *slash = '\0';
        else
            strcpy(dir, ".");
    }
    /* require finds the game's other scripts next to main.lua. */
    lua_getglobal(L, "package");
    lua_getfield(L, -1, "path");
    lua_pushfstring(L, "%s/lua/?.lua;%s", dir, lua_tostring(L, -1));
    lua_setfield(L, -3, "path");
    lua_pop(L, 2);

    snprintf(path, sizeof path, "%s/lua/main.lua", dir);
    dofile(L, path);
    if (script != NULL && *script != '\0')
        dofile(L, script);
}
