
    /*
     * Delegate carrying a technology id and a level.
     */
    #region Delegates
    public delegate void TechUpEvent(int id, int level);
    #endregion
