/*
 * States a navigation-data task moves through and the kinds of task; Unknown is 0 in both enums,
 * their default.
 */
namespace Hexagon
{
    public enum NavDataState
    {
        Unknown = 0,
        OK = 1,
        NeedReBuild = 2,
        Computing = 3,
        Waiting = 4,
        Failed = 5,
        PreFind = 6,
        PostFind = 7,
    }

    public enum TaskType
    {
        Unknown = 0,
        PathFind = 1,
        Inject = 2,
        UnInject = 3,
    }
}
