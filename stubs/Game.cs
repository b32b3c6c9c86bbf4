// Stand-in for the game's multiplayer list: only what the plugin calls.
namespace Sons.Gui.Multiplayer
{
    public class DedicatedServerBrowser
    {
        public bool Refreshing;

        public void CancelRefresh()
        {
            Refreshing = false;
        }
    }

    public class ServerInfoGuiItem
    {
        public DedicatedServerBrowser _dedicatedBrowser = new();

        public void DoJoin()
        {
            _dedicatedBrowser.Refreshing = true;
        }
    }
}
