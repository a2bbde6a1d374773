// Stand-in for the Spine runtime (see README): SkeletonRenderer. Callers only name the type.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
}
