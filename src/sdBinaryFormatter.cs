/*
 * Converts a fixed set of value types, arrays, Hashtables and game record types to and from a
 * compact binary layout. Serialize writes a one-byte ObjectType tag and then the payload to a
 * Stream, and Deserialize reads the tag back and rebuilds the value. Writing goes only to the
 * stream passed in. Reading never takes bytes from its stream argument: it walks the byte array
 * given to the constructor, using the shared position pos. Numbers use BitConverter's host byte
 * order, and arrays and strings carry a four-byte length. Record types are written field by field
 * with no tags or lengths, so each _Serialize and its matching _Deserialize must list the same
 * fields in the same order.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using static HeaderProto;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// Holds read state only, as buffer plus pos, so one instance can write any number of values.
/// Decoding moves forward through the buffer and keeps no record of what was already read; Reset is
/// the only way back to the start. To read data that an instance wrote, take the bytes from the
/// target stream and build a new instance over them, because the writer side never fills buffer.
/// </summary>
public class sdBinaryFormatter
{
    /// <summary>
    /// Source bytes for every read. The constructor keeps the caller's array reference, so the
    /// array is read in place. Serialize and its helpers never touch this field; every leaf read
    /// indexes into it at pos.
    /// </summary>
    private byte[] buffer;
    /// <summary>
    /// Offset of the next unread byte in buffer. Each Read helper, the byte[] copy and the string
    /// decode advance it by exactly the bytes they consume. Nested calls therefore continue where
    /// the previous element ended, for example an object array inside a Hashtable. After reading an
    /// Int tag (1 byte) and its value (4 bytes) from the start, pos is 5.
    /// </summary>
    private int pos; //读取指针

    /// <summary>
    /// Keeps data as the read source and starts reading at offset 0. An instance used only for
    /// writing can be given any array, because Serialize, MySerialize and their helpers read
    /// neither buffer nor pos.
    /// </summary>
    public sdBinaryFormatter(byte[] data)
    {
        buffer = data;
        pos = 0;
    }

    /// <summary>
    /// Reverses the array in place by swapping mirrored pairs from both ends toward the middle. The
    /// middle byte of an odd-length array stays where it is. For example {1,2,3,4} becomes
    /// {4,3,2,1} and {1,2,3} becomes {3,2,1}. An empty or one-byte array is left unchanged because
    /// the loop runs zero times.
    /// </summary>
    private static void Inverse(byte[] val)
    {
        // Number of swaps is half the length, rounded down. Length 4 gives 2 swaps, and length 5
        // also gives 2, since index 2 is the middle and needs no swap.
        var len = val.Length / 2;
        byte temp = 0;
        for (int i = 0; i < len; i++)
        {
            temp = val[i];
            val[i] = val[val.Length - i - 1];
            val[val.Length - i - 1] = temp;
        }
    }

    /// <summary>
    /// Rewinds the read position so the next Deserialize decodes buffer again from its first byte.
    /// It does not clear or replace buffer.
    /// </summary>
    private void Reset()
    {
        pos = 0;
    }

    /// <summary>
    /// Writes graph as one tagged value: the ObjectType byte chosen by its exact runtime type, then
    /// the payload from the matching _Serialize overload. Matching uses == on GetType(), so a
    /// subclass of a listed type finds no branch. graph must not be null, because GetType is called
    /// on it first. Object arrays and Hashtables call back into this method for every element, so
    /// any nesting of the supported types is written depth first.
    /// </summary>
    public void Serialize(Stream serializationStream, Object graph)
    {
        var type = (byte)0;
        // Example: graph 5, an int, writes tag byte 1 and then 05 00 00 00 on a little-endian
        // host, five bytes in all. Every branch below follows the same pattern: set the tag, write
        // it as one byte, then hand the cast value to the payload writer.
        if (graph.GetType() == typeof(int))
        {
            type = (byte)ObjectType.Int;
            // type is a byte local, so this binds to the one-byte overload and the tag costs
            // exactly one byte. If it were an int, the four-byte writer would be chosen and every
            // reader would be off by three bytes.
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (int)graph);
        }
        else if (graph.GetType() == typeof(int[]))
        {
            // Example: new int[]{7, 8} writes tag 2, a four-byte count of 2 and two four-byte
            // elements, 13 bytes in all.
            type = (byte)ObjectType.IntArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (int[])graph);
        }
        else if (graph.GetType() == typeof(uint))
        {
            type = (byte)ObjectType.UInt;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (uint)graph);
        }
        else if (graph.GetType() == typeof(uint[]))
        {
            type = (byte)ObjectType.UIntArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (uint[])graph);
        }
        else if (graph.GetType() == typeof(float))
        {
            // Tag 8 followed by the four-byte IEEE bit pattern of the float.
            type = (byte)ObjectType.Float;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (float)graph);
        }
        else if (graph.GetType() == typeof(float[]))
        {
            type = (byte)ObjectType.FloatArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (float[])graph);
        }
        else if (graph.GetType() == typeof(string))
        {
            // Tag 3, then the UTF-8 byte count and the bytes. "ab" gives 03, 02 00 00 00, 61 62,
            // seven bytes in all on a little-endian host.
            type = (byte)ObjectType.String;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (string)graph);
        }
        else if (graph.GetType() == typeof(string[]))
        {
            type = (byte)ObjectType.StringArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (string[])graph);
        }
        else if (graph.GetType() == typeof(object[]))
        {
            // Tag 5 is followed by an untagged element count and then each element as a full
            // tagged value, written by recursion.
            type = (byte)ObjectType.ObjectArray;
            _Serialize(serializationStream, type);
            var os = (object[])graph;
            // Example: new object[]{1, "x"} writes tag 5, count 2, then 1+4 bytes for the int and
            // 1+4+1 bytes for the string, 16 bytes in all. Each element must itself be non-null
            // and of a listed type, because it passes through the GetType test again.
            _Serialize(serializationStream, os.Length);
            for (int i = 0; i < os.Length; i++)
            {
                Serialize(serializationStream, os[i]);
            }
        }
        else if (graph.GetType() == typeof(byte))
        {
            // Tag 11 and a single raw byte, two bytes in all.
            type = (byte)ObjectType.Byte;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (byte)graph);
        }
        else if (graph.GetType() == typeof(byte[]))
        {
            // Tag 12, a four-byte length, then the raw bytes as one block.
            type = (byte)ObjectType.ByteArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (byte[])graph);
        }
        else if (graph.GetType() == typeof(short))
        {
            type = (byte)ObjectType.Short;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (short)graph);
        }
        else if (graph.GetType() == typeof(short[]))
        {
            type = (byte)ObjectType.ShortArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (short[])graph);
        }
        else if (graph.GetType() == typeof(ushort))
        {
            type = (byte)ObjectType.UShort;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (ushort)graph);
        }
        else if (graph.GetType() == typeof(ushort[]))
        {
            type = (byte)ObjectType.UShortArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (ushort[])graph);
        }
        else if (graph.GetType() == typeof(long))
        {
            // Tag 17 and eight bytes, nine bytes in all.
            type = (byte)ObjectType.Long;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (long)graph);
        }
        else if (graph.GetType() == typeof(long[]))
        {
            type = (byte)ObjectType.LongArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (long[])graph);
        }
        else if (graph.GetType() == typeof(ulong))
        {
            type = (byte)ObjectType.ULong;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (ulong)graph);
        }
        else if (graph.GetType() == typeof(ulong[]))
        {
            type = (byte)ObjectType.ULongArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (ulong[])graph);
        }
        else if (graph.GetType() == typeof(double))
        {
            // Tag 21 and the eight-byte IEEE bit pattern of the double.
            type = (byte)ObjectType.Double;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (double)graph);
        }
        else if (graph.GetType() == typeof(double[]))
        {
            type = (byte)ObjectType.DoubleArray;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (double[])graph);
        }
        else if (graph.GetType() == typeof(Hashtable))
        {
            // Tag 23 and then the entry count, followed by each key and value as tagged values.
            // Keys and values can therefore be of any type this method supports, including nested
            // Hashtables and object arrays.
            type = (byte)ObjectType.OT_Hashtable;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (Hashtable)graph);
        }
        else if (graph.GetType() == typeof(AwardBox))
        {
            // Record types from here on are written as their fields back to back, with no tag per
            // field and no record length. Only this leading tag says which record follows, and
            // Deserialize uses it to pick the reader with the same field list.
            type = (byte)ObjectType.OT_AwardBox;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (AwardBox)graph);
        }
        else if (graph.GetType() == typeof(DailyQuest))
        {
            type = (byte)ObjectType.OT_DailyQuest;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (DailyQuest)graph);
        }
        else if (graph.GetType() == typeof(UpgradeAward))
        {
            type = (byte)ObjectType.OT_UpgradeAward;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (UpgradeAward)graph);
        }
        else if (graph.GetType() == typeof(DailyAward))
        {
            type = (byte)ObjectType.OT_DailyAward;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (DailyAward)graph);
        }
        else if (graph.GetType() == typeof(ActionPoint))
        {
            type = (byte)ObjectType.OT_ActionPoint;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (ActionPoint)graph);
        }
        else if (graph.GetType() == typeof(DianJinTemplate))
        {
            type = (byte)ObjectType.OT_DianJinTemplate;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (DianJinTemplate)graph);
        }
        else if (graph.GetType() == typeof(Mission))
        {
            type = (byte)ObjectType.OT_Mission;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (Mission)graph);
        }
        else if (graph.GetType() == typeof(RandomName))
        {
            type = (byte)ObjectType.OT_RandomName;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (RandomName)graph);
        }
        else if (graph.GetType() == typeof(VipUpgrade))
        {
            type = (byte)ObjectType.OT_VipUpgrade;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (VipUpgrade)graph);
        }
        else if (graph.GetType() == typeof(sdPetProperty))
        {
            type = (byte)ObjectType.OT_sdPetProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdPetProperty)graph);
        }
        else if (graph.GetType() == typeof(sdMonsterProperty))
        {
            type = (byte)ObjectType.OT_sdMonsterProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdMonsterProperty)graph);
        }
        else if (graph.GetType() == typeof(sdSkillAction))
        {
            // Action records are written base fields first. The sdSkillAction payload is the
            // sdBaseAction fields, then the sdBaseSkillAction fields, then its own. The buff and
            // summon branches below use the sdBaseAction block directly.
            type = (byte)ObjectType.OT_sdSkillAction;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdSkillAction)graph);
        }
        else if (graph.GetType() == typeof(sdBuffAction))
        {
            type = (byte)ObjectType.OT_sdBuffAction;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdBuffAction)graph);
        }
        else if (graph.GetType() == typeof(sdSummonAction))
        {
            type = (byte)ObjectType.OT_sdSummonAction;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdSummonAction)graph);
        }
        else if (graph.GetType() == typeof(sdLevelProperty))
        {
            type = (byte)ObjectType.OT_sdLevelProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdLevelProperty)graph);
        }
        else if (graph.GetType() == typeof(SBuffEffect))
        {
            type = (byte)ObjectType.OT_SBuffEffect;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (SBuffEffect)graph);
        }
        else if (graph.GetType() == typeof(SBuffProperty))
        {
            type = (byte)ObjectType.OT_SBuffProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (SBuffProperty)graph);
        }
        else if (graph.GetType() == typeof(sdItemProperty))
        {
            type = (byte)ObjectType.OT_sdItemProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdItemProperty)graph);
        }
        else if (graph.GetType() == typeof(sdSkillProperty))
        {
            type = (byte)ObjectType.OT_sdSkillProperty;
            _Serialize(serializationStream, type);
            _Serialize(serializationStream, (sdSkillProperty)graph);
        }
        else
        {
            // An unmatched type is only logged through Unity's Debug.LogError, and nothing, not
            // even a tag, reaches the stream. A reader of the surrounding data then finds the next
            // value where this one was expected. Inside an object array or Hashtable, the count
            // already written still includes this element.
            Debug.LogError("sdBinaryFormat not surport! " + graph.GetType());
        }
    }

    /// <summary>
    /// Reads one tagged value from buffer at pos and returns it boxed, advancing pos past
    /// everything it consumed. Bytes come only from buffer; serializationStream is passed down
    /// unchanged and never read. The result type is decided by the first byte alone. A value such
    /// as an int comes back as a boxed int, which the caller must unbox to exactly that type.
    /// </summary>
    public Object Deserialize(Stream serializationStream)
    {
        var type = (byte)0;
        // The tag is read with the byte overload, one byte. If pos is already at the end of
        // buffer, the index in ReadByte throws.
        _Deserialize(serializationStream, ref type);
        if (type == (byte)ObjectType.Int)
        {
            // Tag 1 is followed by four bytes. The local starts at 0 only so it can be passed by
            // ref; the reader always overwrites it.
            var val = 0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // Array readers return null for a stored length of zero or below. An empty int[] written
        // by Serialize therefore comes back as null, not as an empty array.
        if (type == (byte)ObjectType.IntArray)
        {
            var val = (int[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.UInt)
        {
            var val = (uint)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.UIntArray)
        {
            var val = (uint[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.Float)
        {
            var val = (float)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.FloatArray)
        {
            var val = (float[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.String)
        {
            // A stored length of zero comes back as string.Empty. Both null and "" written by
            // Serialize therefore read back as an empty string, unlike arrays, which read back as
            // null.
            var val = (string)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.StringArray)
        {
            var val = (string[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.ObjectArray)
        {
            var len = 0;
            // The count is read through the int overload with no tag of its own, matching the
            // untagged count Serialize writes after tag 5.
            _Deserialize(serializationStream, ref len);
            // Zero elements read back as null, so new object[0] does not survive a round trip as
            // an empty array.
            if (len <= 0)
                return null;
            var os = new object[len];
            for (int i = 0; i < len; i++)
            {
                // Each element consumes its own tag and payload and leaves pos at the start of the
                // next, so elements are decoded strictly in written order.
                os[i] = Deserialize(serializationStream);
            }
            return os;
        }

        // Tag 11 is followed by one raw byte, and the boxed result is a byte.
        if (type == (byte)ObjectType.Byte)
        {
            var val = (byte)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // The byte[] reader copies a block from buffer rather than reading element by element,
        // mirroring the single Write on the writer side.
        if (type == (byte)ObjectType.ByteArray)
        {
            var val = (byte[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.Short)
        {
            var val = (short)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.ShortArray)
        {
            var val = (short[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.UShort)
        {
            var val = (ushort)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.UShortArray)
        {
            var val = (ushort[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.Long)
        {
            var val = (long)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.LongArray)
        {
            var val = (long[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.ULong)
        {
            var val = (ulong)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.ULongArray)
        {
            var val = (ulong[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // Eight bytes reinterpreted as a double, the same bit pattern that was written.
        if (type == (byte)ObjectType.Double)
        {
            var val = (double)0;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.DoubleArray)
        {
            var val = (double[])null;
            _Deserialize(serializationStream, ref val);
            return val;
        }

        // The Hashtable reader recurses into Deserialize for every key and value, so a nested
        // table or array inside it is rebuilt before the next entry is read.
        if (type == (byte)ObjectType.OT_Hashtable)
        {
            var val = (Hashtable)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // Record tags hand a null local to the matching reader. That reader allocates the object
        // itself and fills its fields in the written order.
        if (type == (byte)ObjectType.OT_AwardBox)
        {
            var val = (AwardBox)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_DailyQuest)
        {
            var val = (DailyQuest)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_UpgradeAward)
        {
            var val = (UpgradeAward)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_DailyAward)
        {
            var val = (DailyAward)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_ActionPoint)
        {
            var val = (ActionPoint)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_DianJinTemplate)
        {
            var val = (DianJinTemplate)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_Mission)
        {
            var val = (Mission)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_RandomName)
        {
            var val = (RandomName)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_VipUpgrade)
        {
            var val = (VipUpgrade)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdPetProperty)
        {
            var val = (sdPetProperty)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdMonsterProperty)
        {
            var val = (sdMonsterProperty)null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // The three action records are rebuilt base-first, mirroring the write side. Their readers
        // allocate the derived object and fill its base fields through a base-typed reference.
        if (type == (byte)ObjectType.OT_sdSkillAction)
        {
            sdSkillAction val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdBuffAction)
        {
            sdBuffAction val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdSummonAction)
        {
            sdSummonAction val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdLevelProperty)
        {
            sdLevelProperty val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_SBuffEffect)
        {
            SBuffEffect val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_SBuffProperty)
        {
            SBuffProperty val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdItemProperty)
        {
            sdItemProperty val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        if (type == (byte)ObjectType.OT_sdSkillProperty)
        {
            // The sdSkillProperty reader also transforms dwCooldown after reading all fields, so
            // that one field is not a plain copy of the stored number.
            sdSkillProperty val = null;
            _Deserialize(serializationStream, ref val);
            return val;
        }
        // A tag with no branch is logged and yields null. pos has moved past the tag only, so the
        // payload bytes that follow are left unread and the next read starts inside them.
        Debug.LogError("sdBinaryFormat Deserialize Failed! " + type);
        return null;
    }

    /// <summary>
    /// Writes four zero bytes, the same bytes as _Serialize(stream, 0), which every reader takes as
    /// a length or count of 0. Null arrays, strings and Hashtables are written this way, which is
    /// why they read back the same as empty ones.
    /// </summary>
    private void _SerializeZero(Stream serializationStream)
    {
        var buff = new byte[4];
        serializationStream.Write(buff, 0, buff.Length);
    }

    /// <summary>
    /// Writes the four bytes BitConverter gives for val in host byte order; 258 becomes 02 01 00 00
    /// on a little-endian host. Every length and count in this format uses this overload or the
    /// same GetBytes call, so they are all four-byte signed ints.
    /// </summary>
    private void _Serialize(Stream serializationStream, int val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Writes the element count, then each element as four bytes with no per-element tag. Example:
    /// {7, 8} gives 02 00 00 00, 07 00 00 00, 08 00 00 00 on a little-endian host, twelve bytes.
    /// Null gives only the four-byte zero count.
    /// </summary>
    private void _Serialize(Stream serializationStream, int[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        // Calls GetBytes directly. The bytes match _Serialize(stream, val.Length), which the other
        // array writers use for their count.
        var bts = System.BitConverter.GetBytes(val.Length);
        serializationStream.Write(bts, 0, bts.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// One raw byte. Used for Byte payloads, the ObjectType tags, the bool bytes in MySerialize and
    /// the presence markers of the record types near the end.
    /// </summary>
    private void _Serialize(Stream serializationStream, byte val)
    {
        serializationStream.WriteByte(val);
    }

    /// <summary>
    /// Writes the length, then the whole array in a single Write call instead of element by
    /// element. Example: {9, 8, 7} gives 03 00 00 00 09 08 07, seven bytes.
    /// </summary>
    private void _Serialize(Stream serializationStream, byte[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        serializationStream.Write(val, 0, val.Length);
    }

    /// <summary>
    /// Two bytes in host byte order; -2 becomes FE FF on a little-endian host.
    /// </summary>
    private void _Serialize(Stream serializationStream, short val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Elements take two bytes each after the four-byte count, so a short[] of length n takes 4 +
    /// 2n bytes; {1, 2} takes eight.
    /// </summary>
    private void _Serialize(Stream serializationStream, short[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Two bytes, the same width as short; 65535 becomes FF FF.
    /// </summary>
    private void _Serialize(Stream serializationStream, ushort val)
    {
        var bts = BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Four-byte count, then two bytes per element, with no tags.
    /// </summary>
    private void _Serialize(Stream serializationStream, ushort[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Four bytes. uint.MaxValue is FF FF FF FF, which would read back as -1 through the int
    /// reader, so a field must be read with the same type it was written with.
    /// </summary>
    private void _Serialize(Stream serializationStream, uint val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// The count is a signed four-byte int even though the elements are unsigned, and each element
    /// takes four bytes.
    /// </summary>
    private void _Serialize(Stream serializationStream, uint[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Four bytes of the IEEE 754 single-precision bit pattern; 1.0f is 00 00 80 3F on a
    /// little-endian host.
    /// </summary>
    private void _Serialize(Stream serializationStream, float val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Four-byte count, then four bytes per float, so {1.0f} takes eight bytes.
    /// </summary>
    private void _Serialize(Stream serializationStream, float[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Eight bytes in host order; 1L is 01 followed by seven zero bytes on a little-endian host.
    /// </summary>
    private void _Serialize(Stream serializationStream, long val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// A long[] of length n takes 4 + 8n bytes; three elements take 28.
    /// </summary>
    private void _Serialize(Stream serializationStream, long[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Eight bytes, same width and order as long; only the type the reader asks for decides the
    /// sign.
    /// </summary>
    private void _Serialize(Stream serializationStream, ulong val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Four-byte count, then eight bytes per element.
    /// </summary>
    private void _Serialize(Stream serializationStream, ulong[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Eight bytes of the IEEE 754 double bit pattern; 1.0 is 00 00 00 00 00 00 F0 3F on a
    /// little-endian host.
    /// </summary>
    private void _Serialize(Stream serializationStream, double val)
    {
        var bts = System.BitConverter.GetBytes(val);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Four-byte count, then eight bytes per double, no tags between them.
    /// </summary>
    private void _Serialize(Stream serializationStream, double[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Writes the UTF-8 byte count, not the character count, followed by the encoded bytes, with no
    /// terminator. Null writes only the zero count. The empty string also encodes to zero bytes, so
    /// it writes the same four zeros.
    /// </summary>
    private void _Serialize(Stream serializationStream, string val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        // Example: "a中" is two characters but four UTF-8 bytes (61 E4 B8 AD), so the prefix is 04
        // 00 00 00 and the whole string takes eight bytes.
        var bts = Encoding.UTF8.GetBytes(val);
        _Serialize(serializationStream, bts.Length);
        serializationStream.Write(bts, 0, bts.Length);
    }

    /// <summary>
    /// Each element goes through the string overload with its own byte count and no tag. A null
    /// element therefore costs four zero bytes and reads back as an empty string.
    /// </summary>
    private void _Serialize(Stream serializationStream, string[] val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Length);
        for (int i = 0; i < val.Length; i++)
        {
            _Serialize(serializationStream, val[i]);
        }
    }

    /// <summary>
    /// Null writes a zero count and reads back as null; an empty table also reads back as null.
    /// </summary>
    private void _Serialize(Stream serializationStream, Hashtable val)
    {
        if (val == null)
        {
            _SerializeZero(serializationStream);
            return;
        }
        _Serialize(serializationStream, val.Count);
        // Entries are written in the table's enumeration order. Reading inserts them into a new
        // Hashtable, so their order on the wire carries no meaning. Each key and value goes
        // through the tagged path, so a value must be non-null and of a type Serialize handles.
        foreach (DictionaryEntry i in val)
        {
            Serialize(serializationStream, i.Key);
            Serialize(serializationStream, i.Value);
        }
    }

    /// <summary>
    /// Reads one byte at pos through ReadByte. Used for tags, Byte payloads, bool bytes and
    /// presence markers.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref byte val)
    {
        val = ReadByte();
    }

    /// <summary>
    /// Reads the length, then copies that many bytes from buffer in one block. Zero or a negative
    /// length gives null, so null and empty arrays from the byte[] writer both come back as null.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref byte[] val)
    {
        var len = 0;
        _Deserialize(serializationStream, ref len);
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new byte[len];
        // Copies at most what is left in buffer. With len 10 and only 6 bytes after pos, 6 are
        // copied, the last 4 entries of val stay zero, and pos ends at the end of buffer rather
        // than 10 bytes on.
        var count = Math.Min(len, buffer.Length - pos);
        Buffer.BlockCopy(buffer, pos, val, 0, count);
        pos += count;
    }

    /// <summary>
    /// Two bytes at pos, decoded in host order.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref short val)
    {
        val = ReadShort();
    }

    /// <summary>
    /// Reads the count through the int overload, which is the same four-byte ReadInt that the other
    /// array readers call directly.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref short[] val)
    {
        var len = 0;
        _Deserialize(serializationStream, ref len);
        if (len <= 0)
        {
            val = null;
            return;
        }
        // Allocates the full count first; each ReadShort then takes two bytes. A count of 3
        // consumes six bytes after the prefix.
        val = new short[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadShort();
        }
    }

    /// <summary>
    /// Two bytes at pos, read as unsigned.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref ushort val)
    {
        val = ReadUShort();
    }

    /// <summary>
    /// Same layout as short[]: a four-byte count, then two bytes per element.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref ushort[] val)
    {
        var len = 0;
        _Deserialize(serializationStream, ref len);
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new ushort[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadUShort();
        }
    }

    /// <summary>
    /// Four bytes at pos, decoded in host order. This is the overload every length read outside the
    /// Read helpers goes through.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref int val)
    {
        val = ReadInt();
    }
    /// <summary>
    /// Example: bytes 02 00 00 00 07 00 00 00 08 00 00 00 give {7, 8} and move pos by 12, while 00
    /// 00 00 00 gives null and moves pos by 4.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref int[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new int[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadInt();
        }
    }

    /// <summary>
    /// Four bytes at pos, read as unsigned.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref uint val)
    {
        val = ReadUInt();
    }

    /// <summary>
    /// A signed count, then four bytes per uint. A negative count gives null, exactly as zero does.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref uint[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new uint[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadUInt();
        }
    }

    /// <summary>
    /// Four bytes reinterpreted as a float by bit pattern, so the value matches the written one
    /// exactly.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref float val)
    {
        val = ReadSingle();
    }

    /// <summary>
    /// Count, then four bytes per float; zero elements give null.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref float[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new float[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadSingle();
        }
    }

    /// <summary>
    /// Eight bytes at pos.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref long val)
    {
        val = ReadLong();
    }

    /// <summary>
    /// Count, then eight bytes per long; {5, 6} after its prefix consumes 16 bytes.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref long[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new long[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadLong();
        }
    }

    /// <summary>
    /// Eight bytes at pos, read as unsigned.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref ulong val)
    {
        val = ReadULong();
    }

    /// <summary>
    /// Count, then eight bytes per element.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref ulong[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new ulong[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadULong();
        }
    }

    /// <summary>
    /// Eight bytes reinterpreted as a double.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref double val)
    {
        val = ReadDouble();
    }

    /// <summary>
    /// Count, then eight bytes per double; zero elements give null.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref double[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
            return;
        }
        val = new double[len];
        for (int i = 0; i < len; i++)
        {
            val[i] = ReadDouble();
        }
    }

    /// <summary>
    /// A zero or negative length yields string.Empty rather than null, so a string read here never
    /// comes back null. This holds for string fields in every record below.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref string val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = string.Empty;//此处应与上方返回有所区分认，因为string类型值的判断
        }
        else
        {
            // Decodes len bytes from pos as UTF-8, then skips them. len counts bytes, so for "a中"
            // it is 4 even though the string has two characters.
            val = System.Text.Encoding.UTF8.GetString(buffer, pos, len);
            pos += len;
        }
    }

    /// <summary>
    /// Zero elements give null, while each element that was null or empty gives "". {null, "b"}
    /// therefore reads back as {"", "b"}, and an empty array reads back as null.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref string[] val)
    {
        var len = ReadInt();
        if (len <= 0)
        {
            val = null;
        }
        else
        {
            val = new string[len];
            for (int i = 0; i < len; i++)
            {
                // Passing the array slot by ref lets the string reader store directly into it.
                _Deserialize(serializationStream, ref val[i]);
            }
        }
    }

    /// <summary>
    /// The count comes first as an untagged int, and zero gives null, so an empty Hashtable and a
    /// null one both read back as null.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref Hashtable val)
    {
        var count = 0;
        _Deserialize(serializationStream, ref count);
        if (count <= 0)
            val = null;
        else
        {
            val = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                // Key before value, matching the write order; each call consumes one full tagged
                // value.
                var key = Deserialize(serializationStream);
                var value = Deserialize(serializationStream);
                // Indexer assignment replaces an existing key instead of throwing, so if the same
                // key appears twice the later value wins. Hashtable rejects null keys, so a key
                // that decodes to null, such as an empty array or an unknown tag, makes this
                // assignment throw.
                val[key] = value;
            }
        }
    }

    #region Read data

    /// <summary>
    /// Returns the byte at pos and moves one step on. At the end of buffer, the array index throws.
    /// </summary>
    private byte ReadByte()
    {
        var val = buffer[pos];
        pos++;
        return val;
    }

    /// <summary>
    /// Decodes two bytes at pos in host order through BitConverter, then moves pos by 2. The byte
    /// order must match that of the machine that wrote them.
    /// </summary>
    private short ReadShort()
    {
        var val = BitConverter.ToInt16(buffer, pos);
        pos += 2;
        return val;
    }

    /// <summary>
    /// Same as ReadShort but unsigned; FF FF gives 65535.
    /// </summary>
    private ushort ReadUShort()
    {
        var val = BitConverter.ToUInt16(buffer, pos);
        pos += 2;
        return val;
    }

    /// <summary>
    /// Reads four bytes and moves pos by 4. Every length and count in the format comes through
    /// here, so a wrong width anywhere earlier makes the next length come out wrong as well.
    /// </summary>
    private int ReadInt()
    {
        var val = BitConverter.ToInt32(buffer, pos);
        pos += 4;
        return val;
    }

    /// <summary>
    /// Four bytes as unsigned, moving pos by 4.
    /// </summary>
    private uint ReadUInt()
    {
        var val = BitConverter.ToUInt32(buffer, pos);
        pos += 4;
        return val;
    }

    /// <summary>
    /// Eight bytes, moving pos by 8.
    /// </summary>
    private long ReadLong()
    {
        var val = BitConverter.ToInt64(buffer, pos);
        pos += 8;
        return val;
    }

    /// <summary>
    /// Eight bytes as unsigned, moving pos by 8.
    /// </summary>
    private ulong ReadULong()
    {
        var val = BitConverter.ToUInt64(buffer, pos);
        pos += 8;
        return val;
    }

    /// <summary>
    /// Four bytes as an IEEE single, moving pos by 4.
    /// </summary>
    private float ReadSingle()
    {
        var val = BitConverter.ToSingle(buffer, pos);
        pos += 4;
        return val;
    }

    /// <summary>
    /// Eight bytes as an IEEE double, moving pos by 8.
    /// </summary>
    private double ReadDouble()
    {
        var val = BitConverter.ToDouble(buffer, pos);
        pos += 8;
        return val;
    }
    #endregion
    //---------------------------------------
    //以下为具体类
    //---------------------------------------

    private void _Serialize(Stream serializationStream, AwardBox val)
    {
        // Writes ten fields in this order, each through the overload chosen at compile time by the
        // field's declared type, with no tags. The reader below must call the same overloads in
        // the same order. Adding, removing or reordering a field here without the same change
        // there shifts every later field. Only Serialize calls this, after its type test, so val
        // is not null here.
        _Serialize(serializationStream, val.BoxID);
        _Serialize(serializationStream, val.NeedScore);
        _Serialize(serializationStream, val.ItemId1);
        _Serialize(serializationStream, val.ItemNum1);
        _Serialize(serializationStream, val.ItemId2);
        _Serialize(serializationStream, val.ItemNum2);
        _Serialize(serializationStream, val.ItemId3);
        _Serialize(serializationStream, val.ItemNum3);
        _Serialize(serializationStream, val.ItemId4);
        _Serialize(serializationStream, val.ItemNum4);
    }

    private void _Deserialize(Stream serializationStream, ref AwardBox val)
    {
        // Always builds a new AwardBox and fills it from buffer, discarding the value passed in,
        // which is null when called from Deserialize.
        val = new AwardBox();
        _Deserialize(serializationStream, ref val.BoxID);
        _Deserialize(serializationStream, ref val.NeedScore);
        _Deserialize(serializationStream, ref val.ItemId1);
        _Deserialize(serializationStream, ref val.ItemNum1);
        _Deserialize(serializationStream, ref val.ItemId2);
        _Deserialize(serializationStream, ref val.ItemNum2);
        _Deserialize(serializationStream, ref val.ItemId3);
        _Deserialize(serializationStream, ref val.ItemNum3);
        _Deserialize(serializationStream, ref val.ItemId4);
        _Deserialize(serializationStream, ref val.ItemNum4);
    }

    private void _Serialize(Stream serializationStream, DailyQuest val)
    {
        // Seven fields in a fixed order. As in every record, a null string field is written as a
        // zero length and reads back as "", and a null or empty array field reads back as null.
        _Serialize(serializationStream, val.DayQuestType);
        _Serialize(serializationStream, val.DayQuestCount);
        _Serialize(serializationStream, val.DayQuestScore);
        _Serialize(serializationStream, val.ResetEveryday);
        _Serialize(serializationStream, val.DayQuestId);
        _Serialize(serializationStream, val.QuestTitle);
        _Serialize(serializationStream, val.QuestDescription);
    }

    private void _Deserialize(Stream serializationStream, ref DailyQuest val)
    {
        // Reads the same seven fields, in the writer's order, into a new DailyQuest.
        val = new DailyQuest();
        _Deserialize(serializationStream, ref val.DayQuestType);
        _Deserialize(serializationStream, ref val.DayQuestCount);
        _Deserialize(serializationStream, ref val.DayQuestScore);
        _Deserialize(serializationStream, ref val.ResetEveryday);
        _Deserialize(serializationStream, ref val.DayQuestId);
        _Deserialize(serializationStream, ref val.QuestTitle);
        _Deserialize(serializationStream, ref val.QuestDescription);
    }

    private void _Serialize(Stream serializationStream, UpgradeAward val)
    {

        // Level, then four groups of item id, item count and tip flag, thirteen fields in all. The
        // groups are positional, so group 1's three fields must stay ahead of group 2's on both
        // sides.
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.ItemId1);
        _Serialize(serializationStream, val.ItemNum1);
        _Serialize(serializationStream, val.Item1IfTips);
        _Serialize(serializationStream, val.ItemId2);
        _Serialize(serializationStream, val.ItemNum2);
        _Serialize(serializationStream, val.Item2IfTips);
        _Serialize(serializationStream, val.ItemId3);
        _Serialize(serializationStream, val.ItemNum3);
        _Serialize(serializationStream, val.Item3IfTips);
        _Serialize(serializationStream, val.ItemId4);
        _Serialize(serializationStream, val.ItemNum4);
        _Serialize(serializationStream, val.Item4IfTips);
    }

    private void _Deserialize(Stream serializationStream, ref UpgradeAward val)
    {
        // Fresh UpgradeAward, filled in the writer's order: Level, then groups 1 to 4.
        val = new UpgradeAward();

        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.ItemId1);
        _Deserialize(serializationStream, ref val.ItemNum1);
        _Deserialize(serializationStream, ref val.Item1IfTips);
        _Deserialize(serializationStream, ref val.ItemId2);
        _Deserialize(serializationStream, ref val.ItemNum2);
        _Deserialize(serializationStream, ref val.Item2IfTips);
        _Deserialize(serializationStream, ref val.ItemId3);
        _Deserialize(serializationStream, ref val.ItemNum3);
        _Deserialize(serializationStream, ref val.Item3IfTips);
        _Deserialize(serializationStream, ref val.ItemId4);
        _Deserialize(serializationStream, ref val.ItemNum4);
        _Deserialize(serializationStream, ref val.Item4IfTips);
    }

    private void _Serialize(Stream serializationStream, DailyAward val)
    {
        // Seven fields, with IfTips last after VIPlevel; the reader keeps the same order.
        _Serialize(serializationStream, val.Index);
        _Serialize(serializationStream, val.Month);
        _Serialize(serializationStream, val.LoginDays);
        _Serialize(serializationStream, val.ItemID);
        _Serialize(serializationStream, val.ItemNum);
        _Serialize(serializationStream, val.VIPlevel);

        _Serialize(serializationStream, val.IfTips);
    }

    private void _Deserialize(Stream serializationStream, ref DailyAward val)
    {
        // Fresh DailyAward, read in the writer's order.
        val = new DailyAward();

        _Deserialize(serializationStream, ref val.Index);
        _Deserialize(serializationStream, ref val.Month);
        _Deserialize(serializationStream, ref val.LoginDays);
        _Deserialize(serializationStream, ref val.ItemID);
        _Deserialize(serializationStream, ref val.ItemNum);
        _Deserialize(serializationStream, ref val.VIPlevel);

        _Deserialize(serializationStream, ref val.IfTips);
    }

    private void _Serialize(Stream serializationStream, ActionPoint val)
    {
        // Three fields: SpiritNum, CostNonCash, NeedVIPLevel.
        _Serialize(serializationStream, val.SpiritNum);
        _Serialize(serializationStream, val.CostNonCash);
        _Serialize(serializationStream, val.NeedVIPLevel);
    }

    private void _Deserialize(Stream serializationStream, ref ActionPoint val)
    {
        // Fresh ActionPoint, three reads in the writer's order.
        val = new ActionPoint();

        _Deserialize(serializationStream, ref val.SpiritNum);
        _Deserialize(serializationStream, ref val.CostNonCash);
        _Deserialize(serializationStream, ref val.NeedVIPLevel);
    }

    private void _Serialize(Stream serializationStream, DianJinTemplate val)
    {
        // Four fields, from Index through CritRate.
        _Serialize(serializationStream, val.Index);
        _Serialize(serializationStream, val.CostCash);
        _Serialize(serializationStream, val.GetMoney);
        _Serialize(serializationStream, val.CritRate);
    }

    private void _Deserialize(Stream serializationStream, ref DianJinTemplate val)
    {
        // Fresh DianJinTemplate, four reads in the writer's order.
        val = new DianJinTemplate();

        _Deserialize(serializationStream, ref val.Index);
        _Deserialize(serializationStream, ref val.CostCash);
        _Deserialize(serializationStream, ref val.GetMoney);
        _Deserialize(serializationStream, ref val.CritRate);
    }

    private void _Serialize(Stream serializationStream, Mission val)
    {
        // Forty fields. The record has three condition groups c0 to c2, each a condition and four
        // parameters, then three reward id/count pairs, then task text, flags and level bounds.
        // Group and pair indices are positional, so c1's fields must stay between c0's and c2's on
        // both sides.
        _Serialize(serializationStream, val.MainTaskID);
        _Serialize(serializationStream, val.c0_Condtion);
        _Serialize(serializationStream, val.c0_Para0);
        _Serialize(serializationStream, val.c0_Para1);
        _Serialize(serializationStream, val.c0_Para2);
        _Serialize(serializationStream, val.c0_Para3);
        _Serialize(serializationStream, val.c1_Condtion);
        _Serialize(serializationStream, val.c1_Para0);
        _Serialize(serializationStream, val.c1_Para1);
        _Serialize(serializationStream, val.c1_Para2);
        _Serialize(serializationStream, val.c1_Para3);
        _Serialize(serializationStream, val.c2_Condtion);
        _Serialize(serializationStream, val.c2_Para0);
        _Serialize(serializationStream, val.c2_Para1);
        _Serialize(serializationStream, val.c2_Para2);
        _Serialize(serializationStream, val.c2_Para3);
        _Serialize(serializationStream, val.r0_ItemID);
        _Serialize(serializationStream, val.r0_Count);
        _Serialize(serializationStream, val.r1_ItemID);
        _Serialize(serializationStream, val.r1_Count);
        _Serialize(serializationStream, val.r2_ItemID);
        _Serialize(serializationStream, val.r2_Count);
        _Serialize(serializationStream, val.NextMainTaskID);
        _Serialize(serializationStream, val.TaskName);
        _Serialize(serializationStream, val.TaskDecription0);
        _Serialize(serializationStream, val.TaskDecription1);
        _Serialize(serializationStream, val.TaskDecription2);
        _Serialize(serializationStream, val.TaskIcon);
        _Serialize(serializationStream, val.TaskType);
        _Serialize(serializationStream, val.TaskPic);
        _Serialize(serializationStream, val.Taskscript);
        _Serialize(serializationStream, val.IsBOSS);
        _Serialize(serializationStream, val.ActivityID);
        _Serialize(serializationStream, val.startDialogue);
        _Serialize(serializationStream, val.finishDialogue);
        _Serialize(serializationStream, val.leadDialogue);
        _Serialize(serializationStream, val.Exp);
        _Serialize(serializationStream, val.ActType);
        _Serialize(serializationStream, val.TaskStartLevel);
        _Serialize(serializationStream, val.TaskGoLevel);
    }
    private void _Deserialize(Stream serializationStream, ref Mission val)
    {
        // Fresh Mission, read field for field in the writer's order; a string field comes back ""
        // rather than null.
        val = new Mission();

        _Deserialize(serializationStream, ref val.MainTaskID);
        _Deserialize(serializationStream, ref val.c0_Condtion);
        _Deserialize(serializationStream, ref val.c0_Para0);
        _Deserialize(serializationStream, ref val.c0_Para1);
        _Deserialize(serializationStream, ref val.c0_Para2);
        _Deserialize(serializationStream, ref val.c0_Para3);
        _Deserialize(serializationStream, ref val.c1_Condtion);
        _Deserialize(serializationStream, ref val.c1_Para0);
        _Deserialize(serializationStream, ref val.c1_Para1);
        _Deserialize(serializationStream, ref val.c1_Para2);
        _Deserialize(serializationStream, ref val.c1_Para3);
        _Deserialize(serializationStream, ref val.c2_Condtion);
        _Deserialize(serializationStream, ref val.c2_Para0);
        _Deserialize(serializationStream, ref val.c2_Para1);
        _Deserialize(serializationStream, ref val.c2_Para2);
        _Deserialize(serializationStream, ref val.c2_Para3);
        _Deserialize(serializationStream, ref val.r0_ItemID);
        _Deserialize(serializationStream, ref val.r0_Count);
        _Deserialize(serializationStream, ref val.r1_ItemID);
        _Deserialize(serializationStream, ref val.r1_Count);
        _Deserialize(serializationStream, ref val.r2_ItemID);
        _Deserialize(serializationStream, ref val.r2_Count);
        _Deserialize(serializationStream, ref val.NextMainTaskID);
        _Deserialize(serializationStream, ref val.TaskName);
        _Deserialize(serializationStream, ref val.TaskDecription0);
        _Deserialize(serializationStream, ref val.TaskDecription1);
        _Deserialize(serializationStream, ref val.TaskDecription2);
        _Deserialize(serializationStream, ref val.TaskIcon);
        _Deserialize(serializationStream, ref val.TaskType);
        _Deserialize(serializationStream, ref val.TaskPic);
        _Deserialize(serializationStream, ref val.Taskscript);
        _Deserialize(serializationStream, ref val.IsBOSS);
        _Deserialize(serializationStream, ref val.ActivityID);
        _Deserialize(serializationStream, ref val.startDialogue);
        _Deserialize(serializationStream, ref val.finishDialogue);
        _Deserialize(serializationStream, ref val.leadDialogue);
        _Deserialize(serializationStream, ref val.Exp);
        _Deserialize(serializationStream, ref val.ActType);
        _Deserialize(serializationStream, ref val.TaskStartLevel);
        _Deserialize(serializationStream, ref val.TaskGoLevel);
    }
    private void _Serialize(Stream serializationStream, RandomName val)
    {
        // Three fields: Id, FirstName, LastName.
        _Serialize(serializationStream, val.Id);
        _Serialize(serializationStream, val.FirstName);
        _Serialize(serializationStream, val.LastName);
    }
    private void _Deserialize(Stream serializationStream, ref RandomName val)
    {
        // Fresh RandomName, three reads in the writer's order.
        val = new RandomName();

        _Deserialize(serializationStream, ref val.Id);
        _Deserialize(serializationStream, ref val.FirstName);
        _Deserialize(serializationStream, ref val.LastName);
    }
    private void _Serialize(Stream serializationStream, VipUpgrade val)
    {
        // Twenty-one fields. Four item pairs alternate VIPItem then VipItemNumber, followed by
        // cost, description and flag fields up to ChaoReward2.
        _Serialize(serializationStream, val.Viplevel);
        _Serialize(serializationStream, val.VIPItem1);
        _Serialize(serializationStream, val.VipItemNumber1);
        _Serialize(serializationStream, val.VIPItem2);
        _Serialize(serializationStream, val.VipItemNumber2);
        _Serialize(serializationStream, val.VIPItem3);
        _Serialize(serializationStream, val.VipItemNumber3);
        _Serialize(serializationStream, val.VIPItem4);
        _Serialize(serializationStream, val.VipItemNumber4);
        _Serialize(serializationStream, val.CastCash);
        _Serialize(serializationStream, val.SaleCash);
        _Serialize(serializationStream, val.VipDescription);
        _Serialize(serializationStream, val.RMB);
        _Serialize(serializationStream, val.GoodsId);
        _Serialize(serializationStream, val.AddDianjingCount);
        _Serialize(serializationStream, val.AutoAttack);
        _Serialize(serializationStream, val.SaoDang);
        _Serialize(serializationStream, val.ShenMi);
        _Serialize(serializationStream, val.ShenMiBox);
        _Serialize(serializationStream, val.ChaoReward1);
        _Serialize(serializationStream, val.ChaoReward2);
    }

    private void _Deserialize(Stream serializationStream, ref VipUpgrade val)
    {
        // Fresh VipUpgrade, read in the writer's order.
        val = new VipUpgrade();

        _Deserialize(serializationStream, ref val.Viplevel);
        _Deserialize(serializationStream, ref val.VIPItem1);
        _Deserialize(serializationStream, ref val.VipItemNumber1);
        _Deserialize(serializationStream, ref val.VIPItem2);
        _Deserialize(serializationStream, ref val.VipItemNumber2);
        _Deserialize(serializationStream, ref val.VIPItem3);
        _Deserialize(serializationStream, ref val.VipItemNumber3);
        _Deserialize(serializationStream, ref val.VIPItem4);
        _Deserialize(serializationStream, ref val.VipItemNumber4);
        _Deserialize(serializationStream, ref val.CastCash);
        _Deserialize(serializationStream, ref val.SaleCash);
        _Deserialize(serializationStream, ref val.VipDescription);
        _Deserialize(serializationStream, ref val.RMB);
        _Deserialize(serializationStream, ref val.GoodsId);

        _Deserialize(serializationStream, ref val.AddDianjingCount);
        _Deserialize(serializationStream, ref val.AutoAttack);
        _Deserialize(serializationStream, ref val.SaoDang);
        _Deserialize(serializationStream, ref val.ShenMi);
        _Deserialize(serializationStream, ref val.ShenMiBox);
        _Deserialize(serializationStream, ref val.ChaoReward1);
        _Deserialize(serializationStream, ref val.ChaoReward2);
    }

    private void _Serialize(Stream serializationStream, sdPetProperty val)
    {
        // The pet record, written without tags in one fixed order that its reader repeats line for
        // line. The five SkillInfo triples (id, level and type for 0 to 4) and the eight GetID
        // values are positional, so index n's fields must stay in slot n on both sides.
        _Serialize(serializationStream, val.Str);
        _Serialize(serializationStream, val.Int);
        _Serialize(serializationStream, val.Dex);
        _Serialize(serializationStream, val.Sta);
        _Serialize(serializationStream, val.Fai);
        _Serialize(serializationStream, val.MaxHP);
        _Serialize(serializationStream, val.MaxSP);
        _Serialize(serializationStream, val.HPTick);
        _Serialize(serializationStream, val.SPTick);
        _Serialize(serializationStream, val.AtkDmgMin);
        _Serialize(serializationStream, val.AtkDmgMax);
        _Serialize(serializationStream, val.Def);
        _Serialize(serializationStream, val.IceAtt);
        _Serialize(serializationStream, val.FireAtt);
        _Serialize(serializationStream, val.PoisonAtt);
        _Serialize(serializationStream, val.ThunderAtt);
        _Serialize(serializationStream, val.IceDef);
        _Serialize(serializationStream, val.FireDef);
        _Serialize(serializationStream, val.PoisonDef);
        _Serialize(serializationStream, val.ThunderDef);
        _Serialize(serializationStream, val.Pierce);
        _Serialize(serializationStream, val.Hit);
        _Serialize(serializationStream, val.Dodge);
        _Serialize(serializationStream, val.Cri);
        _Serialize(serializationStream, val.Flex);
        _Serialize(serializationStream, val.CriDmg);
        _Serialize(serializationStream, val.CriDmgDef);
        _Serialize(serializationStream, val.BodySize);
        _Serialize(serializationStream, val.AttSize);
        _Serialize(serializationStream, val.AttSpeedModPer);
        _Serialize(serializationStream, val.MoveSpeedModPer);
        _Serialize(serializationStream, val.PiercePer);
        _Serialize(serializationStream, val.HitPer);
        _Serialize(serializationStream, val.DodgePer);
        _Serialize(serializationStream, val.CriPer);
        _Serialize(serializationStream, val.FlexPer);
        _Serialize(serializationStream, val.AttSpeed);
        _Serialize(serializationStream, val.MoveSpeed);
        _Serialize(serializationStream, val.MaxEP);
        _Serialize(serializationStream, val.MaxAP);
        _Serialize(serializationStream, val.ExpPer);
        _Serialize(serializationStream, val.MoneyPer);
        _Serialize(serializationStream, val.PVPROLE);
        _Serialize(serializationStream, val.PVPPET);
        _Serialize(serializationStream, val.HP);
        _Serialize(serializationStream, val.SP);
        _Serialize(serializationStream, val.HurtOtherModify);
        _Serialize(serializationStream, val.PhysicsModify);
        _Serialize(serializationStream, val.IceModify);
        _Serialize(serializationStream, val.FireModify);
        _Serialize(serializationStream, val.PoisonModify);
        _Serialize(serializationStream, val.ThunderModify);
        _Serialize(serializationStream, val.BeCuredHpModify);
        _Serialize(serializationStream, val.CureHpModify);
        _Serialize(serializationStream, val.StunModify);
        _Serialize(serializationStream, val.BeHurtModify);
        _Serialize(serializationStream, val.EP);
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.BaseJob);
        _Serialize(serializationStream, val.Job);
        _Serialize(serializationStream, val.Sex);
        _Serialize(serializationStream, val.BodyType);
        _Serialize(serializationStream, val.ObjID);
        _Serialize(serializationStream, val.DBID);
        _Serialize(serializationStream, val.RoleIndex);
        _Serialize(serializationStream, val.DigitID);
        _Serialize(serializationStream, val.Name);
        _Serialize(serializationStream, val.TemplateID);
        // Level is written a second time here, as is BodyType two lines below and BaseJob further
        // down. The reader repeats all three at the matching positions. Dropping any one copy on
        // only one side shifts every following field.
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.Ability);
        _Serialize(serializationStream, val.BodyType);
        _Serialize(serializationStream, val.KnockDownDef);
        _Serialize(serializationStream, val.KnockFlyDef);
        _Serialize(serializationStream, val.KnockBackDef);
        _Serialize(serializationStream, val.EyeSize);
        _Serialize(serializationStream, val.ChaseSize);
        _Serialize(serializationStream, val.Coe_AttA);
        _Serialize(serializationStream, val.Coe_AttB);
        _Serialize(serializationStream, val.Coe_AttC);
        _Serialize(serializationStream, val.Coe_DefA);
        _Serialize(serializationStream, val.Coe_DefB);
        _Serialize(serializationStream, val.Coe_DefC);
        _Serialize(serializationStream, val.Coe_HPA);
        _Serialize(serializationStream, val.Coe_HPB);
        _Serialize(serializationStream, val.Coe_HPC);
        _Serialize(serializationStream, val.BaseJob);
        _Serialize(serializationStream, val.Desc);
        _Serialize(serializationStream, val.SPD1);
        _Serialize(serializationStream, val.SPD2);
        _Serialize(serializationStream, val.Res);
        _Serialize(serializationStream, val.AIID);
        _Serialize(serializationStream, val.Icon);
        _Serialize(serializationStream, val.FollowDistance);
        _Serialize(serializationStream, val.BattleFollowDistance);
        _Serialize(serializationStream, val.Speed);
        _Serialize(serializationStream, val.BeatPriority);
        _Serialize(serializationStream, val.DisappearTime);
        _Serialize(serializationStream, val.HPBarNum);
        _Serialize(serializationStream, val.HPBarHeight);
        _Serialize(serializationStream, val.FriAIID);
        _Serialize(serializationStream, val.SellMoney);
        _Serialize(serializationStream, val.GID);
        _Serialize(serializationStream, val.CanLevelUp);
        _Serialize(serializationStream, val.CanMerge);
        _Serialize(serializationStream, val.ExpBase);
        _Serialize(serializationStream, val.ExpCoe);
        _Serialize(serializationStream, val.Exp2Coe);
        _Serialize(serializationStream, val.MoneyCoe);
        _Serialize(serializationStream, val.Crystal);
        _Serialize(serializationStream, val.UpMoneyCoe);
        _Serialize(serializationStream, val.Retreat);
        _Serialize(serializationStream, val.RetreatDetectInterval);
        _Serialize(serializationStream, val.RetreatDetectMinDistance);
        _Serialize(serializationStream, val.RetreatElapseTime);
        _Serialize(serializationStream, val.GetID1);
        _Serialize(serializationStream, val.GetID2);
        _Serialize(serializationStream, val.GetID3);
        _Serialize(serializationStream, val.GetID4);
        _Serialize(serializationStream, val.GetID5);
        _Serialize(serializationStream, val.GetID6);
        _Serialize(serializationStream, val.GetID7);
        _Serialize(serializationStream, val.GetID8);
        _Serialize(serializationStream, val.Up);
        _Serialize(serializationStream, val.MaxUp);
        _Serialize(serializationStream, val.SkillInfo0_SkillID);
        _Serialize(serializationStream, val.SkillInfo0_GetUpLevel);
        _Serialize(serializationStream, val.SkillInfo0_SkillType);
        _Serialize(serializationStream, val.SkillInfo1_SkillID);
        _Serialize(serializationStream, val.SkillInfo1_GetUpLevel);
        _Serialize(serializationStream, val.SkillInfo1_SkillType);
        _Serialize(serializationStream, val.SkillInfo2_SkillID);
        _Serialize(serializationStream, val.SkillInfo2_GetUpLevel);
        _Serialize(serializationStream, val.SkillInfo2_SkillType);
        _Serialize(serializationStream, val.SkillInfo3_SkillID);
        _Serialize(serializationStream, val.SkillInfo3_GetUpLevel);
        _Serialize(serializationStream, val.SkillInfo3_SkillType);
        _Serialize(serializationStream, val.SkillInfo4_SkillID);
        _Serialize(serializationStream, val.SkillInfo4_GetUpLevel);
        _Serialize(serializationStream, val.SkillInfo4_SkillType);
        _Serialize(serializationStream, val.BattlePos);
        _Serialize(serializationStream, val.Tupo);
        _Serialize(serializationStream, val.Lock);
        _Serialize(serializationStream, val.TotalAttack);
        _Serialize(serializationStream, val.Experience);
        _Serialize(serializationStream, val.LoadAction);
    }
    private void _Deserialize(Stream serializationStream, ref sdPetProperty val)
    {
        // Builds a fresh sdPetProperty and reads its fields in exactly the writer's order. There
        // is no record length to stop at, so a record shorter than this list makes reading run
        // into the next value or past the end of buffer.
        val = new sdPetProperty();
        _Deserialize(serializationStream, ref val.Str);
        _Deserialize(serializationStream, ref val.Int);
        _Deserialize(serializationStream, ref val.Dex);
        _Deserialize(serializationStream, ref val.Sta);
        _Deserialize(serializationStream, ref val.Fai);
        _Deserialize(serializationStream, ref val.MaxHP);
        _Deserialize(serializationStream, ref val.MaxSP);
        _Deserialize(serializationStream, ref val.HPTick);
        _Deserialize(serializationStream, ref val.SPTick);
        _Deserialize(serializationStream, ref val.AtkDmgMin);
        _Deserialize(serializationStream, ref val.AtkDmgMax);
        _Deserialize(serializationStream, ref val.Def);
        _Deserialize(serializationStream, ref val.IceAtt);
        _Deserialize(serializationStream, ref val.FireAtt);
        _Deserialize(serializationStream, ref val.PoisonAtt);
        _Deserialize(serializationStream, ref val.ThunderAtt);
        _Deserialize(serializationStream, ref val.IceDef);
        _Deserialize(serializationStream, ref val.FireDef);
        _Deserialize(serializationStream, ref val.PoisonDef);
        _Deserialize(serializationStream, ref val.ThunderDef);
        _Deserialize(serializationStream, ref val.Pierce);
        _Deserialize(serializationStream, ref val.Hit);
        _Deserialize(serializationStream, ref val.Dodge);
        _Deserialize(serializationStream, ref val.Cri);
        _Deserialize(serializationStream, ref val.Flex);
        _Deserialize(serializationStream, ref val.CriDmg);
        _Deserialize(serializationStream, ref val.CriDmgDef);
        _Deserialize(serializationStream, ref val.BodySize);
        _Deserialize(serializationStream, ref val.AttSize);
        _Deserialize(serializationStream, ref val.AttSpeedModPer);
        _Deserialize(serializationStream, ref val.MoveSpeedModPer);
        _Deserialize(serializationStream, ref val.PiercePer);
        _Deserialize(serializationStream, ref val.HitPer);
        _Deserialize(serializationStream, ref val.DodgePer);
        _Deserialize(serializationStream, ref val.CriPer);
        _Deserialize(serializationStream, ref val.FlexPer);
        _Deserialize(serializationStream, ref val.AttSpeed);
        _Deserialize(serializationStream, ref val.MoveSpeed);
        _Deserialize(serializationStream, ref val.MaxEP);
        _Deserialize(serializationStream, ref val.MaxAP);
        _Deserialize(serializationStream, ref val.ExpPer);
        _Deserialize(serializationStream, ref val.MoneyPer);
        _Deserialize(serializationStream, ref val.PVPROLE);
        _Deserialize(serializationStream, ref val.PVPPET);
        _Deserialize(serializationStream, ref val.HP);
        _Deserialize(serializationStream, ref val.SP);
        _Deserialize(serializationStream, ref val.HurtOtherModify);
        _Deserialize(serializationStream, ref val.PhysicsModify);
        _Deserialize(serializationStream, ref val.IceModify);
        _Deserialize(serializationStream, ref val.FireModify);
        _Deserialize(serializationStream, ref val.PoisonModify);
        _Deserialize(serializationStream, ref val.ThunderModify);
        _Deserialize(serializationStream, ref val.BeCuredHpModify);
        _Deserialize(serializationStream, ref val.CureHpModify);
        _Deserialize(serializationStream, ref val.StunModify);
        _Deserialize(serializationStream, ref val.BeHurtModify);
        _Deserialize(serializationStream, ref val.EP);
        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.BaseJob);
        _Deserialize(serializationStream, ref val.Job);
        _Deserialize(serializationStream, ref val.Sex);
        _Deserialize(serializationStream, ref val.BodyType);
        _Deserialize(serializationStream, ref val.ObjID);
        _Deserialize(serializationStream, ref val.DBID);
        _Deserialize(serializationStream, ref val.RoleIndex);
        _Deserialize(serializationStream, ref val.DigitID);
        _Deserialize(serializationStream, ref val.Name);
        _Deserialize(serializationStream, ref val.TemplateID);
        // Second read of Level, matching the writer's second copy. After it, the field holds the
        // value from this later position.
        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.Ability);
        _Deserialize(serializationStream, ref val.BodyType);
        _Deserialize(serializationStream, ref val.KnockDownDef);
        _Deserialize(serializationStream, ref val.KnockFlyDef);
        _Deserialize(serializationStream, ref val.KnockBackDef);
        _Deserialize(serializationStream, ref val.EyeSize);
        _Deserialize(serializationStream, ref val.ChaseSize);
        _Deserialize(serializationStream, ref val.Coe_AttA);
        _Deserialize(serializationStream, ref val.Coe_AttB);
        _Deserialize(serializationStream, ref val.Coe_AttC);
        _Deserialize(serializationStream, ref val.Coe_DefA);
        _Deserialize(serializationStream, ref val.Coe_DefB);
        _Deserialize(serializationStream, ref val.Coe_DefC);
        _Deserialize(serializationStream, ref val.Coe_HPA);
        _Deserialize(serializationStream, ref val.Coe_HPB);
        _Deserialize(serializationStream, ref val.Coe_HPC);
        // Second read of BaseJob, paired with the writer's second copy; it overwrites the first
        // read.
        _Deserialize(serializationStream, ref val.BaseJob);
        _Deserialize(serializationStream, ref val.Desc);
        _Deserialize(serializationStream, ref val.SPD1);
        _Deserialize(serializationStream, ref val.SPD2);
        _Deserialize(serializationStream, ref val.Res);
        _Deserialize(serializationStream, ref val.AIID);
        _Deserialize(serializationStream, ref val.Icon);
        _Deserialize(serializationStream, ref val.FollowDistance);
        _Deserialize(serializationStream, ref val.BattleFollowDistance);
        _Deserialize(serializationStream, ref val.Speed);
        _Deserialize(serializationStream, ref val.BeatPriority);
        _Deserialize(serializationStream, ref val.DisappearTime);
        _Deserialize(serializationStream, ref val.HPBarNum);
        _Deserialize(serializationStream, ref val.HPBarHeight);
        _Deserialize(serializationStream, ref val.FriAIID);
        _Deserialize(serializationStream, ref val.SellMoney);
        _Deserialize(serializationStream, ref val.GID);
        _Deserialize(serializationStream, ref val.CanLevelUp);
        _Deserialize(serializationStream, ref val.CanMerge);
        _Deserialize(serializationStream, ref val.ExpBase);
        _Deserialize(serializationStream, ref val.ExpCoe);
        _Deserialize(serializationStream, ref val.Exp2Coe);
        _Deserialize(serializationStream, ref val.MoneyCoe);
        _Deserialize(serializationStream, ref val.Crystal);
        _Deserialize(serializationStream, ref val.UpMoneyCoe);
        _Deserialize(serializationStream, ref val.Retreat);
        _Deserialize(serializationStream, ref val.RetreatDetectInterval);
        _Deserialize(serializationStream, ref val.RetreatDetectMinDistance);
        _Deserialize(serializationStream, ref val.RetreatElapseTime);
        _Deserialize(serializationStream, ref val.GetID1);
        _Deserialize(serializationStream, ref val.GetID2);
        _Deserialize(serializationStream, ref val.GetID3);
        _Deserialize(serializationStream, ref val.GetID4);
        _Deserialize(serializationStream, ref val.GetID5);
        _Deserialize(serializationStream, ref val.GetID6);
        _Deserialize(serializationStream, ref val.GetID7);
        _Deserialize(serializationStream, ref val.GetID8);
        _Deserialize(serializationStream, ref val.Up);
        _Deserialize(serializationStream, ref val.MaxUp);

        _Deserialize(serializationStream, ref val.SkillInfo0_SkillID);
        _Deserialize(serializationStream, ref val.SkillInfo0_GetUpLevel);
        _Deserialize(serializationStream, ref val.SkillInfo0_SkillType);
        _Deserialize(serializationStream, ref val.SkillInfo1_SkillID);
        _Deserialize(serializationStream, ref val.SkillInfo1_GetUpLevel);
        _Deserialize(serializationStream, ref val.SkillInfo1_SkillType);
        _Deserialize(serializationStream, ref val.SkillInfo2_SkillID);
        _Deserialize(serializationStream, ref val.SkillInfo2_GetUpLevel);
        _Deserialize(serializationStream, ref val.SkillInfo2_SkillType);
        _Deserialize(serializationStream, ref val.SkillInfo3_SkillID);
        _Deserialize(serializationStream, ref val.SkillInfo3_GetUpLevel);
        _Deserialize(serializationStream, ref val.SkillInfo3_SkillType);
        _Deserialize(serializationStream, ref val.SkillInfo4_SkillID);
        _Deserialize(serializationStream, ref val.SkillInfo4_GetUpLevel);
        _Deserialize(serializationStream, ref val.SkillInfo4_SkillType);
        _Deserialize(serializationStream, ref val.BattlePos);
        _Deserialize(serializationStream, ref val.Tupo);
        _Deserialize(serializationStream, ref val.Lock);
        _Deserialize(serializationStream, ref val.TotalAttack);
        _Deserialize(serializationStream, ref val.Experience);
        _Deserialize(serializationStream, ref val.LoadAction);

    }

    private void _Serialize(Stream serializationStream, sdMonsterProperty val)
    {
        // Starts with the same field sequence as the pet and item records, Str through MoveSpeed.
        // It then has the modifier block and monster fields such as Skill1 to Skill10 and the drop
        // settings. Unlike the pet record, Level and BodyType are written once. Each layout is
        // separate, so changing one record does not change the others.
        _Serialize(serializationStream, val.Str);
        _Serialize(serializationStream, val.Int);
        _Serialize(serializationStream, val.Dex);
        _Serialize(serializationStream, val.Sta);
        _Serialize(serializationStream, val.Fai);
        _Serialize(serializationStream, val.MaxHP);
        _Serialize(serializationStream, val.MaxSP);
        _Serialize(serializationStream, val.HPTick);
        _Serialize(serializationStream, val.SPTick);
        _Serialize(serializationStream, val.AtkDmgMin);
        _Serialize(serializationStream, val.AtkDmgMax);
        _Serialize(serializationStream, val.Def);
        _Serialize(serializationStream, val.IceAtt);
        _Serialize(serializationStream, val.FireAtt);
        _Serialize(serializationStream, val.PoisonAtt);
        _Serialize(serializationStream, val.ThunderAtt);
        _Serialize(serializationStream, val.IceDef);
        _Serialize(serializationStream, val.FireDef);
        _Serialize(serializationStream, val.PoisonDef);
        _Serialize(serializationStream, val.ThunderDef);
        _Serialize(serializationStream, val.Pierce);
        _Serialize(serializationStream, val.Hit);
        _Serialize(serializationStream, val.Dodge);
        _Serialize(serializationStream, val.Cri);
        _Serialize(serializationStream, val.Flex);
        _Serialize(serializationStream, val.CriDmg);
        _Serialize(serializationStream, val.CriDmgDef);
        _Serialize(serializationStream, val.BodySize);
        _Serialize(serializationStream, val.AttSize);
        _Serialize(serializationStream, val.AttSpeedModPer);
        _Serialize(serializationStream, val.MoveSpeedModPer);
        _Serialize(serializationStream, val.PiercePer);
        _Serialize(serializationStream, val.HitPer);
        _Serialize(serializationStream, val.DodgePer);
        _Serialize(serializationStream, val.CriPer);
        _Serialize(serializationStream, val.FlexPer);
        _Serialize(serializationStream, val.AttSpeed);
        _Serialize(serializationStream, val.MoveSpeed);
        _Serialize(serializationStream, val.HurtOtherModify);
        _Serialize(serializationStream, val.PhysicsModify);
        _Serialize(serializationStream, val.IceModify);
        _Serialize(serializationStream, val.FireModify);
        _Serialize(serializationStream, val.PoisonModify);
        _Serialize(serializationStream, val.ThunderModify);
        _Serialize(serializationStream, val.BeCuredHpModify);
        _Serialize(serializationStream, val.CureHpModify);
        _Serialize(serializationStream, val.StunModify);
        _Serialize(serializationStream, val.BeHurtModify);
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.BodyType);
        _Serialize(serializationStream, val.Name);
        _Serialize(serializationStream, val.TemplateID);
        _Serialize(serializationStream, val.Ability);
        _Serialize(serializationStream, val.DfSkill);
        _Serialize(serializationStream, val.KnockDownDef);
        _Serialize(serializationStream, val.KnockFlyDef);
        _Serialize(serializationStream, val.KnockBackDef);
        _Serialize(serializationStream, val.EyeSize);
        _Serialize(serializationStream, val.ChaseSize);
        _Serialize(serializationStream, val.Skill1);
        _Serialize(serializationStream, val.Skill2);
        _Serialize(serializationStream, val.Skill3);
        _Serialize(serializationStream, val.Skill4);
        _Serialize(serializationStream, val.Skill5);
        _Serialize(serializationStream, val.Skill6);
        _Serialize(serializationStream, val.Skill7);
        _Serialize(serializationStream, val.Skill8);
        _Serialize(serializationStream, val.Skill9);
        _Serialize(serializationStream, val.Skill10);
        _Serialize(serializationStream, val.DropMoney);
        _Serialize(serializationStream, val.DropExp);
        _Serialize(serializationStream, val.AIID);
        _Serialize(serializationStream, val.BeatPriority);
        _Serialize(serializationStream, val.DisappearTime);
        _Serialize(serializationStream, val.HPBarNum);
        _Serialize(serializationStream, val.HPBarHeight);
        _Serialize(serializationStream, val.DropID);
        _Serialize(serializationStream, val.DeathEffect);
        _Serialize(serializationStream, val.DeathHitPoint);
        _Serialize(serializationStream, val.sSkillEffectHitPoint);
    }

    private void _Deserialize(Stream serializationStream, ref sdMonsterProperty val)
    {
        // Fresh sdMonsterProperty, read in the writer's order. Skill1 to Skill10 are positional.
        val = new sdMonsterProperty();
        _Deserialize(serializationStream, ref val.Str);
        _Deserialize(serializationStream, ref val.Int);
        _Deserialize(serializationStream, ref val.Dex);
        _Deserialize(serializationStream, ref val.Sta);
        _Deserialize(serializationStream, ref val.Fai);
        _Deserialize(serializationStream, ref val.MaxHP);
        _Deserialize(serializationStream, ref val.MaxSP);
        _Deserialize(serializationStream, ref val.HPTick);
        _Deserialize(serializationStream, ref val.SPTick);
        _Deserialize(serializationStream, ref val.AtkDmgMin);
        _Deserialize(serializationStream, ref val.AtkDmgMax);
        _Deserialize(serializationStream, ref val.Def);
        _Deserialize(serializationStream, ref val.IceAtt);
        _Deserialize(serializationStream, ref val.FireAtt);
        _Deserialize(serializationStream, ref val.PoisonAtt);
        _Deserialize(serializationStream, ref val.ThunderAtt);
        _Deserialize(serializationStream, ref val.IceDef);
        _Deserialize(serializationStream, ref val.FireDef);
        _Deserialize(serializationStream, ref val.PoisonDef);
        _Deserialize(serializationStream, ref val.ThunderDef);
        _Deserialize(serializationStream, ref val.Pierce);
        _Deserialize(serializationStream, ref val.Hit);
        _Deserialize(serializationStream, ref val.Dodge);
        _Deserialize(serializationStream, ref val.Cri);
        _Deserialize(serializationStream, ref val.Flex);
        _Deserialize(serializationStream, ref val.CriDmg);
        _Deserialize(serializationStream, ref val.CriDmgDef);
        _Deserialize(serializationStream, ref val.BodySize);
        _Deserialize(serializationStream, ref val.AttSize);
        _Deserialize(serializationStream, ref val.AttSpeedModPer);
        _Deserialize(serializationStream, ref val.MoveSpeedModPer);
        _Deserialize(serializationStream, ref val.PiercePer);
        _Deserialize(serializationStream, ref val.HitPer);
        _Deserialize(serializationStream, ref val.DodgePer);
        _Deserialize(serializationStream, ref val.CriPer);
        _Deserialize(serializationStream, ref val.FlexPer);
        _Deserialize(serializationStream, ref val.AttSpeed);
        _Deserialize(serializationStream, ref val.MoveSpeed);
        _Deserialize(serializationStream, ref val.HurtOtherModify);
        _Deserialize(serializationStream, ref val.PhysicsModify);
        _Deserialize(serializationStream, ref val.IceModify);
        _Deserialize(serializationStream, ref val.FireModify);
        _Deserialize(serializationStream, ref val.PoisonModify);
        _Deserialize(serializationStream, ref val.ThunderModify);
        _Deserialize(serializationStream, ref val.BeCuredHpModify);
        _Deserialize(serializationStream, ref val.CureHpModify);
        _Deserialize(serializationStream, ref val.StunModify);
        _Deserialize(serializationStream, ref val.BeHurtModify);
        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.BodyType);
        _Deserialize(serializationStream, ref val.Name);
        _Deserialize(serializationStream, ref val.TemplateID);
        _Deserialize(serializationStream, ref val.Ability);
        _Deserialize(serializationStream, ref val.DfSkill);
        _Deserialize(serializationStream, ref val.KnockDownDef);
        _Deserialize(serializationStream, ref val.KnockFlyDef);
        _Deserialize(serializationStream, ref val.KnockBackDef);
        _Deserialize(serializationStream, ref val.EyeSize);
        _Deserialize(serializationStream, ref val.ChaseSize);
        _Deserialize(serializationStream, ref val.Skill1);
        _Deserialize(serializationStream, ref val.Skill2);
        _Deserialize(serializationStream, ref val.Skill3);
        _Deserialize(serializationStream, ref val.Skill4);
        _Deserialize(serializationStream, ref val.Skill5);
        _Deserialize(serializationStream, ref val.Skill6);
        _Deserialize(serializationStream, ref val.Skill7);
        _Deserialize(serializationStream, ref val.Skill8);
        _Deserialize(serializationStream, ref val.Skill9);
        _Deserialize(serializationStream, ref val.Skill10);
        _Deserialize(serializationStream, ref val.DropMoney);
        _Deserialize(serializationStream, ref val.DropExp);
        _Deserialize(serializationStream, ref val.AIID);
        _Deserialize(serializationStream, ref val.BeatPriority);
        _Deserialize(serializationStream, ref val.DisappearTime);
        _Deserialize(serializationStream, ref val.HPBarNum);
        _Deserialize(serializationStream, ref val.HPBarHeight);
        _Deserialize(serializationStream, ref val.DropID);
        _Deserialize(serializationStream, ref val.DeathEffect);
        _Deserialize(serializationStream, ref val.DeathHitPoint);
        _Deserialize(serializationStream, ref val.sSkillEffectHitPoint);
    }

    /// <summary>
    /// Shared head of every action record. It is never tagged on its own: only the skill, buff and
    /// summon writers call it, after Serialize has written their tag. Its fields therefore always
    /// sit directly after that tag.
    /// </summary>
    private void _Serialize(Stream serializationStream, sdBaseAction val)
    {
        _Serialize(serializationStream, val.dwTemplateID);
        _Serialize(serializationStream, val.strName);
        _Serialize(serializationStream, val.byShape);
        _Serialize(serializationStream, val.byDamegePro);
        _Serialize(serializationStream, val.byJob);
        _Serialize(serializationStream, val.dwCostSP);
        _Serialize(serializationStream, val.dwIgnoreAction);
        _Serialize(serializationStream, val.byTargetType);
        _Serialize(serializationStream, val.dwHitPer);
        _Serialize(serializationStream, val.dwCriticalPer);
        _Serialize(serializationStream, val.dwCriticalDmgPer);
        _Serialize(serializationStream, val.wAoeAimNum);
        _Serialize(serializationStream, val.nAoeArea);
        _Serialize(serializationStream, val.byAoeCenterType);
        _Serialize(serializationStream, val.nAoeCenterData);
        _Serialize(serializationStream, val.byAoeAreaType);
        _Serialize(serializationStream, val.nAoeAreaData);
        _Serialize(serializationStream, val.byIgnoreDef);
        _Serialize(serializationStream, val.dwIgnoreDefendAmount);
        _Serialize(serializationStream, val.dwDamagePer);
        _Serialize(serializationStream, val.naMoreDamagePer_MONSTER_BODY_TYPE_max_);
        _Serialize(serializationStream, val.bySkillEffect);
        _Serialize(serializationStream, val.dwDirectDmgMin);
        _Serialize(serializationStream, val.dwDirectDmgMax);
        _Serialize(serializationStream, val.dwDmg_10_);
        _Serialize(serializationStream, val.dwAtkPowerPer_10_);
        _Serialize(serializationStream, val.sSkillEffect_8_);
        _Serialize(serializationStream, val.sSkillEffectHitPoint_8_);
        _Serialize(serializationStream, val.ParentID);
    }

    /// <summary>
    /// Fills the fields of an existing object and never assigns val itself, so the caller must pass
    /// a non-null instance. The derived-type readers do this by allocating first and passing a
    /// base-typed reference to the same object.
    /// </summary>
    private void _Deserialize(Stream serializationStream, ref sdBaseAction val)
    {
        _Deserialize(serializationStream, ref val.dwTemplateID);
        _Deserialize(serializationStream, ref val.strName);
        _Deserialize(serializationStream, ref val.byShape);
        _Deserialize(serializationStream, ref val.byDamegePro);
        _Deserialize(serializationStream, ref val.byJob);
        _Deserialize(serializationStream, ref val.dwCostSP);
        _Deserialize(serializationStream, ref val.dwIgnoreAction);
        _Deserialize(serializationStream, ref val.byTargetType);
        _Deserialize(serializationStream, ref val.dwHitPer);
        _Deserialize(serializationStream, ref val.dwCriticalPer);
        _Deserialize(serializationStream, ref val.dwCriticalDmgPer);
        _Deserialize(serializationStream, ref val.wAoeAimNum);
        _Deserialize(serializationStream, ref val.nAoeArea);
        _Deserialize(serializationStream, ref val.byAoeCenterType);
        _Deserialize(serializationStream, ref val.nAoeCenterData);
        _Deserialize(serializationStream, ref val.byAoeAreaType);
        _Deserialize(serializationStream, ref val.nAoeAreaData);
        _Deserialize(serializationStream, ref val.byIgnoreDef);
        _Deserialize(serializationStream, ref val.dwIgnoreDefendAmount);
        _Deserialize(serializationStream, ref val.dwDamagePer);
        _Deserialize(serializationStream, ref val.naMoreDamagePer_MONSTER_BODY_TYPE_max_);
        _Deserialize(serializationStream, ref val.bySkillEffect);
        _Deserialize(serializationStream, ref val.dwDirectDmgMin);
        _Deserialize(serializationStream, ref val.dwDirectDmgMax);
        _Deserialize(serializationStream, ref val.dwDmg_10_);
        _Deserialize(serializationStream, ref val.dwAtkPowerPer_10_);
        _Deserialize(serializationStream, ref val.sSkillEffect_8_);
        _Deserialize(serializationStream, ref val.sSkillEffectHitPoint_8_);
        _Deserialize(serializationStream, ref val.ParentID);
    }

    private void _Serialize(Stream serializationStream, sdBaseSkillAction val)
    {
        // The cast only changes the static type, which makes overload resolution pick the
        // sdBaseAction writer. Passing val uncast would bind to this same method again and recurse
        // without end.
        var baseVal = (sdBaseAction)val;
        _Serialize(serializationStream, baseVal);

        // Skill fields follow straight after the base block with no separator, so the reader must
        // finish the base block before starting here.
        _Serialize(serializationStream, val.HealRatio);
        _Serialize(serializationStream, val.Description);
        _Serialize(serializationStream, val.hitPoint);
        _Serialize(serializationStream, val.EffectAnchor);
        _Serialize(serializationStream, val.EffectStartTime);
        _Serialize(serializationStream, val.EffectFile);
        _Serialize(serializationStream, val.EffectLifeTime);
        _Serialize(serializationStream, val.SkillTimerTrigger);
        _Serialize(serializationStream, val.SkillTimerInterval);
        _Serialize(serializationStream, val.MoveSpeed);
        _Serialize(serializationStream, val.MoveBeginTime);
        _Serialize(serializationStream, val.MoveEndTime);
        _Serialize(serializationStream, val.shakeCamera);
        _Serialize(serializationStream, val.ShakeLevel);
        _Serialize(serializationStream, val.AudioConf);
        _Serialize(serializationStream, val.AudioStartTime);
        _Serialize(serializationStream, val.CastDistance);
        _Serialize(serializationStream, val.SelfEffect);
        _Serialize(serializationStream, val.SelfEffectLife);
        _Serialize(serializationStream, val.ExplosionEffect);
        _Serialize(serializationStream, val.ExplosionEffectLife);
        _Serialize(serializationStream, val.HitEffect);
        _Serialize(serializationStream, val.HitEffectRotate);
        _Serialize(serializationStream, val.HitEffectLife);
        _Serialize(serializationStream, val.HitDummy);
        _Serialize(serializationStream, val.animation);
        _Serialize(serializationStream, val.Enable);
        _Serialize(serializationStream, val.CalcDamage);
        _Serialize(serializationStream, val.ZoomInStartTime);
        _Serialize(serializationStream, val.ZoomInEndTime);
        _Serialize(serializationStream, val.ZoomInLevel);
    }

    private void _Deserialize(Stream serializationStream, ref sdBaseSkillAction val)
    {

        // A ref argument must have exactly the parameter's type, so the reference is copied into a
        // local of type sdBaseAction. That local still points at the same object, whose base
        // fields get filled. This method allocates nothing and relies on the caller's instance.
        var baseVal = (sdBaseAction)val;
        _Deserialize(serializationStream, ref baseVal);

        _Deserialize(serializationStream, ref val.HealRatio);
        _Deserialize(serializationStream, ref val.Description);
        _Deserialize(serializationStream, ref val.hitPoint);
        _Deserialize(serializationStream, ref val.EffectAnchor);
        _Deserialize(serializationStream, ref val.EffectStartTime);
        _Deserialize(serializationStream, ref val.EffectFile);
        _Deserialize(serializationStream, ref val.EffectLifeTime);
        _Deserialize(serializationStream, ref val.SkillTimerTrigger);
        _Deserialize(serializationStream, ref val.SkillTimerInterval);
        _Deserialize(serializationStream, ref val.MoveSpeed);
        _Deserialize(serializationStream, ref val.MoveBeginTime);
        _Deserialize(serializationStream, ref val.MoveEndTime);
        _Deserialize(serializationStream, ref val.shakeCamera);
        _Deserialize(serializationStream, ref val.ShakeLevel);
        _Deserialize(serializationStream, ref val.AudioConf);
        _Deserialize(serializationStream, ref val.AudioStartTime);
        _Deserialize(serializationStream, ref val.CastDistance);
        _Deserialize(serializationStream, ref val.SelfEffect);
        _Deserialize(serializationStream, ref val.SelfEffectLife);
        _Deserialize(serializationStream, ref val.ExplosionEffect);
        _Deserialize(serializationStream, ref val.ExplosionEffectLife);
        _Deserialize(serializationStream, ref val.HitEffect);
        _Deserialize(serializationStream, ref val.HitEffectRotate);
        _Deserialize(serializationStream, ref val.HitEffectLife);
        _Deserialize(serializationStream, ref val.HitDummy);
        _Deserialize(serializationStream, ref val.animation);
        _Deserialize(serializationStream, ref val.Enable);
        _Deserialize(serializationStream, ref val.CalcDamage);
        _Deserialize(serializationStream, ref val.ZoomInStartTime);
        _Deserialize(serializationStream, ref val.ZoomInEndTime);
        _Deserialize(serializationStream, ref val.ZoomInLevel);
    }

    private void _Serialize(Stream serializationStream, sdSkillAction val)
    {
        // Writes the sdBaseSkillAction part, which writes the sdBaseAction part first. The layout
        // is therefore base fields, then skill fields, then the six fields below.
        var baseVal = (sdBaseSkillAction)val;
        _Serialize(serializationStream, baseVal);

        _Serialize(serializationStream, val.WeaponHitType);
        _Serialize(serializationStream, val.BreakState);
        _Serialize(serializationStream, val.EndTime);
        _Serialize(serializationStream, val.ShowAlarm);

        _Serialize(serializationStream, val.ForbidRoll);
        _Serialize(serializationStream, val.CanMove);
    }

    private void _Deserialize(Stream serializationStream, ref sdSkillAction val)
    {
        // Allocation happens only here, at the most derived level. The two base-level readers then
        // fill the same object through base-typed locals.
        val = new sdSkillAction();

        var baseVal = (sdBaseSkillAction)val;
        _Deserialize(serializationStream, ref baseVal);

        _Deserialize(serializationStream, ref val.WeaponHitType);
        _Deserialize(serializationStream, ref val.BreakState);
        _Deserialize(serializationStream, ref val.EndTime);
        _Deserialize(serializationStream, ref val.ShowAlarm);
        _Deserialize(serializationStream, ref val.ForbidRoll);
        _Deserialize(serializationStream, ref val.CanMove);
    }

    private void _Serialize(Stream serializationStream, sdBuffAction val)
    {
        // Cast to pick the base writer. The sdBuffAction payload is the base block followed by
        // BreakState alone.
        var baseVal = (sdBaseAction)val;
        _Serialize(serializationStream, baseVal);

        _Serialize(serializationStream, val.BreakState);
    }

    private void _Deserialize(Stream serializationStream, ref sdBuffAction val)
    {
        // New sdBuffAction first, base fields through a base-typed local, then BreakState last,
        // matching the writer.
        val = new sdBuffAction();

        var baseVal = (sdBaseAction)val;
        _Deserialize(serializationStream, ref baseVal);

        _Deserialize(serializationStream, ref val.BreakState);
    }

    private void _Serialize(Stream serializationStream, sdSummonAction val)
    {
        // Cast to pick the base writer and avoid rebinding to this method. The summon fields
        // follow from Mode through ReflectAngle.
        var baseVal = (sdBaseAction)val;
        _Serialize(serializationStream, baseVal);

        _Serialize(serializationStream, val.Mode);
        _Serialize(serializationStream, val.PeriodTime);
        _Serialize(serializationStream, val.Count);
        _Serialize(serializationStream, val.Description);
        _Serialize(serializationStream, val.MoveSpeed);
        _Serialize(serializationStream, val.LifeTime);
        _Serialize(serializationStream, val.shakeCamera);
        _Serialize(serializationStream, val.ShakeLevel);
        _Serialize(serializationStream, val.AudioConf);
        _Serialize(serializationStream, val.AudioStartTime);
        _Serialize(serializationStream, val.SummonEffect);
        _Serialize(serializationStream, val.ExplosionEffect);
        _Serialize(serializationStream, val.ExplosionEffectLife);
        _Serialize(serializationStream, val.ExplosionAudioConf);
        _Serialize(serializationStream, val.ExplosionAudioStartTime);
        _Serialize(serializationStream, val.HitEffect);
        _Serialize(serializationStream, val.HitEffectLife);
        _Serialize(serializationStream, val.HitDummy);
        _Serialize(serializationStream, val.WeaponHitType);
        _Serialize(serializationStream, val.DelayDamage);
        _Serialize(serializationStream, val.CalcDamage);
        _Serialize(serializationStream, val.BindNode);
        _Serialize(serializationStream, val.High);
        _Serialize(serializationStream, val.MaxCount);
        _Serialize(serializationStream, val.Priority);
        _Serialize(serializationStream, val.ReflectAngle);
    }

    private void _Deserialize(Stream serializationStream, ref sdSummonAction val)
    {
        // New sdSummonAction, base block through a base-typed local, then the summon fields in the
        // writer's order.
        val = new sdSummonAction();

        var baseVal = (sdBaseAction)val;
        _Deserialize(serializationStream, ref baseVal);

        _Deserialize(serializationStream, ref val.Mode);
        _Deserialize(serializationStream, ref val.PeriodTime);
        _Deserialize(serializationStream, ref val.Count);
        _Deserialize(serializationStream, ref val.Description);
        _Deserialize(serializationStream, ref val.MoveSpeed);
        _Deserialize(serializationStream, ref val.LifeTime);
        _Deserialize(serializationStream, ref val.shakeCamera);
        _Deserialize(serializationStream, ref val.ShakeLevel);
        _Deserialize(serializationStream, ref val.AudioConf);
        _Deserialize(serializationStream, ref val.AudioStartTime);
        _Deserialize(serializationStream, ref val.SummonEffect);
        _Deserialize(serializationStream, ref val.ExplosionEffect);
        _Deserialize(serializationStream, ref val.ExplosionEffectLife);
        _Deserialize(serializationStream, ref val.ExplosionAudioConf);
        _Deserialize(serializationStream, ref val.ExplosionAudioStartTime);
        _Deserialize(serializationStream, ref val.HitEffect);
        _Deserialize(serializationStream, ref val.HitEffectLife);
        _Deserialize(serializationStream, ref val.HitDummy);
        _Deserialize(serializationStream, ref val.WeaponHitType);
        _Deserialize(serializationStream, ref val.DelayDamage);
        _Deserialize(serializationStream, ref val.CalcDamage);
        _Deserialize(serializationStream, ref val.BindNode);
        _Deserialize(serializationStream, ref val.High);
        _Deserialize(serializationStream, ref val.MaxCount);
        _Deserialize(serializationStream, ref val.Priority);
        _Deserialize(serializationStream, ref val.ReflectAngle);
    }

    private void _Serialize(Stream serializationStream, sdLevelProperty val)
    {
        // Twenty-one fields. The five ResetCost values are positional, with ResetCost1 first.
        _Serialize(serializationStream, val.ID);
        _Serialize(serializationStream, val.ShowName);
        _Serialize(serializationStream, val.Name);
        _Serialize(serializationStream, val.BattleID);
        _Serialize(serializationStream, val.PrecedentID);
        _Serialize(serializationStream, val.Energy);
        _Serialize(serializationStream, val.DailyTimes);
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.Drop);
        _Serialize(serializationStream, val.Experience);
        _Serialize(serializationStream, val.LoadingTex);
        _Serialize(serializationStream, val.Scene);
        _Serialize(serializationStream, val.Kill);
        _Serialize(serializationStream, val.MaxResetTime);
        _Serialize(serializationStream, val.ResetCost1);
        _Serialize(serializationStream, val.ResetCost2);
        _Serialize(serializationStream, val.ResetCost3);
        _Serialize(serializationStream, val.ResetCost4);
        _Serialize(serializationStream, val.ResetCost5);
        _Serialize(serializationStream, val.PowerNeed);
        _Serialize(serializationStream, val.MaxSummonCount);
    }

    private void _Deserialize(Stream serializationStream, ref sdLevelProperty val)
    {
        // Fresh sdLevelProperty, read in the writer's order.
        val = new sdLevelProperty();

        _Deserialize(serializationStream, ref val.ID);
        _Deserialize(serializationStream, ref val.ShowName);
        _Deserialize(serializationStream, ref val.Name);
        _Deserialize(serializationStream, ref val.BattleID);
        _Deserialize(serializationStream, ref val.PrecedentID);
        _Deserialize(serializationStream, ref val.Energy);
        _Deserialize(serializationStream, ref val.DailyTimes);
        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.Drop);
        _Deserialize(serializationStream, ref val.Experience);
        _Deserialize(serializationStream, ref val.LoadingTex);
        _Deserialize(serializationStream, ref val.Scene);
        _Deserialize(serializationStream, ref val.Kill);
        _Deserialize(serializationStream, ref val.MaxResetTime);
        _Deserialize(serializationStream, ref val.ResetCost1);
        _Deserialize(serializationStream, ref val.ResetCost2);
        _Deserialize(serializationStream, ref val.ResetCost3);
        _Deserialize(serializationStream, ref val.ResetCost4);
        _Deserialize(serializationStream, ref val.ResetCost5);
        _Deserialize(serializationStream, ref val.PowerNeed);
        _Deserialize(serializationStream, ref val.MaxSummonCount);
    }

    private void _Serialize(Stream serializationStream, SBuffEffect val)
    {
        // Eight fields, from effectID through dwEXData.
        _Serialize(serializationStream, val.effectID);
        _Serialize(serializationStream, val.byEffectType);
        _Serialize(serializationStream, val.byEffectExplain);
        _Serialize(serializationStream, val.dwOperationID);
        _Serialize(serializationStream, val.dwOperationData);
        _Serialize(serializationStream, val.dwOperationData1);
        _Serialize(serializationStream, val.dwPeriodicData);
        _Serialize(serializationStream, val.dwEXData);
    }

    private void _Deserialize(Stream serializationStream, ref SBuffEffect val)
    {
        // Fresh SBuffEffect, eight reads in the writer's order.
        val = new SBuffEffect();

        _Deserialize(serializationStream, ref val.effectID);
        _Deserialize(serializationStream, ref val.byEffectType);
        _Deserialize(serializationStream, ref val.byEffectExplain);
        _Deserialize(serializationStream, ref val.dwOperationID);
        _Deserialize(serializationStream, ref val.dwOperationData);
        _Deserialize(serializationStream, ref val.dwOperationData1);
        _Deserialize(serializationStream, ref val.dwPeriodicData);
        _Deserialize(serializationStream, ref val.dwEXData);
    }

    private void _Serialize(Stream serializationStream, SBuffProperty val)
    {

        // The buff record, flags and area settings in one fixed sequence. Each field uses the
        // overload its declared type selects. Any array field therefore carries its own count, and
        // any null or empty array field reads back as null.
        _Serialize(serializationStream, val.dwTemplateId);
        _Serialize(serializationStream, val.szName_ROLE_NAME_LEN_);
        _Serialize(serializationStream, val.szDescription_DESCRIPTION_LEN_);
        _Serialize(serializationStream, val.dwClassID);
        _Serialize(serializationStream, val.byLevel);
        _Serialize(serializationStream, val.byClass);
        _Serialize(serializationStream, val.bySubClass);
        _Serialize(serializationStream, val.byProperty);
        _Serialize(serializationStream, val.nTotalTime);
        _Serialize(serializationStream, val.nPeriodicTime);
        _Serialize(serializationStream, val.RemoveBuffByType);
        _Serialize(serializationStream, val.RemoveBuffByValue);
        _Serialize(serializationStream, val.IsHide);
        _Serialize(serializationStream, val.IsSave);
        _Serialize(serializationStream, val.IsTiming);
        _Serialize(serializationStream, val.IsShare);
        _Serialize(serializationStream, val.IsSwap);
        _Serialize(serializationStream, val.IsDeadHold);
        _Serialize(serializationStream, val.IsRefresh);
        _Serialize(serializationStream, val.IsAuraExclude);
        _Serialize(serializationStream, val.IsSceneSave);
        _Serialize(serializationStream, val.IsDebuff);
        _Serialize(serializationStream, val.byDisperseWay);
        _Serialize(serializationStream, val.dwSwapFlag);
        _Serialize(serializationStream, val.byEffectLevel);
        _Serialize(serializationStream, val.byAugment);
        _Serialize(serializationStream, val.dwUseUpValue);
        _Serialize(serializationStream, val.byAuraAimType);
        _Serialize(serializationStream, val.nArea);
        _Serialize(serializationStream, val.byAuraCenterType);
        _Serialize(serializationStream, val.nAuraCenterData);
        _Serialize(serializationStream, val.byAuraAreaType);
        _Serialize(serializationStream, val.nAuraAreaData);
        _Serialize(serializationStream, val.byBuffEffect);
        _Serialize(serializationStream, val.dwCritical);
        _Serialize(serializationStream, val.byIgnoreDefend);
        _Serialize(serializationStream, val.dwIgnoreDefendAmount);
        _Serialize(serializationStream, val.dwPhyDmg);
        _Serialize(serializationStream, val.dwAtkPowerPer);
        _Serialize(serializationStream, val.dwDamagePer);
        _Serialize(serializationStream, val.AoeNum);
        _Serialize(serializationStream, val.bySpringCondition_4_);
        _Serialize(serializationStream, val.dwSrpingConditionParam_4_);
        _Serialize(serializationStream, val.adwBuffEffect_8_);
        _Serialize(serializationStream, val.icon);
        _Serialize(serializationStream, val.Effect);
        _Serialize(serializationStream, val.Dummy);
        _Serialize(serializationStream, val.EffectRotate);
        _Serialize(serializationStream, val.bindNode);
        _Serialize(serializationStream, val.bindNodeRotate);
        _Serialize(serializationStream, val.bindNodePos);

    }

    private void _Deserialize(Stream serializationStream, ref SBuffProperty val)
    {
        // Fresh SBuffProperty, read in the writer's order through bindNodePos.
        val = new SBuffProperty();


        _Deserialize(serializationStream, ref val.dwTemplateId);
        _Deserialize(serializationStream, ref val.szName_ROLE_NAME_LEN_);
        _Deserialize(serializationStream, ref val.szDescription_DESCRIPTION_LEN_);
        _Deserialize(serializationStream, ref val.dwClassID);
        _Deserialize(serializationStream, ref val.byLevel);
        _Deserialize(serializationStream, ref val.byClass);
        _Deserialize(serializationStream, ref val.bySubClass);
        _Deserialize(serializationStream, ref val.byProperty);
        _Deserialize(serializationStream, ref val.nTotalTime);
        _Deserialize(serializationStream, ref val.nPeriodicTime);
        _Deserialize(serializationStream, ref val.RemoveBuffByType);
        _Deserialize(serializationStream, ref val.RemoveBuffByValue);
        _Deserialize(serializationStream, ref val.IsHide);
        _Deserialize(serializationStream, ref val.IsSave);
        _Deserialize(serializationStream, ref val.IsTiming);
        _Deserialize(serializationStream, ref val.IsShare);
        _Deserialize(serializationStream, ref val.IsSwap);
        _Deserialize(serializationStream, ref val.IsDeadHold);
        _Deserialize(serializationStream, ref val.IsRefresh);
        _Deserialize(serializationStream, ref val.IsAuraExclude);
        _Deserialize(serializationStream, ref val.IsSceneSave);
        _Deserialize(serializationStream, ref val.IsDebuff);
        _Deserialize(serializationStream, ref val.byDisperseWay);
        _Deserialize(serializationStream, ref val.dwSwapFlag);
        _Deserialize(serializationStream, ref val.byEffectLevel);
        _Deserialize(serializationStream, ref val.byAugment);
        _Deserialize(serializationStream, ref val.dwUseUpValue);
        _Deserialize(serializationStream, ref val.byAuraAimType);
        _Deserialize(serializationStream, ref val.nArea);
        _Deserialize(serializationStream, ref val.byAuraCenterType);
        _Deserialize(serializationStream, ref val.nAuraCenterData);
        _Deserialize(serializationStream, ref val.byAuraAreaType);
        _Deserialize(serializationStream, ref val.nAuraAreaData);
        _Deserialize(serializationStream, ref val.byBuffEffect);
        _Deserialize(serializationStream, ref val.dwCritical);
        _Deserialize(serializationStream, ref val.byIgnoreDefend);
        _Deserialize(serializationStream, ref val.dwIgnoreDefendAmount);
        _Deserialize(serializationStream, ref val.dwPhyDmg);
        _Deserialize(serializationStream, ref val.dwAtkPowerPer);
        _Deserialize(serializationStream, ref val.dwDamagePer);
        _Deserialize(serializationStream, ref val.AoeNum);
        _Deserialize(serializationStream, ref val.bySpringCondition_4_);
        _Deserialize(serializationStream, ref val.dwSrpingConditionParam_4_);
        _Deserialize(serializationStream, ref val.adwBuffEffect_8_);
        _Deserialize(serializationStream, ref val.icon);
        _Deserialize(serializationStream, ref val.Effect);
        _Deserialize(serializationStream, ref val.Dummy);
        _Deserialize(serializationStream, ref val.EffectRotate);
        _Deserialize(serializationStream, ref val.bindNode);
        _Deserialize(serializationStream, ref val.bindNodeRotate);
        _Deserialize(serializationStream, ref val.bindNodePos);
    }

    private void _Serialize(Stream serializationStream, sdItemProperty val)
    {
        // The item record. It starts with identity and requirement fields and then has the stat
        // sequence shared with the pet record, Str through PVPPET. Extra, file, gather and avatar
        // fields follow. The three Avatar groups of type, min and max are positional.
        _Serialize(serializationStream, val.ID);
        _Serialize(serializationStream, val.ShowName);
        _Serialize(serializationStream, val.ItemObjType);
        _Serialize(serializationStream, val.Class);
        _Serialize(serializationStream, val.SubClass);
        _Serialize(serializationStream, val.Character);
        _Serialize(serializationStream, val.Expend);
        _Serialize(serializationStream, val.Quility);
        _Serialize(serializationStream, val.Level);
        _Serialize(serializationStream, val.Value);
        _Serialize(serializationStream, val.BindType);
        _Serialize(serializationStream, val.Count);
        _Serialize(serializationStream, val.MaxNum);
        _Serialize(serializationStream, val.ExistTime);
        _Serialize(serializationStream, val.NeedJob);
        _Serialize(serializationStream, val.NeedLevel);
        _Serialize(serializationStream, val.MaxUp);
        _Serialize(serializationStream, val.NeedSex);
        _Serialize(serializationStream, val.SetID);
        _Serialize(serializationStream, val.MainType);
        _Serialize(serializationStream, val.MainType2);
        _Serialize(serializationStream, val.Str);
        _Serialize(serializationStream, val.Int);
        _Serialize(serializationStream, val.Dex);
        _Serialize(serializationStream, val.Sta);
        _Serialize(serializationStream, val.Fai);
        _Serialize(serializationStream, val.MaxHP);
        _Serialize(serializationStream, val.MaxSP);
        _Serialize(serializationStream, val.HPTick);
        _Serialize(serializationStream, val.SPTick);
        _Serialize(serializationStream, val.AtkDmgMin);
        _Serialize(serializationStream, val.AtkDmgMax);
        _Serialize(serializationStream, val.Def);
        _Serialize(serializationStream, val.IceAtt);
        _Serialize(serializationStream, val.FireAtt);
        _Serialize(serializationStream, val.PoisonAtt);
        _Serialize(serializationStream, val.ThunderAtt);
        _Serialize(serializationStream, val.IceDef);
        _Serialize(serializationStream, val.FireDef);
        _Serialize(serializationStream, val.PoisonDef);
        _Serialize(serializationStream, val.ThunderDef);
        _Serialize(serializationStream, val.Pierce);
        _Serialize(serializationStream, val.Hit);
        _Serialize(serializationStream, val.Dodge);
        _Serialize(serializationStream, val.Cri);
        _Serialize(serializationStream, val.Flex);
        _Serialize(serializationStream, val.CriDmg);
        _Serialize(serializationStream, val.CriDmgDef);
        _Serialize(serializationStream, val.BodySize);
        _Serialize(serializationStream, val.AttSize);
        _Serialize(serializationStream, val.AttSpeedModPer);
        _Serialize(serializationStream, val.MoveSpeedModPer);
        _Serialize(serializationStream, val.PiercePer);
        _Serialize(serializationStream, val.HitPer);
        _Serialize(serializationStream, val.DodgePer);
        _Serialize(serializationStream, val.CriPer);
        _Serialize(serializationStream, val.FlexPer);
        _Serialize(serializationStream, val.AttSpeed);
        _Serialize(serializationStream, val.MoveSpeed);
        _Serialize(serializationStream, val.MaxEP);
        _Serialize(serializationStream, val.MaxAP);
        _Serialize(serializationStream, val.ExpPer);
        _Serialize(serializationStream, val.MoneyPer);
        _Serialize(serializationStream, val.PVPROLE);
        _Serialize(serializationStream, val.PVPPET);
        _Serialize(serializationStream, val.Up1);
        _Serialize(serializationStream, val.Up2);
        _Serialize(serializationStream, val.Up3);
        _Serialize(serializationStream, val.EffectID1);
        _Serialize(serializationStream, val.EffectID2);
        _Serialize(serializationStream, val.EffectID3);
        _Serialize(serializationStream, val.RandomMin);
        _Serialize(serializationStream, val.RandomMax);
        _Serialize(serializationStream, val.HoleMin);
        _Serialize(serializationStream, val.HoleMax);
        _Serialize(serializationStream, val.HolePos);
        _Serialize(serializationStream, val.UpMin);
        _Serialize(serializationStream, val.UpMax);
        _Serialize(serializationStream, val.CanUse);
        _Serialize(serializationStream, val.UseNum);
        _Serialize(serializationStream, val.CoolDownTime);
        _Serialize(serializationStream, val.SetTime);
        _Serialize(serializationStream, val.UseCondition);
        _Serialize(serializationStream, val.Effect);
        _Serialize(serializationStream, val.IntExtra1);
        _Serialize(serializationStream, val.IntExtra2);
        _Serialize(serializationStream, val.IntExtra3);
        _Serialize(serializationStream, val.IntExtra4);
        _Serialize(serializationStream, val.StringExtra1);
        _Serialize(serializationStream, val.StringExtra2);
        _Serialize(serializationStream, val.StringExtra3);
        _Serialize(serializationStream, val.StringExtra4);
        _Serialize(serializationStream, val.IconPath);
        _Serialize(serializationStream, val.Filename);
        _Serialize(serializationStream, val.FilenameW);
        _Serialize(serializationStream, val.FilePart);
        _Serialize(serializationStream, val.Description);
        _Serialize(serializationStream, val.SoundMat);
        _Serialize(serializationStream, val.IconID);
        _Serialize(serializationStream, val.EventUse);
        _Serialize(serializationStream, val.EventAddBag);
        _Serialize(serializationStream, val.UpBaseExp);
        _Serialize(serializationStream, val.UpBaseMoney);
        _Serialize(serializationStream, val.SuitID);
        _Serialize(serializationStream, val.DropID);
        _Serialize(serializationStream, val.GatherCostCount);
        _Serialize(serializationStream, val.GatherItemID);
        _Serialize(serializationStream, val.GatherCount);
        _Serialize(serializationStream, val.GenItemID);
        _Serialize(serializationStream, val.GenItemCount);
        _Serialize(serializationStream, val.GetID);
        _Serialize(serializationStream, val.ItemExp);
        _Serialize(serializationStream, val.ItemMoney);
        _Serialize(serializationStream, val.UpGroup);
        _Serialize(serializationStream, val.PetExp);
        _Serialize(serializationStream, val.UseCostItemID);
        _Serialize(serializationStream, val.UseCostItemNum);
        _Serialize(serializationStream, val.SapFront_Up);
        _Serialize(serializationStream, val.SapFront_SapID);
        _Serialize(serializationStream, val.SapFront_RDDrop);
        _Serialize(serializationStream, val.SapFront_RDDropPer);
        _Serialize(serializationStream, val.SapFront_RDDrop2);
        _Serialize(serializationStream, val.SapFront_RDDrop2Per);
        _Serialize(serializationStream, val.EquipFront_EquipMoney);
        _Serialize(serializationStream, val.EquipFront_UnEquipMoney);
        _Serialize(serializationStream, val.EventUp);
        _Serialize(serializationStream, val.MainBase);
        _Serialize(serializationStream, val.BookID);
        _Serialize(serializationStream, val.ExcPetID);
        _Serialize(serializationStream, val.IsTransparent);
        _Serialize(serializationStream, val.ActiveSuitID);
        _Serialize(serializationStream, val.Avatar_Type);
        _Serialize(serializationStream, val.Avatar_PropertyMin);
        _Serialize(serializationStream, val.Avatar_PropertyMax);
        _Serialize(serializationStream, val.Avatar2_Type);
        _Serialize(serializationStream, val.Avatar2_PropertyMin);
        _Serialize(serializationStream, val.Avatar2_PropertyMax);
        _Serialize(serializationStream, val.Avatar3_Type);
        _Serialize(serializationStream, val.Avatar3_PropertyMin);
        _Serialize(serializationStream, val.Avatar3_PropertyMax);

    }

    private void _Deserialize(Stream serializationStream, ref sdItemProperty val)
    {
        // Fresh sdItemProperty, read field for field in the writer's order.
        val = new sdItemProperty();
        _Deserialize(serializationStream, ref val.ID);
        _Deserialize(serializationStream, ref val.ShowName);
        _Deserialize(serializationStream, ref val.ItemObjType);
        _Deserialize(serializationStream, ref val.Class);
        _Deserialize(serializationStream, ref val.SubClass);
        _Deserialize(serializationStream, ref val.Character);
        _Deserialize(serializationStream, ref val.Expend);
        _Deserialize(serializationStream, ref val.Quility);
        _Deserialize(serializationStream, ref val.Level);
        _Deserialize(serializationStream, ref val.Value);
        _Deserialize(serializationStream, ref val.BindType);
        _Deserialize(serializationStream, ref val.Count);
        _Deserialize(serializationStream, ref val.MaxNum);
        _Deserialize(serializationStream, ref val.ExistTime);
        _Deserialize(serializationStream, ref val.NeedJob);
        _Deserialize(serializationStream, ref val.NeedLevel);
        _Deserialize(serializationStream, ref val.MaxUp);
        _Deserialize(serializationStream, ref val.NeedSex);
        _Deserialize(serializationStream, ref val.SetID);
        _Deserialize(serializationStream, ref val.MainType);
        _Deserialize(serializationStream, ref val.MainType2);
        _Deserialize(serializationStream, ref val.Str);
        _Deserialize(serializationStream, ref val.Int);
        _Deserialize(serializationStream, ref val.Dex);
        _Deserialize(serializationStream, ref val.Sta);
        _Deserialize(serializationStream, ref val.Fai);
        _Deserialize(serializationStream, ref val.MaxHP);
        _Deserialize(serializationStream, ref val.MaxSP);
        _Deserialize(serializationStream, ref val.HPTick);
        _Deserialize(serializationStream, ref val.SPTick);
        _Deserialize(serializationStream, ref val.AtkDmgMin);
        _Deserialize(serializationStream, ref val.AtkDmgMax);
        _Deserialize(serializationStream, ref val.Def);
        _Deserialize(serializationStream, ref val.IceAtt);
        _Deserialize(serializationStream, ref val.FireAtt);
        _Deserialize(serializationStream, ref val.PoisonAtt);
        _Deserialize(serializationStream, ref val.ThunderAtt);
        _Deserialize(serializationStream, ref val.IceDef);
        _Deserialize(serializationStream, ref val.FireDef);
        _Deserialize(serializationStream, ref val.PoisonDef);
        _Deserialize(serializationStream, ref val.ThunderDef);
        _Deserialize(serializationStream, ref val.Pierce);
        _Deserialize(serializationStream, ref val.Hit);
        _Deserialize(serializationStream, ref val.Dodge);
        _Deserialize(serializationStream, ref val.Cri);
        _Deserialize(serializationStream, ref val.Flex);
        _Deserialize(serializationStream, ref val.CriDmg);
        _Deserialize(serializationStream, ref val.CriDmgDef);
        _Deserialize(serializationStream, ref val.BodySize);
        _Deserialize(serializationStream, ref val.AttSize);
        _Deserialize(serializationStream, ref val.AttSpeedModPer);
        _Deserialize(serializationStream, ref val.MoveSpeedModPer);
        _Deserialize(serializationStream, ref val.PiercePer);
        _Deserialize(serializationStream, ref val.HitPer);
        _Deserialize(serializationStream, ref val.DodgePer);
        _Deserialize(serializationStream, ref val.CriPer);
        _Deserialize(serializationStream, ref val.FlexPer);
        _Deserialize(serializationStream, ref val.AttSpeed);
        _Deserialize(serializationStream, ref val.MoveSpeed);
        _Deserialize(serializationStream, ref val.MaxEP);
        _Deserialize(serializationStream, ref val.MaxAP);
        _Deserialize(serializationStream, ref val.ExpPer);
        _Deserialize(serializationStream, ref val.MoneyPer);
        _Deserialize(serializationStream, ref val.PVPROLE);
        _Deserialize(serializationStream, ref val.PVPPET);
        _Deserialize(serializationStream, ref val.Up1);
        _Deserialize(serializationStream, ref val.Up2);
        _Deserialize(serializationStream, ref val.Up3);
        _Deserialize(serializationStream, ref val.EffectID1);
        _Deserialize(serializationStream, ref val.EffectID2);
        _Deserialize(serializationStream, ref val.EffectID3);
        _Deserialize(serializationStream, ref val.RandomMin);
        _Deserialize(serializationStream, ref val.RandomMax);
        _Deserialize(serializationStream, ref val.HoleMin);
        _Deserialize(serializationStream, ref val.HoleMax);
        _Deserialize(serializationStream, ref val.HolePos);
        _Deserialize(serializationStream, ref val.UpMin);
        _Deserialize(serializationStream, ref val.UpMax);
        _Deserialize(serializationStream, ref val.CanUse);
        _Deserialize(serializationStream, ref val.UseNum);
        _Deserialize(serializationStream, ref val.CoolDownTime);
        _Deserialize(serializationStream, ref val.SetTime);
        _Deserialize(serializationStream, ref val.UseCondition);
        _Deserialize(serializationStream, ref val.Effect);
        _Deserialize(serializationStream, ref val.IntExtra1);
        _Deserialize(serializationStream, ref val.IntExtra2);
        _Deserialize(serializationStream, ref val.IntExtra3);
        _Deserialize(serializationStream, ref val.IntExtra4);
        _Deserialize(serializationStream, ref val.StringExtra1);
        _Deserialize(serializationStream, ref val.StringExtra2);
        _Deserialize(serializationStream, ref val.StringExtra3);
        _Deserialize(serializationStream, ref val.StringExtra4);
        _Deserialize(serializationStream, ref val.IconPath);
        _Deserialize(serializationStream, ref val.Filename);
        _Deserialize(serializationStream, ref val.FilenameW);
        _Deserialize(serializationStream, ref val.FilePart);
        _Deserialize(serializationStream, ref val.Description);
        _Deserialize(serializationStream, ref val.SoundMat);
        _Deserialize(serializationStream, ref val.IconID);
        _Deserialize(serializationStream, ref val.EventUse);
        _Deserialize(serializationStream, ref val.EventAddBag);
        _Deserialize(serializationStream, ref val.UpBaseExp);
        _Deserialize(serializationStream, ref val.UpBaseMoney);
        _Deserialize(serializationStream, ref val.SuitID);
        _Deserialize(serializationStream, ref val.DropID);
        _Deserialize(serializationStream, ref val.GatherCostCount);
        _Deserialize(serializationStream, ref val.GatherItemID);
        _Deserialize(serializationStream, ref val.GatherCount);
        _Deserialize(serializationStream, ref val.GenItemID);
        _Deserialize(serializationStream, ref val.GenItemCount);
        _Deserialize(serializationStream, ref val.GetID);
        _Deserialize(serializationStream, ref val.ItemExp);
        _Deserialize(serializationStream, ref val.ItemMoney);
        _Deserialize(serializationStream, ref val.UpGroup);
        _Deserialize(serializationStream, ref val.PetExp);
        _Deserialize(serializationStream, ref val.UseCostItemID);
        _Deserialize(serializationStream, ref val.UseCostItemNum);
        _Deserialize(serializationStream, ref val.SapFront_Up);
        _Deserialize(serializationStream, ref val.SapFront_SapID);
        _Deserialize(serializationStream, ref val.SapFront_RDDrop);
        _Deserialize(serializationStream, ref val.SapFront_RDDropPer);
        _Deserialize(serializationStream, ref val.SapFront_RDDrop2);
        _Deserialize(serializationStream, ref val.SapFront_RDDrop2Per);
        _Deserialize(serializationStream, ref val.EquipFront_EquipMoney);
        _Deserialize(serializationStream, ref val.EquipFront_UnEquipMoney);
        _Deserialize(serializationStream, ref val.EventUp);
        _Deserialize(serializationStream, ref val.MainBase);
        _Deserialize(serializationStream, ref val.BookID);
        _Deserialize(serializationStream, ref val.ExcPetID);
        _Deserialize(serializationStream, ref val.IsTransparent);
        _Deserialize(serializationStream, ref val.ActiveSuitID);
        _Deserialize(serializationStream, ref val.Avatar_Type);
        _Deserialize(serializationStream, ref val.Avatar_PropertyMin);
        _Deserialize(serializationStream, ref val.Avatar_PropertyMax);
        _Deserialize(serializationStream, ref val.Avatar2_Type);
        _Deserialize(serializationStream, ref val.Avatar2_PropertyMin);
        _Deserialize(serializationStream, ref val.Avatar2_PropertyMax);
        _Deserialize(serializationStream, ref val.Avatar3_Type);
        _Deserialize(serializationStream, ref val.Avatar3_PropertyMin);
        _Deserialize(serializationStream, ref val.Avatar3_PropertyMax);

    }

    private void _Serialize(Stream serializationStream, sdSkillProperty val)
    {
        // Writes dwCooldown exactly as it is held in the object; only the reader applies the
        // xorValue step.
        _Serialize(serializationStream, val.uid);
        _Serialize(serializationStream, val.dwTemplateID);
        _Serialize(serializationStream, val.strName);
        _Serialize(serializationStream, val.dwClassID);
        _Serialize(serializationStream, val.byLevel);
        _Serialize(serializationStream, val.byIsPassive);
        _Serialize(serializationStream, val.byShape);
        _Serialize(serializationStream, val.byDamegePro);
        _Serialize(serializationStream, val.byJob);
        _Serialize(serializationStream, val.nLearnLevel);
        _Serialize(serializationStream, val.nNeedMoney);
        _Serialize(serializationStream, val.nNeedCash);
        _Serialize(serializationStream, val.dwTotalSkillTreePoint);
        _Serialize(serializationStream, val.dwCostSkillPoint);
        _Serialize(serializationStream, val.byWeaponFlag);
        _Serialize(serializationStream, val.dwCostSP);
        _Serialize(serializationStream, val.byIsLead);
        _Serialize(serializationStream, val.bypreparetimes);
        _Serialize(serializationStream, val.byPeriodicDamage);
        _Serialize(serializationStream, val.dwPeriodicTraumaHP);
        _Serialize(serializationStream, val.byDamageFrequency);
        _Serialize(serializationStream, val.dwCooldown);
        _Serialize(serializationStream, val.Buffid);
        _Serialize(serializationStream, val.Score);
        _Serialize(serializationStream, val.Description);
        _Serialize(serializationStream, val.icon);
        _Serialize(serializationStream, val.Index);
        _Serialize(serializationStream, val.parentid);
        _Serialize(serializationStream, val.NextLevel);
        _Serialize(serializationStream, val.NeedSkill);
        _Serialize(serializationStream, val.UnLimited);
        _Serialize(serializationStream, val.MaxLevel);
        _Serialize(serializationStream, val.ShowBossSkill);
        _Serialize(serializationStream, val.dwCostArcaneCrystal);
        _Serialize(serializationStream, val.dwNeedExpertStar);
        _Serialize(serializationStream, val.ExpertClass);
        _Serialize(serializationStream, val.BuffChange);

    }

    private void _Deserialize(Stream serializationStream, ref sdSkillProperty val)
    {
        // Fresh sdSkillProperty, read in the writer's order, then one field is adjusted below.
        val = new sdSkillProperty();
        _Deserialize(serializationStream, ref val.uid);
        _Deserialize(serializationStream, ref val.dwTemplateID);
        _Deserialize(serializationStream, ref val.strName);
        _Deserialize(serializationStream, ref val.dwClassID);
        _Deserialize(serializationStream, ref val.byLevel);
        _Deserialize(serializationStream, ref val.byIsPassive);
        _Deserialize(serializationStream, ref val.byShape);
        _Deserialize(serializationStream, ref val.byDamegePro);
        _Deserialize(serializationStream, ref val.byJob);
        _Deserialize(serializationStream, ref val.nLearnLevel);
        _Deserialize(serializationStream, ref val.nNeedMoney);
        _Deserialize(serializationStream, ref val.nNeedCash);
        _Deserialize(serializationStream, ref val.dwTotalSkillTreePoint);
        _Deserialize(serializationStream, ref val.dwCostSkillPoint);
        _Deserialize(serializationStream, ref val.byWeaponFlag);
        _Deserialize(serializationStream, ref val.dwCostSP);
        _Deserialize(serializationStream, ref val.byIsLead);
        _Deserialize(serializationStream, ref val.bypreparetimes);
        _Deserialize(serializationStream, ref val.byPeriodicDamage);
        _Deserialize(serializationStream, ref val.dwPeriodicTraumaHP);
        _Deserialize(serializationStream, ref val.byDamageFrequency);
        _Deserialize(serializationStream, ref val.dwCooldown);
        _Deserialize(serializationStream, ref val.Buffid);
        _Deserialize(serializationStream, ref val.Score);
        _Deserialize(serializationStream, ref val.Description);
        _Deserialize(serializationStream, ref val.icon);
        _Deserialize(serializationStream, ref val.Index);
        _Deserialize(serializationStream, ref val.parentid);
        _Deserialize(serializationStream, ref val.NextLevel);
        _Deserialize(serializationStream, ref val.NeedSkill);
        _Deserialize(serializationStream, ref val.UnLimited);
        _Deserialize(serializationStream, ref val.MaxLevel);
        _Deserialize(serializationStream, ref val.ShowBossSkill);
        _Deserialize(serializationStream, ref val.dwCostArcaneCrystal);
        _Deserialize(serializationStream, ref val.dwNeedExpertStar);
        _Deserialize(serializationStream, ref val.ExpertClass);
        _Deserialize(serializationStream, ref val.BuffChange);

        // XOR with sdGlobalDatabase.xorValue is applied after every field is read, and XOR with
        // the same value twice restores the original. With stored bits 1100 and a mask of 1010,
        // the field becomes 0110. The writer applies no mask, so a record written and then read
        // back ends up masked once.
        val.dwCooldown = val.dwCooldown ^ sdGlobalDatabase.xorValue;
    }


    /// <summary>
    /// Writes each public field of obj in turn, with no tag or count for obj itself, so the reader
    /// has to start from an instance of the same type. Fields of the two listed record types and
    /// bool fields get untagged forms; all others go through Serialize.
    /// </summary>
    public void MySerialize(Stream s, object obj)
    {
        var t = obj.GetType();
        // GetFields on the runtime type lists only public fields. The wire order is exactly the
        // order it returns, and MyDeserialize depends on seeing the same order for the same type.
        var fs = t.GetFields();
        foreach (var i in fs)
        {
            Type subOType = i.FieldType;
            // PET_SXITEMS and SXPSKILLS fields are written untagged, each with its own presence
            // byte. Only MyDeserialize, which knows the field type, can read them back.
            if (subOType == typeof(PET_SXITEMS))
            {
                var val = (PET_SXITEMS)i.GetValue(obj);
                _Serialize(s, val);
            }
            else if (subOType == typeof(SXPSKILLS))
            {
                var val = (SXPSKILLS)i.GetValue(obj);
                _Serialize(s, val);
            }
            else if (subOType == typeof(bool))
            {
                // Serialize has no bool branch, so a bool becomes one untagged byte: 1 for true, 0
                // for false.
                var v = (bool)i.GetValue(obj);
                byte val = 0;
                if (v)
                {
                    val = 1;
                }
                _Serialize(s, val);
            }
            else
            {
                // Every other field goes through the tagged path, so its value must be non-null
                // and of a type Serialize matches. A null value throws at GetType; an unmatched
                // type is only logged, and nothing is written for the field.
                var o = i.GetValue(obj);
                Serialize(s, o);
            }
        }
    }

    /// <summary>
    /// Fills the public fields of an existing object in GetFields order and returns that same
    /// object. ret must be an instance of the type given to MySerialize, and its current field
    /// values are overwritten.
    /// </summary>
    public object MyDeserialize(Stream serializationStream, object ret)
    {
        // The runtime type of the target decides the field list and so how many bytes are
        // consumed.
        Type oType = ret.GetType();
        var fs = oType.GetFields();
        foreach (var i in fs)
        {
            Type subOType = i.FieldType;
            if (subOType == typeof(PET_SXITEMS))
            {
                // Starts null and is replaced by a new object only when the presence byte is
                // non-zero.
                PET_SXITEMS val = null;
                _Deserialize(serializationStream, ref val);
                i.SetValue(ret, val);
            }
            else if (subOType == typeof(SXPSKILLS))
            {
                SXPSKILLS val = null;
                _Deserialize(serializationStream, ref val);
                i.SetValue(ret, val);
            }
            else if (subOType == typeof(bool))
            {
                // Reads the untagged bool byte written by MySerialize.
                byte v = 0;
                _Deserialize(serializationStream, ref v);
                bool val = false;
                // Only a byte of exactly 1 becomes true; 0 and any other byte give false.
                if (v == 1)
                {
                    val = true;
                }

                i.SetValue(ret, val);
            }
            else
            {
                // Tagged fields are read with Deserialize and stored by reflection, so the decoded
                // value must be assignable to the field. An empty array decodes to null and sets
                // the field to null, and a string stored empty sets it to "".
                var o = Deserialize(serializationStream);
                i.SetValue(ret, o);
            }
        }
        return ret;
    }

    //---------------------------------------
    //以下为服务器类型
    //---------------------------------------

    private void _Serialize(Stream serializationStream, PET_SXITEMS val)
    {
        // Writes a presence byte first: 0 for null and nothing else, or 1 followed by id,
        // m_ItemCount and every slot of m_Items. The loop covers the array's full length
        // regardless of m_ItemCount, and no length is written. The reader must therefore build an
        // object whose m_Items has the same length.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_ItemCount);
        for (int i = 0; i < val.m_Items.Length; i++)
        {
            // Each slot goes through the overload picked by its element type. For the record types
            // in this section, that overload writes its own presence byte, so a null slot costs
            // one zero byte.
            _Serialize(serializationStream, val.m_Items[i]);
        }
    }
    private void _Serialize(Stream serializationStream, SXITEM val)
    {
        // Presence byte, then the scalar fields, then the slots of m_GEM, m_RD and m_RD2 in that
        // order. None of the three array lengths is written. m_GEMCount, m_RDCount and m_RDCount2
        // are plain fields and do not limit the loops.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_UID);
        _Serialize(serializationStream, val.m_TID);
        _Serialize(serializationStream, val.m_UP);
        _Serialize(serializationStream, val.m_CT);
        _Serialize(serializationStream, val.m_EXP);
        _Serialize(serializationStream, val.m_LK);
        _Serialize(serializationStream, val.m_TRANTID);
        _Serialize(serializationStream, val.m_CD);
        _Serialize(serializationStream, val.m_GEMCount);
        _Serialize(serializationStream, val.m_RDCount);
        _Serialize(serializationStream, val.m_RDCount2);
        //宝石
        for (int i = 0; i < val.m_GEM.Length; ++i)
        {
            // Every slot of m_GEM is written, including empty ones, so the size depends on the
            // array length, not on m_GEMCount.
            _Serialize(serializationStream, val.m_GEM[i]);
        }
        //第一个随机装备
        for (int i = 0; i < val.m_RD.Length; ++i)
        {
            // m_RD slots follow all m_GEM slots. Reordering the three loops here without the same
            // change in the reader makes the bytes land in a different array.
            _Serialize(serializationStream, val.m_RD[i]);
        }
        //第二个随机装备
        for (int i = 0; i < val.m_RD2.Length; ++i)
        {
            // Last block of the record; the next value in the stream starts straight after it.
            _Serialize(serializationStream, val.m_RD2[i]);
        }
    }
    private void _Serialize(Stream serializationStream, SXSAP val)
    {
        // Presence byte, then id and m_SID; null costs one byte.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_SID);
    }

    private void _Serialize(Stream serializationStream, SXGEM val)
    {
        // Presence byte, then id and m_TID; null costs one byte.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_TID);
    }

    private void _Serialize(Stream serializationStream, SXPSKILLS val)
    {
        // Presence byte, id, m_Count, then every slot of m_Skills. As with PET_SXITEMS, the array
        // length is not stored and m_Count does not limit the loop.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_Count);
        for (int i = 0; i < val.m_Skills.Length; i++)
        {
            // One entry per slot, each with its own presence byte from the SXPSKILL-style writer
            // picked by the element type.
            _Serialize(serializationStream, val.m_Skills[i]);
        }
    }
    private void _Serialize(Stream serializationStream, SXPSKILL val)
    {
        // Presence byte, then id and m_ID.
        if (val == null)
        {
            _Serialize(serializationStream, (byte)0);
            return;
        }
        _Serialize(serializationStream, (byte)1);
        _Serialize(serializationStream, val.id);
        _Serialize(serializationStream, val.m_ID);
    }
    //---------------------------------------
    //以下为服务器类型
    //---------------------------------------
    private void _Deserialize(Stream serializationStream, ref PET_SXITEMS val)
    {
        // A zero presence byte means null, and nothing more is read. Any other byte value, not
        // only 1, is taken as present.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new PET_SXITEMS();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_ItemCount);
        // The loop length comes from the m_Items array the new object already holds, so its
        // constructor must size it the same way as on the writing side. m_ItemCount is read as a
        // plain field and does not bound the loop.
        for (int i = 0; i < val.m_Items.Length; i++)
        {
            _Deserialize(serializationStream, ref val.m_Items[i]);
        }
    }
    private void _Deserialize(Stream serializationStream, ref SXITEM val)
    {
        // Same presence rule: zero means null, and any other byte means a record follows.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new SXITEM();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_UID);
        _Deserialize(serializationStream, ref val.m_TID);
        _Deserialize(serializationStream, ref val.m_UP);
        _Deserialize(serializationStream, ref val.m_CT);
        _Deserialize(serializationStream, ref val.m_EXP);
        _Deserialize(serializationStream, ref val.m_LK);
        _Deserialize(serializationStream, ref val.m_TRANTID);
        _Deserialize(serializationStream, ref val.m_CD);
        _Deserialize(serializationStream, ref val.m_GEMCount);
        _Deserialize(serializationStream, ref val.m_RDCount);
        _Deserialize(serializationStream, ref val.m_RDCount2);
        // Three loops in the writer's order: m_GEM, then m_RD, then m_RD2, each over the length
        // the fresh object already has.
        for (int i = 0; i < val.m_GEM.Length; i++)
        {
            _Deserialize(serializationStream, ref val.m_GEM[i]);
        }
        for (int i = 0; i < val.m_RD.Length; i++)
        {
            _Deserialize(serializationStream, ref val.m_RD[i]);
        }
        for (int i = 0; i < val.m_RD2.Length; i++)
        {
            _Deserialize(serializationStream, ref val.m_RD2[i]);
        }
    }
    private void _Deserialize(Stream serializationStream, ref SXSAP val)
    {
        // Zero presence byte gives null; otherwise a new SXSAP gets id and m_SID.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new SXSAP();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_SID);
    }

    private void _Deserialize(Stream serializationStream, ref SXGEM val)
    {
        // Zero presence byte gives null; otherwise a new SXGEM gets id and m_TID.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new SXGEM();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_TID);
    }

    private void _Deserialize(Stream serializationStream, ref SXPSKILLS val)
    {
        // Zero presence byte gives null; otherwise a new SXPSKILLS is filled in the writer's
        // order.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new SXPSKILLS();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_Count);
        // Loop bound comes from the fresh object's m_Skills length, not from m_Count.
        for (int i = 0; i < val.m_Skills.Length; i++)
        {
            _Deserialize(serializationStream, ref val.m_Skills[i]);
        }
    }
    private void _Deserialize(Stream serializationStream, ref SXPSKILL val)
    {
        // Zero presence byte gives null; otherwise a new SXPSKILL gets id and m_ID.
        byte is_null = 0;
        _Deserialize(serializationStream, ref is_null);
        if (is_null == 0)
        {
            val = null;
            return;
        }
        val = new SXPSKILL();
        _Deserialize(serializationStream, ref val.id);
        _Deserialize(serializationStream, ref val.m_ID);
    }

    #region global type识别用类型名枚举匹配
    /// <summary>
    /// Byte tags written before every top-level value. Each member's number is stored in the data,
    /// so new members belong after the last one. Inserting or removing a member renumbers
    /// everything after it, and earlier data then decodes as other types. The cast to byte keeps
    /// values up to 255.
    /// </summary>
    private enum ObjectType
    {
        Unknown = 0,

        /// <summary>
        /// Set to 1 explicitly, and each later member is one more than the one before: IntArray 2,
        /// String 3, ObjectArray 5, Float 8, FloatArray 9.
        /// </summary>
        Int = 1,
        IntArray,
        String,
        StringArray,
        ObjectArray,
        UInt,
        UIntArray,
        Float,
        FloatArray,

        StructObject,

        /// <summary>
        /// Byte is 11 because StructObject before it takes 10. This group runs from Byte 11 to
        /// UShortArray 16.
        /// </summary>
        Byte,
        ByteArray,
        Short,
        ShortArray,
        UShort,
        UShortArray,

        /// <summary>
        /// Long is 17, and the group runs through DoubleArray at 22.
        /// </summary>
        Long,
        LongArray,
        ULong,
        ULongArray,
        Double,
        DoubleArray,

        /// <summary>
        /// OT_Hashtable is 23.
        /// </summary>
        OT_Hashtable,

        /// <summary>
        /// Record tags start at 24 with OT_AwardBox; OT_ActionPoint is 29 and OT_sdPetProperty is
        /// 34.
        /// </summary>
        OT_AwardBox,
        OT_DailyQuest,
        OT_UpgradeAward,
        OT_DailyAward,
        OT_RmbCharge,
        OT_ActionPoint,
        OT_DianJinTemplate,
        OT_Mission,
        OT_RandomName,
        OT_VipUpgrade,
        OT_sdPetProperty,
        OT_sdMonsterProperty,
        OT_sdSkillAction,
        OT_sdBuffAction,
        OT_sdSummonAction,
        OT_sdLevelProperty,
        OT_SBuffEffect,
        OT_SBuffProperty,
        OT_sdItemProperty,
        /// <summary>
        /// Last member, 43; a tag added after it would be 44.
        /// </summary>
        OT_sdSkillProperty,
    }
    #endregion

}
