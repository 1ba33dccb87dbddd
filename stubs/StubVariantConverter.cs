// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Reads a VARIANT value of the data file as the .NET value COM would hand over: Int32, Double, String or Boolean.
    /// </summary>
    public class StubVariantConverter : JsonConverter<Object>
    {
        public override Object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case JsonTokenType.Number:
                    return reader.TryGetInt32(out Int32 value) ? (Object)value : reader.GetDouble();
                case JsonTokenType.String:
                    return reader.GetString();
                case JsonTokenType.True:
                case JsonTokenType.False:
                    return reader.GetBoolean();
                default:
                    throw new JsonException("A VARIANT value is a number, a string or a boolean.");
            }
        }

        public override void Write(Utf8JsonWriter writer, Object value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
