// Stand-in for the Spine runtime (see README): Spine.Skeleton. Callers only name the type.
namespace Spine
{
	public class Skeleton
	{
	}
}
