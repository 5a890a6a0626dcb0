// Stand-in for Unity's UnityEngine.JsonUtility: reads and writes an object's serialized fields (public,
// or [SerializeField]; not properties) through System.Text.Json, with Unity's rules for nested
// [Serializable] types, arrays, List<T> and enums (as numbers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class JsonUtility
    {
        /// <summary>Unity stops following nested objects this deep.</summary>
        private const int MaxDepth = 10;

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        /// <summary>
        /// The object's serialized fields as JSON; "" for null, "{}" for a value that is not an
        /// object (a number, a string, an array). Null strings are written as "", null arrays and
        /// lists as [], a null nested object as one with its default values, as Unity does.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            if (!IsObjectType(obj.GetType()))
            {
                return "{}";
            }
            JsonWriterOptions options = new JsonWriterOptions
            {
                Indented = prettyPrint,
                IndentSize = 4,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            };
            using (MemoryStream stream = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options))
                {
                    WriteObject(writer, obj, 0);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// A new T filled from the JSON object. Fields missing from the JSON (or null in it) keep the
        /// values T's constructor gives them; keys without a matching field are ignored. Leniency
        /// beyond Unity: a string holding a number fills a number field (PHP often quotes numbers),
        /// a number or "0"/"1" fills a bool, and a number fills a string field with its text.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return (T)Read(json, typeof(T));
        }

        private static object Read(string json, Type type)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (!IsObjectType(type) || type.IsAbstract || type.IsInterface)
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            JsonDocument document;
            try
            {
                document = JsonDocument.Parse(json);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
            using (document)
            {
                if (document.RootElement.ValueKind != JsonValueKind.Object)
                {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                object result = CreateInstance(type);
                Populate(document.RootElement, result, 0);
                return result;
            }
        }

        // ---- which fields and types take part ----

        private static bool IsScalar(Type type)
        {
            return type == typeof(string) || type.IsEnum
                || type == typeof(bool) || type == typeof(char)
                || type == typeof(byte) || type == typeof(sbyte)
                || type == typeof(short) || type == typeof(ushort)
                || type == typeof(int) || type == typeof(uint)
                || type == typeof(long) || type == typeof(ulong)
                || type == typeof(float) || type == typeof(double);
        }

        /// <summary>The element type of a one-dimensional array or a List&lt;T&gt;, else null.</summary>
        private static Type ElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 ? type.GetElementType() : null;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return type.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>A class or struct whose fields are written as a JSON object (top level).</summary>
        private static bool IsObjectType(Type type)
        {
            return !IsScalar(type) && !type.IsArray && !type.IsPrimitive && !type.IsPointer
                && ElementType(type) == null && !typeof(Delegate).IsAssignableFrom(type)
                && type != typeof(decimal);
        }

        /// <summary>A nested class or struct Unity serializes: marked [Serializable], not a framework type.</summary>
        private static bool IsNestedObjectType(Type type)
        {
            if (!IsObjectType(type) || type.IsAbstract || type.IsInterface || type.ContainsGenericParameters)
            {
                return false;
            }
            // Fields that hold UnityEngine.Object references are left out both when writing and
            // when reading, whereas Unity writes such a reference as an instance ID.
            if (typeof(Object).IsAssignableFrom(type))
            {
                return false;
            }
            string ns = type.Namespace ?? "";
            if (ns == "System" || ns.StartsWith("System.", StringComparison.Ordinal))
            {
                return false;
            }
            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static bool IsFieldType(Type type)
        {
            if (IsScalar(type) || IsNestedObjectType(type))
            {
                return true;
            }
            Type element = ElementType(type);
            return element != null && (IsScalar(element) || IsNestedObjectType(element));
        }

        private static List<FieldInfo> SerializedFields(Type type)
        {
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            List<FieldInfo> fields = new List<FieldInfo>();
            foreach (Type t in chain)
            {
                FieldInfo[] declared = t.GetFields(BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                foreach (FieldInfo field in declared)
                {
                    if (field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    if (IsFieldType(field.FieldType))
                    {
                        fields.Add(field);
                    }
                }
            }
            return fields;
        }

        private static object CreateInstance(Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            ConstructorInfo constructor = type.GetConstructor(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (constructor != null)
            {
                return constructor.Invoke(null);
            }
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        // ---- writing ----

        private static void WriteObject(Utf8JsonWriter writer, object obj, int depth)
        {
            writer.WriteStartObject();
            // The fields come from the runtime type, so a nested field declared as a base class
            // but holding a subclass also writes the subclass's fields; Unity writes only the
            // fields of the declared type.
            foreach (FieldInfo field in SerializedFields(obj.GetType()))
            {
                if (depth >= MaxDepth && !IsScalar(field.FieldType))
                {
                    continue;
                }
                writer.WritePropertyName(field.Name);
                WriteValue(writer, field.FieldType, field.GetValue(obj), depth);
            }
            writer.WriteEndObject();
        }

        private static void WriteValue(Utf8JsonWriter writer, Type type, object value, int depth)
        {
            if (type == typeof(string))
            {
                writer.WriteStringValue((string)value ?? "");
                return;
            }
            if (IsScalar(type))
            {
                WriteScalar(writer, type, value);
                return;
            }
            Type element = ElementType(type);
            if (element != null)
            {
                writer.WriteStartArray();
                if (value != null)
                {
                    foreach (object item in (IEnumerable)value)
                    {
                        WriteValue(writer, element, item, depth + 1);
                    }
                }
                writer.WriteEndArray();
                return;
            }
            WriteObject(writer, value ?? CreateInstance(type), depth + 1);
        }

        private static void WriteScalar(Utf8JsonWriter writer, Type type, object value)
        {
            if (type.IsEnum)
            {
                writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(bool))
            {
                writer.WriteBooleanValue((bool)value);
            }
            else if (type == typeof(float))
            {
                WriteReal(writer, (float)value, ((float)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (type == typeof(double))
            {
                WriteReal(writer, (double)value, ((double)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (type == typeof(ulong))
            {
                writer.WriteNumberValue((ulong)value);
            }
            else if (type == typeof(char))
            {
                writer.WriteNumberValue((int)(char)value);
            }
            else
            {
                writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Floats as Unity writes them: whole numbers keep a ".0" (1.0, 150.0).</summary>
        private static void WriteReal(Utf8JsonWriter writer, double number, string text)
        {
            if (double.IsNaN(number) || double.IsInfinity(number))
            {
                writer.WriteRawValue(text, skipInputValidation: true);
                return;
            }
            if (text.IndexOf('.') < 0 && text.IndexOf('E') < 0)
            {
                text += ".0";
            }
            writer.WriteRawValue(text);
        }

        // ---- reading ----

        private static void Populate(JsonElement json, object target, int depth)
        {
            foreach (FieldInfo field in SerializedFields(target.GetType()))
            {
                if (!json.TryGetProperty(field.Name, out JsonElement value))
                {
                    continue;
                }
                if (depth >= MaxDepth && !IsScalar(field.FieldType))
                {
                    continue;
                }
                if (TryRead(value, field.FieldType, field.GetValue(target), depth, out object result))
                {
                    field.SetValue(target, result);
                }
            }
        }

        /// <summary>False when the JSON value does not fit the type (or is null): the field keeps its value.</summary>
        private static bool TryRead(JsonElement json, Type type, object existing, int depth, out object result)
        {
            result = null;
            if (json.ValueKind == JsonValueKind.Null || json.ValueKind == JsonValueKind.Undefined)
            {
                return false;
            }
            if (IsScalar(type))
            {
                return TryReadScalar(json, type, out result);
            }
            Type element = ElementType(type);
            if (element != null)
            {
                if (json.ValueKind != JsonValueKind.Array)
                {
                    return false;
                }
                IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (JsonElement item in json.EnumerateArray())
                {
                    bool read = TryRead(item, element, null, depth + 1, out object itemValue);
                    if (!read)
                    {
                        itemValue = IsScalar(element) || element.IsValueType
                            ? (element == typeof(string) ? "" : Activator.CreateInstance(element))
                            : CreateInstance(element);
                    }
                    items.Add(itemValue);
                }
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    items.CopyTo(array, 0);
                    result = array;
                }
                else
                {
                    result = items;
                }
                return true;
            }
            if (json.ValueKind != JsonValueKind.Object)
            {
                return false;
            }
            object target = existing ?? CreateInstance(type);
            Populate(json, target, depth + 1);
            result = target;
            return true;
        }

        private static bool TryReadScalar(JsonElement json, Type type, out object result)
        {
            result = null;
            if (type == typeof(string))
            {
                switch (json.ValueKind)
                {
                    case JsonValueKind.String:
                        result = json.GetString();
                        return true;
                    case JsonValueKind.Number:
                        result = json.GetRawText();
                        return true;
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                        result = json.GetRawText();
                        return true;
                    default:
                        return false;
                }
            }
            if (type == typeof(bool))
            {
                switch (json.ValueKind)
                {
                    case JsonValueKind.True:
                        result = true;
                        return true;
                    case JsonValueKind.False:
                        result = false;
                        return true;
                    case JsonValueKind.Number:
                        result = json.GetDouble() != 0.0;
                        return true;
                    // Beyond Unity, a quoted "true" or "false" (in any letter case) or any quoted
                    // number fills a bool, with nonzero meaning true, so "2.5" gives true.
                    case JsonValueKind.String:
                        return TryParseBool(json.GetString(), out result);
                    default:
                        return false;
                }
            }
            if (type == typeof(char))
            {
                if (json.ValueKind == JsonValueKind.Number && json.TryGetInt32(out int code))
                {
                    result = (char)code;
                    return true;
                }
                if (json.ValueKind == JsonValueKind.String && json.GetString().Length == 1)
                {
                    result = json.GetString()[0];
                    return true;
                }
                return false;
            }
            if (type.IsEnum)
            {
                // Accepting an enum member's name as a string is beyond Unity, which reads enums
                // only as numbers; a string that is not a name falls through and is read as a
                // number if it parses as one.
                if (json.ValueKind == JsonValueKind.String
                    && Enum.TryParse(type, json.GetString(), false, out object named))
                {
                    result = named;
                    return true;
                }
                if (!TryGetNumber(json, out double enumNumber))
                {
                    return false;
                }
                result = Enum.ToObject(type, (long)enumNumber);
                return true;
            }
            if (!TryGetNumber(json, out double number))
            {
                return false;
            }
            if (type == typeof(float))
            {
                result = (float)number;
                return true;
            }
            if (type == typeof(double))
            {
                result = number;
                return true;
            }
            if (type == typeof(ulong) && json.ValueKind == JsonValueKind.Number && json.TryGetUInt64(out ulong big))
            {
                result = big;
                return true;
            }
            if (type == typeof(long) && json.ValueKind == JsonValueKind.Number && json.TryGetInt64(out long whole))
            {
                result = whole;
                return true;
            }
            try
            {
                result = Convert.ChangeType(Math.Truncate(number), type, CultureInfo.InvariantCulture);
                return true;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        private static bool TryGetNumber(JsonElement json, out double number)
        {
            if (json.ValueKind == JsonValueKind.Number)
            {
                number = json.GetDouble();
                return true;
            }
            if (json.ValueKind == JsonValueKind.String)
            {
                return double.TryParse(json.GetString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            }
            number = 0.0;
            return false;
        }

        private static bool TryParseBool(string text, out object result)
        {
            result = null;
            string trimmed = text.Trim();
            if (bool.TryParse(trimmed, out bool flag))
            {
                result = flag;
                return true;
            }
            if (double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                result = number != 0.0;
                return true;
            }
            return false;
        }
    }
}
