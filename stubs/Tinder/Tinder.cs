// Stand-in for the Tinder library's namespace: TranView names it in a using and calls nothing of it.
namespace Tinder
{
}
