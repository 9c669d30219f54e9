// Stand-in for the account-system add-on's core: one account column with its current value.

[System.Serializable]
public class AS_MySQLField
{
    public string name;
    public AS_MySQLFieldType type;
    public bool mustBeUnique;
    public bool isRequired;
    public string comment;

    // Null until set or downloaded.
    public string stringValue;

    public AS_MySQLField(string name, AS_MySQLFieldType type, bool mustBeUnique, bool isRequired, string comment)
    {
        this.name = name;
        this.type = type;
        this.mustBeUnique = mustBeUnique;
        this.isRequired = isRequired;
        this.comment = comment;
    }
}
