/// <summary>
/// ONE VALUE PASSED IN AND OUT: TEXT S, TYPE MARK C (' ' TEXT, '+' OR '-' NUMBER) AND NUMBER I.
/// NAME_S AND SIZE ONLY LABEL THE HOLDER; SIZE II_TYPE_0 MARKS A HOLDER OF ONE TYPE CHARACTER.
/// </summary>
public class ii_zz_l
{
    public const int ii_TYPE_0 = 0;
    public string s = "";
    public char c = ' ';
    public int i;
    public string name_s = "";
    public int size;

    public ii_zz_l ( ) { }
    public ii_zz_l ( string name_si ) { name_s = name_si; }
    public ii_zz_l ( string name_si, int size_ii ) { name_s = name_si; size = size_ii; }
}
