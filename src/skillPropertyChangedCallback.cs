    /// <summary>
    /// Callback with a skill id, a property number and its value as object.
    /// </summary>
    public delegate void skillPropertyChangedCallback(int skillID, int property, object value);
