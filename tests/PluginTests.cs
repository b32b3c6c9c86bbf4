/*
 * Captures console output, then checks that Load logs its banner and that joins after it no longer
 * leave the browser refreshing.
 */
using System;
using System.IO;
using Sons.Gui.Multiplayer;
using Xunit;

namespace ServerQueFix.Tests
{
    public class PluginTests
    {
        [Fact]
        public void LoadLogsAndJoinCancelsRefresh()
        {
            StringWriter output = new();
            // Redirected before Load, so its log lines land here.
            Console.SetOut(output);
            // The baseline join before Load must leave refreshing on.
            ServerInfoGuiItem before = new();
            before.DoJoin();
            Assert.True(before._dedicatedBrowser.Refreshing);

            new Plugin().Load();
            Assert.Contains("Plugin ServerQueFix is loaded!", output.ToString());
            ServerInfoGuiItem after = new();
            after.DoJoin();
            Assert.False(after._dedicatedBrowser.Refreshing);
            Assert.Contains("[Info   :ServerQueFix] Server Queing Disabled", output.ToString());
        }
    }
}
