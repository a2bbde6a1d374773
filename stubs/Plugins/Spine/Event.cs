// Stand-in for the Spine runtime (see README): Spine.Event. Callers only name the type.
namespace Spine
{
	public class Event
	{
	}
}
