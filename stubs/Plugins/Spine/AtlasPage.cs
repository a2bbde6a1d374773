// Stand-in for the Spine runtime (see README): Spine.AtlasPage. Callers only name the type.
namespace Spine
{
	public class AtlasPage
	{
	}
}
