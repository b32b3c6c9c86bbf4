/*
 * Loads the plugin, joins one server, and prints whether browsing still refreshes.
 */
#:project ../src/ServerQueFix.csproj
#:property PublishAot=false
using ServerQueFix;
using Sons.Gui.Multiplayer;

new Plugin().Load();
ServerInfoGuiItem server = new();
server.DoJoin();
Console.WriteLine($"Browser refreshing: {server._dedicatedBrowser.Refreshing}");
