/*
 * Option enums and a line-info interface for JSON serialization settings. Three of the enums carry
 * [Flags], so their values combine bitwise and their larger members are ORs of single bits.
 */
using System;

namespace Newtonsoft.Json
{
    public enum ConstructorHandling
    {
        Default = 0,
        AllowNonPublicDefaultConstructor = 1,
    }

    [Flags]
    public enum DefaultValueHandling
    {
        Include = 0,
        Ignore = 1,
        Populate = 2,
        /// <summary>
        /// 3 is Ignore | Populate (1 | 2), so a test for either bit on this value succeeds.
        /// </summary>
        IgnoreAndPopulate = 3,
    }

    public enum Formatting
    {
        None = 0,
        Indented = 1,
    }

    public interface IJsonLineInfo
    {
        bool HasLineInfo();

        int LineNumber { get; }

        int LinePosition { get; }
    }

    public enum MemberSerialization
    {
        OptOut = 0,
        OptIn = 1,
    }

    public enum MissingMemberHandling
    {
        Ignore = 0,
        Error = 1,
    }

    public enum NullValueHandling
    {
        Include = 0,
        Ignore = 1,
    }

    public enum ObjectCreationHandling
    {
        Auto = 0,
        Reuse = 1,
        Replace = 2,
    }

    [Flags]
    public enum PreserveReferencesHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        /// <summary>
        /// All is Objects | Arrays (1 | 2).
        /// </summary>
        All = 3,
    }

    public enum ReferenceLoopHandling
    {
        Error = 0,
        Ignore = 1,
        Serialize = 2,
    }

    public enum Required
    {
        Default = 0,
        AllowNull = 1,
        Always = 2,
    }

    [Flags]
    public enum TypeNameHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        Auto = 4,
        /// <summary>
        /// All is 3, only Objects | Arrays; it leaves out Auto (4), so All &amp; Auto is zero.
        /// </summary>
        All = 3,
    }
}
