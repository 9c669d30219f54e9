using System;
using System.IO;
using System.Runtime.Serialization;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Resolvers;
using UnityEngine;

/// <summary>
/// Turns saved data into text that PlayerPrefs and the server can carry, and back. The first pair
/// is the older format: [Serializable] classes with all their fields, private ones included. The
/// New pair is MessagePack, for the [MessagePackObject] classes and plain data classes. Both give
/// base64 text, and both throw on text they cannot read; UIPreEditor relies on that to tell the
/// two formats apart.
/// </summary>
public static class ConversionUtility
{
    /// <summary>
    /// Classes without MessagePack keys are written by member name. Color is written as r, g, b, a.
    /// </summary>
    private static readonly MessagePackSerializerOptions newOptions =
        MessagePackSerializerOptions.Standard.WithResolver(CompositeResolver.Create(
            new IMessagePackFormatter[] { new ColorFormatter() },
            new IFormatterResolver[] { ContractlessStandardResolver.Instance }));

    public static string SerializeToString<T>(T value)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            return Convert.ToBase64String(stream.ToArray());
        }
    }

    public static T DeserializeFromString<T>(string data)
    {
        using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(data)))
        {
            return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
    }

    public static string NewSerializeToString<T>(T value)
    {
        return Convert.ToBase64String(MessagePackSerializer.Serialize(value, newOptions));
    }

    public static T NewDeserializeFromString<T>(string data)
    {
        return MessagePackSerializer.Deserialize<T>(Convert.FromBase64String(data), newOptions);
    }

    private class ColorFormatter : IMessagePackFormatter<Color>
    {
        public void Serialize(ref MessagePackWriter writer, Color value, MessagePackSerializerOptions options)
        {
            writer.WriteArrayHeader(4);
            writer.Write(value.r);
            writer.Write(value.g);
            writer.Write(value.b);
            writer.Write(value.a);
        }

        public Color Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.ReadArrayHeader() != 4)
            {
                throw new MessagePackSerializationException("A color needs four components.");
            }
            float r = reader.ReadSingle();
            float g = reader.ReadSingle();
            float b = reader.ReadSingle();
            float a = reader.ReadSingle();
            return new Color(r, g, b, a);
        }
    }
}

// UIPreEditor imports the data manager's utility namespace; ConversionUtility itself stays global,
// where its other callers look for it.
namespace Assets._Scripts._Data_Manager.Utility
{
}
