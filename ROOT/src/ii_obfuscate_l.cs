/// <summary>
/// Holds one public read-only string field, set empty, and has no other members.
/// </summary>
public class ii_obfuscate_l
{
    public readonly string s = "";
}
