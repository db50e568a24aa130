/// <summary>
/// Defined item types; the tests expect ProtoException when writing or reading an undefined value
/// such as 5.
/// </summary>
public enum ItemType
{
    Type1 = 1,
    Type2 = 2,
    Type3 = 3,
    Type4 = 4,
    Type10 = 10,
    Type11 = 11
}
