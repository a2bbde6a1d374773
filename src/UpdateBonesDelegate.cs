    /// <summary>
    /// Callback that receives a SkeletonRenderer, used for bone updates.
    /// </summary>
    public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);
