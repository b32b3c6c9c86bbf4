/*
 * A BepInEx IL2CPP plugin that adds a Harmony postfix to ServerInfoGuiItem.DoJoin. Load registers
 * a shared log source and applies the patch, which logs a line and calls CancelRefresh on the
 * item's dedicated browser.
 */
using BepInEx;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using Sons.Gui.Multiplayer;

namespace ServerQueFix
{
    public static class MyPluginInfo
    {
        public const string PLUGIN_GUID = "ServerQueFix";
        public const string PLUGIN_NAME = "ServerQueFix";
        public const string PLUGIN_VERSION = "1.0.0";
    }

    /// <summary>
    /// The attribute reads Plugin's constants, not MyPluginInfo's, so the loaded GUID is
    /// "Quanevia.ServerQueFix".
    /// </summary>
    [BepInPlugin(Plugin.PLUGIN_GUID, Plugin.PLUGIN_NAME, Plugin.PLUGIN_VERSION)]
    public class Plugin : BasePlugin

    {
        public const string PLUGIN_GUID = "Quanevia.ServerQueFix";
        public const string PLUGIN_NAME = "ServerQueFix";
        public const string PLUGIN_VERSION = "1.0.0";
        const string author = "QuaneVia";
        /// <summary>
        /// Static so the patch method can log through it; Load adds it to Logger.Sources.
        /// </summary>
        public static ManualLogSource ServerQueFix = new("ServerQueFix");

        public override void Load()
        {
            Logger.Sources.Add(ServerQueFix);
            Log.LogInfo($"Plugin {PLUGIN_NAME} is loaded!");

            // Only the Harmony-attributed methods in ServerQueFixPatches are applied.
            Harmony.CreateAndPatchAll(typeof(ServerQueFixPatches));
        }

        public class ServerQueFixPatches
        {
            /// <summary>
            /// As a postfix, this runs after DoJoin returns, every time a join starts from a server
            /// item.
            /// </summary>
            [HarmonyPostfix, HarmonyPatch(typeof(Sons.Gui.Multiplayer.ServerInfoGuiItem), nameof(ServerInfoGuiItem.DoJoin))]
            public static void DedicatedServerPostFix(ref ServerInfoGuiItem __instance)

            {
                ServerQueFix.LogInfo("Server Queing Disabled");
                __instance._dedicatedBrowser.CancelRefresh();
            }
        }
    }
}
