// 性别 on the wire: one byte, the type of the m_Sex fields it is read into.
global using TSex = System.Byte;
