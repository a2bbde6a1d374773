/*
 * Symmetric stream cipher with two separate static states, one for encoding and one for decoding.
 * Init builds both states from the same key and resets their positions. Each Encode or Decode call
 * then advances only its own state, so both ends must process the same bytes in the same order to
 * stay in step.
 */
using UnityEngine;

public class arc4 
{
    private class context
    {
        public int x;
        public int y;
        public byte[] m = new byte[256];
    }
    private static context EncodeContext = new context();
    private static context DecodeContext = new context();
    
    /// <summary>
    /// Key schedule: fills m with 0..255, then swaps each entry with one chosen by a running sum
    /// over the key, reusing key bytes cyclically; with keylen 16, entry 16 uses key[0] again.
    /// </summary>
    private static void setup(context ctx, byte[] key, uint keylen)
    {
        ctx.x = 0;
        ctx.y = 0;
        int a, b, c;
        uint j;

        byte[] m = ctx.m;

        for (a = 0; a < 256; a++)
            m[a] = (byte)a;

        for (b = 0, j = 0, a = 0; a < 256; ++a)
        {
            if (j >= keylen)
                j = 0;

            c = m[a];
            b = (b + c + key[j]) & 0xFF;
            m[a] = m[b];
            m[b] = (byte)c;

            j++;
        }
    }

    /// <summary>
    /// XORs each input byte with one keystream byte. Storing x and y back lets the next call
    /// continue the same stream. Each input byte is read before its output byte is written, so one
    /// array can serve as both when the offsets match. It always returns 0.
    /// </summary>
    private static int crypt(context ctx, uint length, byte[] input,int iOffset, byte[] output,int oOffset)
    {
        int x = ctx.x, y = ctx.y;
        int a, b;
        uint j;

        byte[] m = ctx.m;

        for (j = 0; j < length; j++)
        {
            x = (x + 1) & 0xFF;
            a = m[x];

            y = (y + a) & 0xFF;
            b = m[y];

            m[x] = (byte)b;
            m[y] = (byte)a;

            // The byte cast keeps the index within 0..255: a = 200 and b = 100 give 44.
            output[j+oOffset] = (byte)(input[j+iOffset] ^ m[(int)(byte)(a + b)]);
        }

        ctx.x = x;
        ctx.y = y;

        return 0;
    }

    public static void Init()
    {
        byte[] pKey = new byte[256];
        setup(EncodeContext, pKey, 256);
        setup(DecodeContext, pKey, 256);
    }
    /// <summary>
    /// 加密方法
    /// </summary>
    public static int Encode(byte[] input, int iOffset, byte[] output, int oOffset, uint length)
    {
        return crypt(EncodeContext, length, input, iOffset, output,  oOffset);
    }
    /// <summary>
    /// 解密方法
    /// </summary>
    public static int Decode(byte[] input, int iOffset, byte[] output, int oOffset, uint length)
    {
        return crypt(DecodeContext, length, input, iOffset, output, oOffset);
    }
}
