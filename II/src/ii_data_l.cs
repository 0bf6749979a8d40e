/// <summary>
/// ONE ITEM OF A SCRIPT (WORK=, A TABLE COLUMN, A SWITCH, A SECTION SLOT): ITS NAME, VALUE, MARKS,
/// LENGTHS, TYPES, CHECKS AND SECTIONS. A NEW ITEM HAS NO MARKS (' ') AND TYPE1 " " (TEXT).
/// </summary>
public class ii_data_l
{
    public ii_data_l ( ii_program_l pr_ni ) { }
    public ii_data_l ( ii_z_l z_ni ) { }

    public string name_s = "";
    public string data_s = "";
    public string data_save_s = "";
    public string title_s = "";
    public string alias_s = "";
    public char mark1_c = ' ';
    public char mark2_c = ' ';
    public string mark3_s = "";
    public string mark4_s = "";
    public int mark5;
    public int filler;
    public int length0;
    public int length1;
    public int length2;
    public string type1_s = " ";
    public char type2_c = ' ';
    public string check_s = "";
    public string check2_s = "";
    public string message_s = "";
    public string dictionary_check_s = "";
    public string dictionary_table_s = "";
    public string dictionary_left_s = "";
    public string section1_s = "";
    public string section2_s = "";
    public string select_s = "";
    public string where_s = "";
    public string color_s = "";

    /// <summary>
    /// SETS THE ITEM'S COLOUR: THE 4TH PART OF {MARKS,ALIAS,FILLER,COLOUR}, OR "L" FOR AN O MARK.
    /// </summary>
    public void org_color_v ( string color_si ) { color_s = color_si; }
}
