// Stand-in for UnityStandardAssets.Utility.SmoothFollow: a behaviour, nothing else is called.
namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : UnityEngine.MonoBehaviour { }
}
