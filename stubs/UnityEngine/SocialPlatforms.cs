// Stand-in for the Unity engine (not Unity's code): the social platforms namespace that a script
// names in a using line; the game calls nothing in it, so it holds only this marker.
namespace UnityEngine.SocialPlatforms
{
	static class Marker
	{
	}
}
