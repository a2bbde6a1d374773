
    /*
     * Delegate type with no arguments and no result, for team info events.
     */
    #region Delegates
    public delegate void TeamInfoEvent();
    #endregion
