// Stand-in for the camera's spline script: the controller only switches it on and off.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour
{
}
