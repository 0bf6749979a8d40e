/// <summary>
/// ONE VALUE PASSED IN AND OUT: TEXT S, TYPE MARK C (' ' TEXT, '+' OR '-' NUMBER) AND NUMBER I.
/// THE NAME AND SIZE GIVEN TO THE CONSTRUCTOR ONLY LABEL THE HOLDER; NOTHING READS THEM.
/// </summary>
public class ii_zz_l
{
    public const int ii_TYPE_0 = 0;
    public string s = "";
    public char c = ' ';
    public int i;

    public ii_zz_l ( ) { }
    public ii_zz_l ( string name_si ) { }
    public ii_zz_l ( string name_si, int size_ii ) { }
}
