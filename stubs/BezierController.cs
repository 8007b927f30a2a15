// Stand-in for the path asset that flies the plane: no path here, only the flag that starts it.
using UnityEngine;

public class BezierController : MonoBehaviour
{
	public bool started;
}
