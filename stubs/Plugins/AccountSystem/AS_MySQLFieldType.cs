// Stand-in for the account-system add-on's core: the SQL column types of an account field.

public enum AS_MySQLFieldType
{
    Int,
    Varchar,
    Bool,
    LongText
}
