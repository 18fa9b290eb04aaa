using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace VelveRel.Base.Rest
{
    /// <summary>
    /// Enum converter that does not fail on a value the model doesn't know: it reads a member by
    /// its [EnumMember] value or its name (any case, or its number), and falls back to the member
    /// named by the attribute's argument (e.g. "INCONNU"), else to null for a nullable enum, else
    /// to the enum's default. Writes like StringEnumConverter.
    /// </summary>
    public class TolerantEnumConverter : StringEnumConverter
    {
        private readonly string _fallback;

        public TolerantEnumConverter()
        { }

        public TolerantEnumConverter(string fallback)
        {
            _fallback = fallback;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var nullable = Nullable.GetUnderlyingType(objectType) != null;
            var enumType = Nullable.GetUnderlyingType(objectType) ?? objectType;
            if (reader.TokenType == JsonToken.Null)
                return nullable ? null : Fallback(enumType, false);
            var text = Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
            var found = Find(enumType, text);
            if (found != null)
                return found;
            if (reader.TokenType == JsonToken.Integer && Enum.IsDefined(enumType, Enum.ToObject(enumType, reader.Value)))
                return Enum.ToObject(enumType, reader.Value);
            return Fallback(enumType, nullable);
        }

        /// <summary>Writes the [EnumMember] value (else the name) of the first member that has the value, so an older alias goes out under the current name.</summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            var field = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => Equals(f.GetValue(null), value));
            if (field == null)
            {
                writer.WriteValue(Convert.ToInt64(value));
                return;
            }
            var member = field.GetCustomAttributes(typeof(EnumMemberAttribute), false).Cast<EnumMemberAttribute>().FirstOrDefault();
            writer.WriteValue(member?.Value ?? field.Name);
        }

        private object Fallback(Type enumType, bool nullable)
        {
            if (_fallback != null)
            {
                var found = Find(enumType, _fallback);
                if (found != null)
                    return found;
            }
            return nullable ? null : Activator.CreateInstance(enumType);
        }

        private static object Find(Type enumType, string text)
        {
            if (text == null)
                return null;
            foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var member = field.GetCustomAttributes(typeof(EnumMemberAttribute), false).Cast<EnumMemberAttribute>().FirstOrDefault();
                if ((member?.Value != null && string.Equals(member.Value, text, StringComparison.OrdinalIgnoreCase))
                    || string.Equals(field.Name, text, StringComparison.OrdinalIgnoreCase))
                    return field.GetValue(null);
            }
            return null;
        }
    }
}
