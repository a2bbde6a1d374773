/*
 * Converts objects to byte arrays and back, and formats second counts and byte counts as display
 * strings. Two serialization pairs exist: one uses the standard BinaryFormatter, and the other
 * uses sdBinaryFormatter, whose reader is built over the same bytes it reads. Each serialization
 * helper logs any exception with its stack trace through Debug.LogError and returns null, so
 * callers must check for null.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
/// <summary>
/// 通常工具
/// </summary>
public class Tools
{// 将一个object对象序列化，返回一个byte[]     
    public static byte[] StructToBytes ( object structobj )
    {
        try
        {
            //得到binary序列化对象     
            BinaryFormatter binFormatter = new BinaryFormatter ();
            MemoryStream mStream = new MemoryStream ();
            //将binary对象序列化以流的形式存放在mStream      
            binFormatter.Serialize ( mStream , structobj );
            //返回mStream的byte[]形式   
            byte[] test = mStream.ToArray ();
            return test;
        }
        catch ( Exception e )
        {
            Debug.LogError ( e.Message + " \n  StackTrace:\n " + e.StackTrace );
            return null;
        }
    }
    // 将一个序列化后的byte[]数组还原    
    public static object BytesToStruct ( byte[] data )
    {
        try
        {            //得到binary序列化对象     
            BinaryFormatter binFormatter = new BinaryFormatter ();
            // The stream wraps data directly, so null data throws inside the try, and the method
            // logs it and returns null.
            MemoryStream mStream = new MemoryStream ( data );
            //将mStream转换为struct对象   
            return binFormatter.Deserialize ( mStream );
        }
        catch ( Exception e )
        {
            Debug.LogError ( e.Message + " \n  StackTrace:\n " + e.StackTrace );
            return null;
        }
    }
    public static byte[] MyStructToBytes ( object structobj )
    {
        try
        {
            //得到binary序列化对象     
            sdBinaryFormatter binFormatter = new sdBinaryFormatter ( null );
            MemoryStream mStream = new MemoryStream ();
            //将binary对象序列化以流的形式存放在mStream      
            binFormatter.MySerialize ( mStream , structobj );
            //返回mStream的byte[]形式   
            byte[] test = mStream.ToArray ();
            return test;
        }
        catch ( Exception e )
        {
            Debug.LogError ( e.Message + " \n  StackTrace:\n " + e.StackTrace );
            return null;
        }
    }
    // 将一个序列化后的byte[]数组还原    
    public static object MyBytesToStruct ( byte[] data , object obj )
    {
        try
        {            //得到binary序列化对象     
            // The reader is given the same array that the stream reads, while the writer in
            // MyStructToBytes is built with null.
            sdBinaryFormatter binFormatter = new sdBinaryFormatter ( data );
            MemoryStream mStream = new MemoryStream ( data );
            //将mStream转换为struct对象   
            obj = binFormatter.MyDeserialize ( mStream , obj );
            return obj;
        }
        catch ( Exception e )
        {
            Debug.LogError ( e.Message + " \n  StackTrace:\n " + e.StackTrace );
            return null;
        }
    }

    public static string getTimeString ( int time )
    {
        // time is in seconds. For example, 3725 gives 62 minutes and 1 hour, then 2 minutes after
        // the modulo and 5 seconds, so the result is "01:02:05".
        int minute = time / 60;
        int hour = minute / 60;

        // Hours never wrap at 24, so 90000 seconds prints as "25:00:00".
        minute %= 60;

        int sec = time % 60;
        if ( hour == 0 )
        {
            return String.Format ( "{0:D2}" , minute ) + ":" + String.Format ( "{0:D2}" , sec );
        }
        else
        {
            return String.Format ( "{0:D2}" , hour ) + ":" + String.Format ( "{0:D2}" , minute )
                    + ":" + String.Format ( "{0:D2}" , sec );
        }
    }
    //取文件大小
    public static string getSizeString ( uint size )
    {
        // The size is divided by 1024 twice, so 1572864 bytes becomes 1.5 and prints as "1.5".
        float sizef = ( float ) size / 1024 / 1024;
        if ( sizef >= 1.0f )
        {
            return sizef.ToString ( "#.#" );
        }
        else
        {
            // "#.###" drops the leading zero, so 524288 bytes formats as ".5" and the prefix makes
            // "0.5". Zero formats as empty, giving "0".
            return "0" + sizef.ToString ( "#.###" );
        }
    }
    //kb
    public static string getKbSizeString ( int size )
    {
        // Integer division truncates, so any size below 1024 gives "0k".
        int sizef = size / 1024;
        return sizef + "k";
    }
    public static float getSizeFloat ( uint size )
    {
        float sizef = ( float ) size / 1024 / 1024;
        return sizef;
    }
}
