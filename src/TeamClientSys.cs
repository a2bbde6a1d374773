/*
 * Team data on the client: an invite record, a team PVP result record and an enum of result
 * outcomes.
 */
using System;

    public struct TeamInvite
    {
        public UInt64 teamId;
        public int senceId;
        public string name;
        public int type;        // 邀请类型
        public int lv;          // 等级
    }

    public struct TeamPVPReult
    {
        /// <summary>
        /// The meaning of result's values is not set by this struct; point and rank are described
        /// below.
        /// </summary>
        public int result;
        public string name;
        public int point;       // 胜败点数，对胜利方是积分，对失败方是扣分
        public int rank;        // 当前排名
    }

    public enum TeamResultType
    {
        /// <summary>
        /// None is 0, so an unset TeamResultType reads as invalid.
        /// </summary>
        None,               // 无效
        SelfDead,           // 自己阵亡
        TeamDead,           // 队友阵亡
        Win,                // 胜利
        Tie,                // 平局
    }
