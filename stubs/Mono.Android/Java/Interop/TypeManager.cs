// Stand-in of Java.Interop.TypeManager's package registrations: a binding's
// __TypeRegistrations names, per Java package, how to find the managed class of a Java class
// (the Java VM stand-in calls its RegisterPackages when it reads the binding).
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
            {
                for (var i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add((packages[i], lookups[i]));
            }
        }

        /// <summary>The managed name of a Java class in a sorted "java/Name:Managed.Name" list; null if absent.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                if (mapping.Length > javaType.Length && mapping[javaType.Length] == ':' && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1);
            }
            return null;
        }

        internal static Type Lookup(string javaType)
        {
            var package = javaType.Substring(0, Math.Max(0, javaType.LastIndexOf('/')));
            lock (packages)
            {
                foreach (var (name, lookup) in packages)
                {
                    if (name == package && lookup(javaType) is Type type)
                        return type;
                }
            }
            return null;
        }
    }
}
