using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 网络数据缓冲: the generated Encode… functions fill it with Add/AddString, the Decode… functions
/// drain it with Del/DelString. Numbers are little-endian at their own width; a string is a ushort
/// byte count followed by its bytes (up to the first 0). A read past the end returns -1.
/// </summary>
public class CNetData
{
	private byte[] m_Data;
	private int m_Len;
	private int m_Pos;

	public CNetData()
	{
		m_Data = new byte[256];
	}

	public CNetData(byte[] data)
	{
		m_Data = data ?? new byte[0];
		m_Len = m_Data.Length;
	}

	public byte[] GetData()
	{
		byte[] ret = new byte[m_Len];
		Array.Copy(m_Data, ret, m_Len);
		return ret;
	}

	public int GetDataLen()
	{
		return m_Len;
	}

	private Span<byte> Grow(int size)
	{
		if (m_Len + size > m_Data.Length)
		{
			Array.Resize(ref m_Data, Math.Max(m_Data.Length * 2, m_Len + size));
		}
		Span<byte> span = new Span<byte>(m_Data, m_Len, size);
		m_Len += size;
		return span;
	}

	// 读取位置前移 size 字节, 不够时返回 false
	private bool Take(int size, out Span<byte> span)
	{
		span = default;
		if (size < 0 || m_Pos + size > m_Len)
		{
			return false;
		}
		span = new Span<byte>(m_Data, m_Pos, size);
		m_Pos += size;
		return true;
	}

	public int Add<T>(T value) where T : unmanaged
	{
		Span<byte> span = Grow(Unsafe.SizeOf<T>());
		MemoryMarshal.Write(span, in value);
		if (!BitConverter.IsLittleEndian) span.Reverse();
		return m_Len;
	}

	public int Del<T>(ref T value) where T : unmanaged
	{
		if (!Take(Unsafe.SizeOf<T>(), out Span<byte> span)) return -1;
		if (!BitConverter.IsLittleEndian) span.Reverse();
		value = MemoryMarshal.Read<T>(span);
		return m_Pos;
	}

	/// 数组: count elements from the start of the array
	public int Add<T>(T[] values, int count) where T : unmanaged
	{
		if (count < 0 || values == null || count > values.Length) return -1;
		for (int i = 0; i < count; i++)
		{
			Add(values[i]);
		}
		return m_Len;
	}

	public int Del<T>(ref T[] values, int count) where T : unmanaged
	{
		if (count < 0) return -1;
		if (values == null || values.Length < count) values = new T[count];
		for (int i = 0; i < count; i++)
		{
			if (Del(ref values[i]) == -1) return -1;
		}
		return m_Pos;
	}

	public int AddString(byte[] str)
	{
		int len = str == null ? 0 : Array.IndexOf(str, (byte)0);
		if (len < 0) len = str.Length;
		if (len > ushort.MaxValue) return -1;
		Add((ushort)len);
		if (len > 0) str.AsSpan(0, len).CopyTo(Grow(len));
		return m_Len;
	}

	public int DelString(ref byte[] str)
	{
		ushort len = 0;
		if (Del(ref len) == -1) return -1;
		if (!Take(len, out Span<byte> span)) return -1;
		if (str == null || str.Length < len) str = new byte[len];
		span.CopyTo(str);
		Array.Clear(str, len, str.Length - len);
		return m_Pos;
	}
}
