using System.Collections;

/// <summary>
/// THE INTERPRETER'S COMPANION (Z_MT_P): THE KIND OF RUN, THE RUNNING PROGRAMS, THE SWITCH LIST
/// HELPERS, THE TEXT EDIT OF ?NAME? AND THE ALIAS RULES, AND THE DIALECT AND SQL OBJECTS.
/// </summary>
public partial class ii_z_mt_l
{
    public ii_z_mt_l ( ii_z_l z_ni )
    {
        z_p = z_ni;
        db_n = new ii_db_l ( z_ni );
        sql_n = new ii_program_sql_l ( z_ni, this );
    }

    public ii_z_l z_p;
    public ii_db_l db_n;
    public ii_program_sql_l sql_n;
    // THE KIND OF RUN: 'T' TIME JOB, 'M' MENU (I?_MENU.TXT), 'J' MENU JOB, 'F' FILE JOB, ' ' A PROGRAM.
    public char program_c = ' ';
    public ii_program_l program_p;
    public ii_program_list_l program_list_n = new ii_program_list_l ( );
    public int sw_err;
    public ii_data_l get_name_data_n;

    /// <summary>
    /// FINDS NAME_SI (IN ANY CASE) IN A LIST OF II_DATA_L; THE ITEM FOUND GOES TO GET_NAME_DATA_N.
    /// </summary>
    public bool get_name_b ( ArrayList da_ai, string name_si )
    {
        for ( int i = 0; z_p.count_da_i ( da_ai ) > i; i++ )
        {
            if ( z_p.e2s_b ( z_p.at_da ( da_ai, i ).name_s, z_p.upper_s ( name_si ) ) )
            {
                get_name_data_n = z_p.at_da ( da_ai, i );
                return true;
            }
        }
        get_name_data_n = null;
        return false;
    }

    /// <summary>
    /// SETS THE VALUE OF NAME_SI IN THE LIST, ADDING THE ITEM WHEN IT IS NOT THERE YET.
    /// </summary>
    public bool set_name_data_b ( ArrayList da_ai, string name_si, string data_si )
    {
        if ( !get_name_b ( da_ai, name_si ) )
        {
            get_name_data_n = z_p.add_da ( da_ai, new ii_data_l ( z_p ) );
            get_name_data_n.name_s = z_p.upper_s ( name_si );
        }
        get_name_data_n.data_s = data_si;
        return true;
    }

    /// <summary>
    /// TABS BECOME SPACES AND EACH ?NAME? BECOMES THE NAME'S VALUE IN THE CURRENT PROGRAM (?_X? THE
    /// ALIAS IN Z_P.X_S, ?_Q? A "?"). A LONE "?" STAYS. A NAME NOT FOUND STAYS AS IT IS AND GIVES FALSE.
    /// </summary>
    public bool edit_b ( ii_zz_l s_ni, string s_si )
    {
        string rest_s = z_p.replace_s_s ( s_si, "\t", " " );
        string out_s = "";
        ii_zz_l data_n = new ii_zz_l ( ), type_n = new ii_zz_l ( );
        bool ok_b = true;
        int start_i, end_i;
        while ( program_p != null && -1 != ( start_i = z_p.index2c_i ( rest_s, '?' ) )
            && -1 != ( end_i = z_p.index2c_i ( z_p.substring2_s ( rest_s, start_i + 1 ), '?' ) ) )
        {
            if ( !( ok_b = program_p.get_data_b ( data_n, type_n, z_p.substring3_s ( rest_s, start_i + 1, end_i ) ) ) ) break;
            out_s += z_p.substring3_s ( rest_s, 0, start_i ) + data_n.s;
            rest_s = z_p.substring2_s ( rest_s, start_i + end_i + 2 );
        }
        s_ni.s = out_s + rest_s;
        return ok_b;
    }

    public string edit_s ( string s_si )
    {
        ii_zz_l s_n = new ii_zz_l ( );
        edit_b ( s_n, s_si );
        return s_n.s;
    }

    /// <summary>
    /// DROPS EVERY SPACE: "DD77 TTTT _ 11" GIVES "DD77TTTT_11".
    /// </summary>
    public string space_cut_s ( string s_si ) { return z_p.replace_s_s ( s_si, " ", "" ); }

