// Stand-in for the account-system add-on's core: an account, its fields and the game's AS_CustomInfo.

using System.Collections.Generic;

[System.Serializable]
public class AS_AccountInfo
{
    public List<AS_MySQLField> fields = new List<AS_MySQLField>();

    public AS_CustomInfo customInfo;

    public string GetFieldValue(string fieldName)
    {
        return AS_MySQLFieldMethods.GetFieldValue(this, fieldName);
    }
}
