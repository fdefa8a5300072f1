using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Trading.Common
{
    /// <summary>
    /// Writes a TimeSpan as its constant ("c") text, e.g. "09:30:00" or "1.02:00:00", and reads
    /// that text back (shorter invariant forms such as "09:30" are read too).
    /// </summary>
    public class JsonTimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.String ||
                !TimeSpan.TryParse(reader.GetString(), CultureInfo.InvariantCulture, out var value))
                throw new JsonException("A time span must be a string such as \"09:30:00\".");
            return value;
        }

        public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString("c", CultureInfo.InvariantCulture));
        }
    }
}
