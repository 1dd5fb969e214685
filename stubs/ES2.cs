// Stand-in for the Easy Save 2 library (ES2): each key is a JSON file in the save folder. Members
// that are engine objects (sprites) are stored as null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

public static class ES2
{
    static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, Converters = { new EngineObjectsAsNull() } };
    static string Folder => Path.Combine(Application.persistentDataPath, "ES2");
    static string FileOf(string key) => Path.Combine(Folder, key + ".json");

    public static bool Exists(string key) => File.Exists(FileOf(key));
    public static void Save<T>(T value, string key) => Write(value, key);
    public static void Save<T>(List<T> value, string key) => Write(value, key);
    public static T Load<T>(string key) => JsonSerializer.Deserialize<T>(File.ReadAllText(FileOf(key)), options);
    public static List<T> LoadList<T>(string key) => Load<List<T>>(key);
    public static void DeleteDefaultFolder() { if (Directory.Exists(Folder)) Directory.Delete(Folder, true); }

    static void Write(object value, string key)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(FileOf(key), JsonSerializer.Serialize(value, value.GetType(), options));
    }

    class EngineObjectsAsNull : JsonConverterFactory
    {
        public override bool CanConvert(Type t) => typeof(UnityEngine.Object).IsAssignableFrom(t);
        public override JsonConverter CreateConverter(Type t, JsonSerializerOptions o) =>
            (JsonConverter)Activator.CreateInstance(typeof(AsNull<>).MakeGenericType(t));
    }

    class AsNull<T> : JsonConverter<T> where T : UnityEngine.Object
    {
        public override T Read(ref Utf8JsonReader reader, Type t, JsonSerializerOptions o) { reader.Skip(); return null; }
        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions o) => writer.WriteNullValue();
        public override bool HandleNull => true;
    }
}