    /// <summary>
    /// A TABLE ALIAS AS THE PROGRAM KEEPS IT: UPPER CASE, WITHOUT A LEADING "&".
    /// </summary>
    public string alias_s ( string s_si )
    {
        s_si = z_p.upper_s ( z_p.trim_s ( s_si ) );
        return z_p.starts_with_b ( s_si, "&" ) ? z_p.substring2_s ( s_si, 1 ) : s_si;
    }

    /// <summary>
    /// AN ITEM'S ALIAS FROM ITS {MARKS,ALIAS} PART, OR THE PART OF ITS NAME BEFORE THE DOT. THE MARKS
    /// IN THE ALIAS PART SET .I TO 1: "/" SYA_NI, "@" AT_NI, "*" AST_NI, "&" (A TABLE'S ALIAS) AMP_NI.
    /// </summary>
    public string alias_s ( ii_zz_l sya_ni, ii_zz_l at_ni, ii_zz_l ast_ni, ii_zz_l amp_ni, ii_data_l da_ni )
    {
        string s = z_p.trim_s ( da_ni.alias_s );
        sya_ni.i = -1 == z_p.index2c_i ( s, '/' ) ? 0 : 1;
        at_ni.i = -1 == z_p.index2c_i ( s, '@' ) ? 0 : 1;
        ast_ni.i = -1 == z_p.index2c_i ( s, '*' ) ? 0 : 1;
        amp_ni.i = -1 == z_p.index2c_i ( s, '&' ) ? 0 : 1;
        s = z_p.replace_s_s ( z_p.replace_s_s ( z_p.replace_s_s ( z_p.replace_s_s ( s, "/", "" ), "@", "" ), "*", "" ), "&", "" );
        if ( z_p.e2s_b ( z_p.trim_s ( s ), "" ) && -1 != z_p.index2c_i ( da_ni.name_s, '.' ) )
        {
            s = z_p.substring3_s ( da_ni.name_s, 0, z_p.index2c_i ( da_ni.name_s, '.' ) );
        }
        return alias_s ( s );
    }

    /// <summary>
    /// THE ALIAS OF A COLUMN NAME: THE PART BEFORE ITS LAST DOT, ELSE THE PROGRAM'S TABLE ALIAS.
    /// </summary>
    public string set_alias_s ( string name_si )
    {
        int dot_i = z_p.last_index2c_i ( name_si, '.' );
        return -1 != dot_i ? z_p.substring3_s ( name_si, 0, dot_i ) : program_p == null ? "" : program_p.table_alias_s;
    }

    /// <summary>
    /// A COLUMN NAME WITH ITS ALIAS: "CODE" GIVES "X1.CODE" UNDER TABLE ALIAS X1; "X2.CODE" STAYS.
    /// </summary>
    public string set_alias_column_name_s ( string name_si )
    {
        string alias_s = set_alias_s ( name_si );
        return -1 != z_p.index2c_i ( name_si, '.' ) || z_p.e2s_b ( alias_s, "" ) ? name_si : alias_s + "." + name_si;
    }

    // TWO CHARACTERS: _MA_ APPENDS THE 2 AFTER A 4-CHARACTER PERMISSION AS _MX DOES THE PART (ZZZZZZ_ = ZZZZ+ZZ).
    public bool check_part_b ( string part_si, string cmd_si )
    {
        if ( 2 == z_p.length ( part_si ) ) return true;
        z_p.err_s = "bad (" + cmd_si + ") (" + part_si + ")";
        return false;
    }

    // FOUR CHARACTERS: _MP_XXXX, _WX_..._XXXX AND _MA_ TAKE THE PERMISSION CODE AS 4 CHARACTERS.
    public bool check_permission_b ( string permission_si, string cmd_si )
    {
        if ( 4 == z_p.length ( permission_si ) ) return true;
        z_p.err_s = "bad (" + cmd_si + ") (" + permission_si + ")";
        return false;
    }

    // THE SQL_.. CONTROLS REACH BEYOND THE JOB'S TABLES; ZZZZ IS THE MENU PERMISSION _PERSON_ADMIN TREATS AS ALL.
    public bool menu_check_b ( string s_si )
    {
        if ( z_p.e2s_b ( z_p.menu_permission_s, "ZZZZ" ) ) return true;
        z_p.err_s = "not permission (" + s_si + ") (" + z_p.menu_permission_s + ")";
        return false;
    }
}

/// <summary>
/// THE RUNNING PROGRAMS: PR_A HOLDS THE II_PROGRAM_L, THE CURRENT ONE LAST.
/// </summary>
public class ii_program_list_l
{
    public ArrayList pr_a = new ArrayList ( );
}
