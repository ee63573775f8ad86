/*
 * Converts Unity vectors, quaternions and colors, UTF-8 strings, int and enum lists, DateTime
 * values and raw byte arrays to and from flat byte arrays. Writers return a new array of
 * BitConverter bytes in the machine's byte order, with strings, lists and byte arrays led by a
 * 4-byte count. Readers take the buffer and a ref index, read at that position and move the index
 * past what they consumed. Threading one index variable through successive reader calls walks a
 * whole record. Nothing in the bytes marks a field's type, so a record must be read with the same
 * sequence of readers that wrote it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace TORBENIA.Util.Helpers
{
    public static class SerializationHelpers
    {
        /// <summary>
        /// Writes x, y and z as three 4-byte floats, 12 bytes in all, the layout BytesToVector3
        /// reads back.
        /// </summary>
        public static byte[] Vector3ToBytes(this Vector3 vector3)
        {
            byte[] xBytes = BitConverter.GetBytes(vector3.x);
            byte[] yBytes = BitConverter.GetBytes(vector3.y);
            byte[] zBytes = BitConverter.GetBytes(vector3.z);

            return xBytes.Concat(yBytes).Concat(zBytes).ToArray();
        }

        public static byte[] Vector3ListToBytes(this List<Vector3> vector3s)
        {
            // The list starts with its count as a 4-byte int, so two vectors serialize to 4 + 2 ×
            // 12 = 28 bytes.
            List<byte> vectorListBytes = new List<byte>(BitConverter.GetBytes(vector3s.Count));

            foreach (Vector3 vector in vector3s)
            {
                vectorListBytes.AddRange(Vector3ToBytes(vector));
            }

            return vectorListBytes.ToArray();
        }

        /// <summary>
        /// Writes x, y, z, w as four 4-byte floats, 16 bytes, in the order BytesToQuaternion reads
        /// them.
        /// </summary>
        public static byte[] QuaternionToBytes(this Quaternion quaternion)
        {
            byte[] xBytes = BitConverter.GetBytes(quaternion.x);
            byte[] yBytes = BitConverter.GetBytes(quaternion.y);
            byte[] zBytes = BitConverter.GetBytes(quaternion.z);
            byte[] wBytes = BitConverter.GetBytes(quaternion.w);

            return xBytes.Concat(yBytes).Concat(zBytes).Concat(wBytes).ToArray();
        }

        public static byte[] SerializeToBytes(this string input)
        {
            Encoding encoding = Encoding.UTF8;
            // The prefix is the UTF-8 byte count, not the character count: "hé" has 2 characters
            // but 3 bytes, giving a prefix of 3 and 7 bytes in total.
            byte[] lengthBytes = BitConverter.GetBytes(encoding.GetByteCount(input));
            byte[] stringBytes = encoding.GetBytes(input);
            return lengthBytes.Concat(stringBytes).ToArray();
        }

        /// <summary>
        /// Each BytesTo reader reads at index and then advances it by the size of the value, here 4
        /// bytes; BitConverter throws if fewer bytes remain.
        /// </summary>
        public static int BytesToInt(byte[] byteArray, ref int index)
        {
            int value = BitConverter.ToInt32(byteArray, index);
            index += 4;
            return value;
        }

        public static float BytesToFloat(byte[] byteArray, ref int index)
        {
            float value = BitConverter.ToSingle(byteArray, index);
            index += 4;
            return value;
        }

        /// <summary>
        /// Consumes a single byte; any nonzero byte reads as true.
        /// </summary>
        public static bool BytesToBool(byte[] byteArray, ref int index)
        {
            bool value = BitConverter.ToBoolean(byteArray, index);
            index += 1;
            return value;
        }

        /// <summary>
        /// Reads 8 bytes, the width that DateTimeToBytes writes for Ticks.
        /// </summary>
        public static long BytesToLong(byte[] byteArray, ref int index)
        {
            long value = BitConverter.ToInt64(byteArray, index);
            index += 8;
            return value;
        }

        public static Vector3 BytesToVector3(byte[] byteArray, ref int index)
        {
            float x = BytesToFloat(byteArray, ref index);
            float y = BytesToFloat(byteArray, ref index);
            float z = BytesToFloat(byteArray, ref index);

            return new Vector3(x, y, z);
        }

        public static List<Vector3> BytesToVector3List(byte[] byteArray, ref int index)
        {
            List<Vector3> vector3List = new List<Vector3>();
            // The count says how many 12-byte vectors follow; a count of zero returns an empty
            // list and moves the index only 4 bytes.
            int vectorCount = BytesToInt(byteArray, ref index);
            
            for (int x = 0; x < vectorCount; x++)
            {
                Vector3 vector = BytesToVector3(byteArray, ref index);
                vector3List.Add(vector);
            }
            
            return vector3List;
        }

        public static Quaternion BytesToQuaternion(byte[] byteArray, ref int index)
        {
            float x = BytesToFloat(byteArray, ref index);
            float y = BytesToFloat(byteArray, ref index);
            float z = BytesToFloat(byteArray, ref index);
            float w = BytesToFloat(byteArray, ref index);

            return new Quaternion(x, y, z, w);
        }

        public static string DeserializeToString(this byte[] bytes, ref int bytesIndex)
        {
            Encoding encoding = Encoding.UTF8;
            // Reads the 4-byte length written by SerializeToBytes, then copies exactly that many
            // bytes and decodes them as UTF-8, leaving bytesIndex at the next field.
            int strLength = BitConverter.ToInt32(bytes, bytesIndex);
            bytesIndex += 4;
            byte[] strBytes = new byte[strLength];
            Array.Copy(bytes, bytesIndex, strBytes, 0, strLength);
            bytesIndex += strLength;
            return encoding.GetString(strBytes);
        }

        public static byte[] ColorToBytes(this Color color)
        {
            byte[] redBytes = BitConverter.GetBytes(color.r);
            byte[] greenBytes = BitConverter.GetBytes(color.g);
            byte[] blueBytes = BitConverter.GetBytes(color.b);
            byte[] alphaBytes = BitConverter.GetBytes(color.a);

            return redBytes.Concat(greenBytes).Concat(blueBytes).Concat(alphaBytes).ToArray();
        }

        /// <summary>
        /// Reads r, g, b, a in the order ColorToBytes writes them, 16 bytes.
        /// </summary>
        public static Color BytesToColor(byte[] byteArray, ref int index)
        {
            float r = BytesToFloat(byteArray, ref index);
            float g = BytesToFloat(byteArray, ref index);
            float b = BytesToFloat(byteArray, ref index);
            float a = BytesToFloat(byteArray, ref index);

            return new Color(r, g, b, a);
        }

        public static List<T> BytesToEnumList<T>(byte[] byteArray, ref int index) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
            
            List<T> enumList = new List<T>();
            int enumCount = BytesToInt(byteArray, ref index);

            for (int x = 0; x < enumCount; x++)
            {
                // Each stored int is boxed and unboxed as T, matching the 4-byte values that
                // EnumListToBytes writes after the count.
                var value = (T)(object)BytesToInt(byteArray, ref index);
                enumList.Add(value);
            }

            return enumList;
        }

        public static List<String> BytesToStringList(byte[] byteArray, ref int index)
        {
            List<String> stringList = new List<String>();
            int stringCount = BytesToInt(byteArray, ref index);

            for (int x = 0; x < stringCount; x++)
            {
                stringList.Add(DeserializeToString(byteArray, ref index));
            }

            return stringList;
        }

        public static byte[] EnumListToBytes<T>(List<T> list) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new Exception($"Type {typeof(T)} is not an enum");
            }

            List<byte> enumListBytes = new List<byte>();
            enumListBytes.AddRange(BitConverter.GetBytes(list.Count));

            for (int i = 0; i < list.Count; i++)
            {
                // Each member is written as the 4-byte int from its GetHashCode, following the
                // 4-byte count.
                int intValue = list[i].GetHashCode();
                enumListBytes.AddRange(BitConverter.GetBytes(intValue));
            }

            return enumListBytes.ToArray();
        }

        public static List<int> BytesToIntList(byte[] byteArray, ref int index)
        {
            List<int> intList = new List<int>();
            int intCount = BytesToInt(byteArray, ref index);

            for (int x = 0; x < intCount; x++)
            {
                intList.Add(BytesToInt(byteArray, ref index));
            }

            return intList;
        }

        public static byte[] IntListToBytes(List<int> list)
        {
            List<byte> intListBytes = new List<byte>();
            // Writes the count and then each value, 4 bytes apiece: {7, 9} becomes 12 bytes, which
            // BytesToIntList reads back.
            intListBytes.AddRange(BitConverter.GetBytes(list.Count));

            for (int i = 0; i < list.Count; i++)
            {
                int intValue = list[i];
                intListBytes.AddRange(BitConverter.GetBytes(intValue));
            }

            return intListBytes.ToArray();
        }

        public static byte[] StringListToBytes(this List<string> list)
        {
            List<byte> stringListBytes = new List<byte>();
            // The count is of strings; each string then carries its own UTF-8 byte-length prefix,
            // which BytesToStringList reads through DeserializeToString.
            stringListBytes.AddRange(BitConverter.GetBytes(list.Count));
            foreach (string str in list)
            {
                stringListBytes.AddRange(SerializeToBytes(str));
            }

            return stringListBytes.ToArray();
        }

        public static byte[] DateTimeToBytes(this DateTime dateTime)
        {
            // Only Ticks is stored, so BytesToDateTime returns a value whose Kind is Unspecified,
            // whatever the input's Kind was.
            return BitConverter.GetBytes(dateTime.Ticks);
        }

        public static DateTime BytesToDateTime(byte[] byteArray, ref int index)
        {
            return new DateTime(BytesToLong(byteArray, ref index));
        }

        public static byte[] DeserializeByteArray(byte[] byteArray, ref int index)
        {
            List<byte> newList = new List<byte>();
            // Reads a 4-byte length and copies that many following bytes; the index moves past
            // them only after the copy.
            int length = BytesToInt(byteArray, ref index);
            for (int i = 0; i < length; i++)
            {
                newList.Add(byteArray[index + i]);
            }
            index += length;

            return newList.ToArray();
        }

        public static byte[] SerializeByteArray(byte[] byteSource)
        {
            List<byte> byteList = new List<byte>();
            // Prefixes the source with its 4-byte length so DeserializeByteArray knows how many
            // bytes to take; an empty source yields just a 4-byte zero.
            byteList.AddRange(BitConverter.GetBytes(byteSource.Length));
            byteList.AddRange(byteSource);

            return byteList.ToArray();
        }
    }
}
