/*
 * Round-trips the serialization helpers. Each test concatenates writer outputs into one buffer,
 * reads them back through one ref index in the same order, and checks both the values and where
 * the index ends. The index checks fix the byte layout, so a change in any writer's size fails
 * here even when the values still compare equal. The last test pins the exception types the
 * enum-list helpers throw for a type that is not an enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBENIA.Util.Helpers;
using UnityEngine;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class SerializationHelpersTests
    {
        [Fact]
        public void UnityValuesReadBackInTheOrderWritten()
        {
            List<Vector3> path = new List<Vector3> { new Vector3(1f, 2f, 3f), new Vector3(-4f, 5.5f, 0f) };
            byte[] bytes = new Vector3(0.5f, -1f, 2f).Vector3ToBytes()
                .Concat(path.Vector3ListToBytes())
                .Concat(new Quaternion(0f, 0.5f, 0.5f, 1f).QuaternionToBytes())
                .Concat(new Color(1f, 0.25f, 0f, 0.5f).ColorToBytes())
                .ToArray();
            int index = 0;

            Assert.Equal(new Vector3(0.5f, -1f, 2f), SerializationHelpers.BytesToVector3(bytes, ref index));
            Assert.Equal(path, SerializationHelpers.BytesToVector3List(bytes, ref index));
            Assert.Equal(new Quaternion(0f, 0.5f, 0.5f, 1f), SerializationHelpers.BytesToQuaternion(bytes, ref index));
            Assert.Equal(new Color(1f, 0.25f, 0f, 0.5f), SerializationHelpers.BytesToColor(bytes, ref index));
            // One Vector3 takes 12 bytes and the two-element list 28 (24 of floats plus 4 more).
            // The quaternion and the color take 16 each, for 72 in total.
            Assert.Equal(12 + 28 + 16 + 16, index);
        }

        [Fact]
        public void PlainValuesReadBackInTheOrderWritten()
        {
            List<EnvironmentName> environments = new List<EnvironmentName> { EnvironmentName.QA, EnvironmentName.Live, EnvironmentName.Dev };
            DateTime release = new DateTime(2026, 12, 13, 20, 15, 30);
            // The inputs include non-ASCII characters, an empty string inside a list, negative
            // numbers and int.MaxValue. These catch lossy encodings and sign or range mistakes.
            byte[] bytes = "héllo".SerializeToBytes()
                .Concat(new List<string> { "a", "", "ünï" }.StringListToBytes())
                .Concat(SerializationHelpers.IntListToBytes(new List<int> { 7, -1, int.MaxValue }))
                .Concat(SerializationHelpers.EnumListToBytes(environments))
                .Concat(release.DateTimeToBytes())
                .Concat(SerializationHelpers.SerializeByteArray(new byte[] { 9, 8, 7 }))
                .Concat(BitConverter.GetBytes(42))
                .Concat(BitConverter.GetBytes(1.5f))
                .Concat(BitConverter.GetBytes(true))
                .Concat(BitConverter.GetBytes(-5L))
                .ToArray();
            int index = 0;

            Assert.Equal("héllo", bytes.DeserializeToString(ref index));
            // The cursor sits at 10 after the first string, pinning that string's encoded size
            // before any later read can drift.
            Assert.Equal(10, index);
            Assert.Equal(new List<string> { "a", "", "ünï" }, SerializationHelpers.BytesToStringList(bytes, ref index));
            Assert.Equal(new List<int> { 7, -1, int.MaxValue }, SerializationHelpers.BytesToIntList(bytes, ref index));
            Assert.Equal(environments, SerializationHelpers.BytesToEnumList<EnvironmentName>(bytes, ref index));
            Assert.Equal(release, SerializationHelpers.BytesToDateTime(bytes, ref index));
            Assert.Equal(new byte[] { 9, 8, 7 }, SerializationHelpers.DeserializeByteArray(bytes, ref index));
            Assert.Equal(42, SerializationHelpers.BytesToInt(bytes, ref index));
            Assert.Equal(1.5f, SerializationHelpers.BytesToFloat(bytes, ref index));
            Assert.True(SerializationHelpers.BytesToBool(bytes, ref index));
            Assert.Equal(-5L, SerializationHelpers.BytesToLong(bytes, ref index));
            // The cursor ends exactly at the buffer's length, showing no reader skipped bytes or
            // left any behind.
            Assert.Equal(bytes.Length, index);
        }

        [Fact]
        public void EnumListsRefuseATypeThatIsNotAnEnum()
        {
            // Valid int-list bytes are used so that the read fails because of the type argument,
            // not because the input is short.
            byte[] bytes = SerializationHelpers.IntListToBytes(new List<int> { 1 });
            int index = 0;

            // Assert.Throws matches the exact type, so the writer must throw Exception itself,
            // while the reader throws ArgumentException.
            Assert.Throws<Exception>(() => SerializationHelpers.EnumListToBytes(new List<int> { 1 }));
            Assert.Throws<ArgumentException>(() => SerializationHelpers.BytesToEnumList<int>(bytes, ref index));
        }
    }
}
