// Stand-in for the Facebook.MiniJSON JSON helper: GAircraft.cs only names the namespace.
namespace Facebook.MiniJSON
{
}
