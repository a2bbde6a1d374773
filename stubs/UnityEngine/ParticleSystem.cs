// Stand-in for the Unity engine (see README): ParticleSystem.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
	}
}
