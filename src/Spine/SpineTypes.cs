/*
 * Spine attachment kinds, texture wrap modes, and the texture loader and timeline contracts;
 * Timeline.Apply takes a skeleton, the span from lastTime to time, an event list and an alpha.
 */
using System.Collections.Generic;

namespace Spine
{
    public enum AttachmentType
    {
        region = 0,
        boundingbox = 1,
        mesh = 2,
        skinnedmesh = 3,
    }

    public interface TextureLoader
    {
        void Load(AtlasPage page, string path);

        void Unload(object texture);
    }

    public enum TextureWrap
    {
        MirroredRepeat = 0,
        ClampToEdge = 1,
        Repeat = 2,
    }

    public interface Timeline
    {
        void Apply(Skeleton skeleton, float lastTime, float time, List<Event> events, float alpha);
    }
}
