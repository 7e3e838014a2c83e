/*
 * Resolves a type name by searching every loaded assembly, first for the bare name and then
 * prefixed with each imported namespace in import order. ImportNamespace ignores duplicates. Only
 * found types are cached, so a name that fails is searched again on every call.
 */
using System;
using System.Collections.Generic;

namespace SDK
{
    /// <summary>
    /// Finds types by name in the loaded assemblies, trying the bare name first and then the
    /// name under each imported namespace; answers are cached.
    /// </summary>
    public static class AssemblyCache
    {
        static List<string> namespaces = new List<string>();
        static Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static void ImportNamespace(string ns)
        {
            if (!namespaces.Contains(ns))
            {
                namespaces.Add(ns);
            }
        }

        public static Type FindType(string name)
        {
            Type type;
            if (types.TryGetValue(name, out type))
            {
                return type;
            }
            type = Search(name);
            // The first match wins: with System and UI imported, "Foo" tries Foo, then System.Foo,
            // then UI.Foo.
            for (int i = 0; type == null && i < namespaces.Count; i++)
            {
                type = Search(namespaces[i] + "." + name);
            }
            if (type != null)
            {
                // The result is cached under the name as asked, so importing another namespace
                // later does not change an answer already found.
                types[name] = type;
            }
            return type;
        }

        static Type Search(string fullname)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullname);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
