/// <summary>
/// Stand-in: the program's texts behind these ids are encoded and are not decoded here, so each
/// id answers with itself as text.
/// </summary>
public static class StringResources
{
    public static string GetString(int id)
    {
        return id.ToString();
    }
}
