/*
 * Turns objects into bytes and back by reflection: the public methods pick the text form and call
 * ToBytes or FromBytes, which recurse through Write and Read. The stream holds no names or type
 * tags, so Write and Read must take the same branch for each type and the same property order, or
 * every later field shifts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Shared.Connect.SerializeByte;

namespace Shared.Core.Extender
{
    /// <summary>
    /// The byte form of the legacy channel: an object's [PropertyIndex] fields in index order,
    /// little-endian; a string, list or object is preceded by its length (-1 for null) or a
    /// presence byte. On the wire the bytes travel as one string: Base64, or one character per
    /// byte (ISO-8859-1) for the NotEncoding forms.
    /// </summary>
    public static partial class StringExtender
    {
        /// <summary>
        /// Latin-1 maps each byte value 0 to 255 to exactly one character and back, so the
        /// NotEncoding forms keep any byte sequence intact.
        /// </summary>
        private static readonly Encoding OneCharPerByte = Encoding.GetEncoding("iso-8859-1");

        public static string SerializeToString(object data) => Convert.ToBase64String(ToBytes(data));

        public static string SerializeToStringNotEncoding(object data) => OneCharPerByte.GetString(ToBytes(data));

        public static T Deserialize<T>(string text) => FromBytes<T>(Convert.FromBase64String(text));

        public static T DeserializeNotEncoding<T>(string text) => FromBytes<T>(OneCharPerByte.GetBytes(text));

        private static byte[] ToBytes(object data)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                // data must not be null: its runtime type picks the first branch, while nested
                // values use their declared property types.
                Write(writer, data, data.GetType());
                writer.Flush();
                return stream.ToArray();
            }
        }

        private static T FromBytes<T>(byte[] bytes)
        {
            using (var reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8))
                return (T)Read(reader, typeof(T));
        }

        /// <summary>
        /// Only properties carrying PropertyIndex take part, sorted by Index: properties with
        /// indexes 3, 1, 2 are written as 1, 2, 3, whatever their declaration order.
        /// </summary>
        private static IEnumerable<PropertyInfo> IndexedProperties(Type type) => type.GetProperties()
            .Select(property => (property, attribute: property.GetCustomAttribute<PropertyIndexAttribute>()))
            .Where(pair => pair.attribute != null)
            .OrderBy(pair => pair.attribute.Index)
            .Select(pair => pair.property);

        /// <summary>
        /// An array gives its element type and any other list its first generic argument, e.g.
        /// List&lt;int&gt; gives int.
        /// </summary>
        private static Type ItemType(Type listType) =>
            listType.IsArray ? listType.GetElementType() : listType.GetGenericArguments()[0];

        private static void Write(BinaryWriter writer, object value, Type type)
        {
            // Nullable<T> is handled as T with no presence marker, and an enum as its underlying
            // integer, so an int-backed enum takes four bytes.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
                type = Enum.GetUnderlyingType(type);

            // Each primitive has a fixed width: bool and byte one byte, short two, int and float
            // four, long and double eight. DateTime keeps only its eight-byte Ticks, so its Kind
            // is lost.
            if (type == typeof(bool)) writer.Write((bool)value);
            else if (type == typeof(byte)) writer.Write((byte)value);
            else if (type == typeof(short)) writer.Write(Convert.ToInt16(value));
            else if (type == typeof(int)) writer.Write(Convert.ToInt32(value));
            else if (type == typeof(long)) writer.Write(Convert.ToInt64(value));
            else if (type == typeof(float)) writer.Write((float)value);
            else if (type == typeof(double)) writer.Write((double)value);
            else if (type == typeof(DateTime)) writer.Write(((DateTime)value).Ticks);
            else if (type == typeof(string))
            {
                // The length is the UTF-8 byte count, not the char count: "é" writes length 2 then
                // two bytes, and null writes -1 with nothing after.
                var bytes = value == null ? null : Encoding.UTF8.GetBytes((string)value);
                writer.Write(bytes?.Length ?? -1);
                if (bytes != null)
                    writer.Write(bytes);
            }
            else if (typeof(IList).IsAssignableFrom(type))
            {
                var list = (IList)value;
                writer.Write(list?.Count ?? -1);
                if (list != null)
                    foreach (var item in list)
                        Write(writer, item, ItemType(type));
            }
            else
            {
                // Any other type counts as an object: one presence byte, then each indexed
                // property by its declared type.
                writer.Write(value != null);
                if (value != null)
                    foreach (var property in IndexedProperties(type))
                        Write(writer, property.GetValue(value), property.PropertyType);
            }
        }

        private static object Read(BinaryReader reader, Type declared)
        {
            var type = Nullable.GetUnderlyingType(declared) ?? declared;
            if (type.IsEnum)
                return Enum.ToObject(type, Read(reader, Enum.GetUnderlyingType(type)));

            if (type == typeof(bool)) return reader.ReadBoolean();
            if (type == typeof(byte)) return reader.ReadByte();
            if (type == typeof(short)) return reader.ReadInt16();
            if (type == typeof(int)) return reader.ReadInt32();
            if (type == typeof(long)) return reader.ReadInt64();
            if (type == typeof(float)) return reader.ReadSingle();
            if (type == typeof(double)) return reader.ReadDouble();
            // Comes back with Unspecified kind, since Write stored no Kind.
            if (type == typeof(DateTime)) return new DateTime(reader.ReadInt64());
            if (type == typeof(string))
            {
                var length = reader.ReadInt32();
                return length < 0 ? null : Encoding.UTF8.GetString(reader.ReadBytes(length));
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                var count = reader.ReadInt32();
                if (count < 0)
                    return null;
                var itemType = ItemType(type);
                // Arrays are created at full size and filled by index; other lists need a public
                // parameterless constructor and are filled with Add.
                var list = type.IsArray ? Array.CreateInstance(itemType, count) : (IList)Activator.CreateInstance(type);
                for (var i = 0; i < count; i++)
                {
                    var item = Read(reader, itemType);
                    if (type.IsArray)
                        list[i] = item;
                    else
                        list.Add(item);
                }
                return list;
            }

            // False means Write saw null. Otherwise the type needs a public parameterless
            // constructor, and its properties are filled in the same index order Write used.
            if (!reader.ReadBoolean())
                return null;
            var value = Activator.CreateInstance(type);
            foreach (var property in IndexedProperties(type))
                property.SetValue(value, Read(reader, property.PropertyType));
            return value;
        }
    }
}
