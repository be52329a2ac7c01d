/// <summary>
/// The program's own strings stay hidden behind these ids: no text is decoded. Each id gives a
/// name made from the id alone (letters and digits, the same name for the same id), so that code
/// which uses the string as a name (a file, an SQL parameter, a marker) still meets itself.
/// </summary>
internal static class ResourceStrings
{
    public static string DecodeString(int id)
    {
        return "S" + unchecked((uint) id).ToString();
    }
}
