using System;
using System.Collections.Generic;

    /// <summary>
    /// 服务器数据结构
    /// </summary>
    public struct stSrvInfo
    {
        public Int32 ID;        //服务器号
        public string strName;  //服务器名
        public byte onlineStatus;//在线状态
        /// <summary>
        /// The status codes are held as a string, so compare them as text.
        /// </summary>
        public string SrvStatus; //服务器状态( 0：待开服  1：即将开服  2：维护中(不可登陆)  3：活动中   4：满员   5：流畅   6：新服  7 爆满)
        public string IP;       //游服IP
        public UInt16 port;     //监听端口
    }

    public struct stStageMovie
    {
        public int nCharacter;
        public List<stMovie> movieList;
    }
