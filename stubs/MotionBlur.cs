// Stand-in for the Standard Assets motion blur image effect: no rendering, only its switch.
namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : UnityEngine.MonoBehaviour
	{
	}
}
