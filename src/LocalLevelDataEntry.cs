/*
 * A MessagePack record keyed by the integers 0 and 1. The empty constructor lets the object be
 * created before its properties are assigned.
 */
using MessagePack;

[MessagePackObject(keyAsPropertyName: false)]
public class LocalLevelDataEntry
{
    [Key(0)]
    public bool UseNewDeserializer { get; set; }
    [Key(1)]
    public string DataPrefName { get; set; }

    public LocalLevelDataEntry()
    {

    }

    public LocalLevelDataEntry(bool newDeserializer, string dataPrefName)
    {
        UseNewDeserializer = newDeserializer;
        DataPrefName = dataPrefName;
    }
}
