using Protocol;
using ProtoTable;
using CSProtocol;
using Module.Log;
using StateNodes;

    #region Delegates
    /// <summary>
    /// Passes only the tech id and a level, with no sender object.
    /// </summary>
    public delegate void TechUpEvent(int id, int level);
    #endregion
