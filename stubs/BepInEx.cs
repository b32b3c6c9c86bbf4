// Stand-in for the BepInEx (IL2CPP) loader and HarmonyX's CreateAndPatchAll: only what the plugin calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
        public string GUID { get; } = guid;
        public string Name { get; } = name;
        public string Version { get; } = version;
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static List<ManualLogSource> Sources { get; } = new();
    }

    public class ManualLogSource(string sourceName)
    {
        public void LogInfo(object data)
        {
            if (Logger.Sources.Contains(this))
            {
                Console.WriteLine($"[Info   :{sourceName}] {data}");
            }
        }
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        protected BasePlugin()
        {
            Log = new(GetType().GetCustomAttribute<BepInPlugin>().Name);
            Logger.Sources.Add(Log);
        }

        public ManualLogSource Log { get; }

        public abstract void Load();
    }
}

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        extension(Harmony)
        {
            // HarmonyX returns the new Harmony, named by a generated id by default; this stub
            // returns nothing and names it by type.
            public static void CreateAndPatchAll(Type type) => new Harmony(type.FullName).CreateClassProcessor(type).Patch();
        }
    }
}
