// 职业 on the wire: one byte, the type of the m_Job fields it is read into.
global using TJob = System.Byte;
