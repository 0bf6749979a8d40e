using System;
using System.Collections;

/// <summary>
/// THE INTERPRETER'S PART OF Z_P: THE LOADED SCRIPT AND ITS CURSOR, THE ITEM AND PROGRAM LISTS, AND
/// THE VALUES AND SETTINGS II_PROGRAM_L READS (A SETTINGS LINE NAME=VALUE SETS ANY OF THEM).
/// </summary>
public partial class ii_z_l
{
    // TRACE LEVELS FOR T_V.
    public readonly int PR = 1;
    public readonly int PR2 = 2;
    public readonly int SW_ABORT_9 = 9;
    // THE SCREEN'S COLUMNS AND LINES.
    public int X_MAX = 80;
    public int Y_MAX = 24;
    public readonly string DUMMY_S = "";
    // THE TYPE NAMES _CHECK2_TYPE1.. AND _CHECK2_TYPE2.. GIVE.
    public readonly string CHECK2_TYPE1_CHAR_S = "CHAR";
    public readonly string CHECK2_TYPE1_NCHAR_S = "NCHAR";
    public readonly string CHECK2_TYPE1_DECIMAL_S = "DECIMAL";
    public readonly string CHECK2_TYPE1_DATETIME_S = "DATETIME";
    public readonly string CHECK2_TYPE1_FLOAT_S = "FLOAT";
    public readonly string CHECK2_TYPE1_INT_S = "INT";
    public readonly string CHECK2_TYPE2_CHAR_S = "CHAR";
    public readonly string CHECK2_TYPE2_NCHAR_S = "NCHAR";
    public readonly string CHECK2_TYPE2_DECIMAL_S = "DECIMAL";

    // THE SCRIPT: THREE ENTRIES A LINE (KEY, SEQUENCE, TEXT); PROGRAM_A_MAX ENDS THE SCRIPT ITSELF,
    // COPY=@NAME ROWS ARE ADDED AFTER IT. S_PROGRAM_NAME_A IS INDEXED BY THE KEY'S FIRST DIGIT.
    public ArrayList s_program_a = new ArrayList ( );
    public int program_a_max;
    public ArrayList s_program_name_a = new ArrayList ( );
    public ArrayList s_copy_etc_name_a = new ArrayList ( );
    public ArrayList i_copy_etc_start_a = new ArrayList ( );
    public ArrayList i_copy_etc_end_a = new ArrayList ( );
    // THE LINE BEING READ AND THE CURSOR IN IT.
    public ii_zz_l prog_s_n = new ii_zz_l ( );
    public ii_zz_l prog_n = new ii_zz_l ( );
    public string prog_save_s = "";
    public int sw_program;
    // SWITCHES (%NAME), FIXED @NAMES AND COMMON #NAMES: LISTS OF II_DATA_L.
    public ArrayList da_sw_a = new ArrayList ( );
    public ArrayList da_fix_a = new ArrayList ( );
    public ArrayList da_common_a = new ArrayList ( );
    public string err2_s = "";
    public string x_s = "";
    public string[] parameter_sx;
    public int split_count;
    public int sql_count_123;

    // SETTINGS.
    public string menu_permission_s = "";
    public string menu_kind_s = "";
    public string menu_security_s = "";
    public string part_s = "";
    public string inp_out_s = "";
    public string real_test_s = "TEST";
    public string test_s = "";
    public string lang_s = "";
    public string lang_system_s = "";
    public string system_name_s = "";
    public string instance_s = "";
    public string setup_s = "";
    public string set_s = "";
    public string page_sw_s = "";
    public string trim_trim_s = "";
    public string job_s = "";
    public string job_name_s = "";
    public string job_cgi_s = "";
    public string hh_s = "";
    public string mm_s = "";
    public string person_s = "";
    public string person_name_s = "";
    public string person_permission_s = "";
    public string person_security_s = "";
    public string password_s = "";
    public string password64_check_s = "";
    public string registry_s = "";
    public string receive_s = "";
    public string receive_sw_s = "";
    public string receive_lang_s = "";
    public string receive_system_s = "";
    public string receive_job_s = "";
    public string receive_person_s = "";
    public string receive_computer_name_s = "";
    public string cgi_info_s = "";
    public string cgi_info_begin_s = "";
    public string cgi_info_job_s = "";
    public string cgi_info_end_s = "";
    public string exe_name_s = "";
    public string exe_option_s = "";
    public string exe_param_s = "";
    public string exe_path_s = "";
    public string os_ver_s = Environment.OSVersion.VersionString;
    // THE WORK FOLDER'S BIN, AS _BIN GIVES IT.
    public string bin_path_s { get { return os_drive_s + dir_s + "I" + dir_s + "BIN" + iv_s + dir_s; } }

    public ii_data_l add_da ( ArrayList a_ni, ii_data_l da_ni ) { a_ni.Add ( da_ni ); return da_ni; }
    public ii_data_l at_da ( ArrayList a_ni, int index_ii ) { return ( ii_data_l ) a_ni [ index_ii ]; }
    public int count_da_i ( ArrayList a_ni ) { return a_ni.Count; }
    public void add_pr ( ArrayList a_ni, ii_program_l pr_ni ) { a_ni.Add ( pr_ni ); }
    public ii_program_l at_pr ( ArrayList a_ni, int index_ii ) { return ( ii_program_l ) a_ni [ index_ii ]; }
    public int count_pr_i ( ArrayList a_ni ) { return a_ni.Count; }
    public ii_xm_l at_xm ( ArrayList a_ni, int index_ii ) { return ( ii_xm_l ) a_ni [ index_ii ]; }
    public int count_xm_i ( ArrayList a_ni ) { return a_ni.Count; }

    /// <summary>
    /// TRUE WHEN THE LINE GOES ON AT THE CURSOR WITH S_SI (IN ANY CASE); THE CURSOR THEN MOVES PAST IT.
    /// </summary>
    public bool prog_left_b ( string s_si )
    {
        if ( !starts_with_b ( upper_s ( substring2_s ( prog_s_n.s, prog_n.i ) ), s_si ) ) return false;
        prog_n.i += length ( s_si );
        return true;
    }

    /// <summary>
    /// THE TEXT FROM THE CURSOR TO SEP_SI INTO WORD_NI, THE CURSOR PAST SEP_SI. WITHOUT SEP_SI THE
    /// REST OF THE LINE IS THE WORD, THE CURSOR GOES TO THE END AND IT GIVES FALSE.
    /// </summary>
    public bool prog_word_b ( ii_zz_l word_ni, string sep_si )
    {
        string rest_s = substring2_s ( prog_s_n.s, prog_n.i );
        int end_i = index2s_i ( rest_s, sep_si );
        word_ni.s = -1 == end_i ? rest_s : substring3_s ( rest_s, 0, end_i );
        prog_n.i = -1 == end_i ? length ( prog_s_n.s ) : prog_n.i + end_i + length ( sep_si );
        return -1 != end_i;
    }

    /// <summary>
    /// THE TEXT OF S_SI FROM POS_NI.I TO THE FIRST OF THE CHARACTERS SEPS_SI INTO WORD_NI, THAT
    /// CHARACTER INTO SEP_NI.C AND POS_NI.I PAST IT. WITHOUT ONE IT GIVES FALSE (ERR_II 1 SETS ERR_S).
    /// </summary>
    public bool word_b ( ii_zz_l word_ni, ii_zz_l pos_ni, ii_zz_l sep_ni, string s_si, string seps_si, int err_ii )
    {
        for ( int end_i = pos_ni.i; length ( s_si ) > end_i; end_i++ )
        {
            if ( -1 != index2c_i ( seps_si, at_s_c ( s_si, end_i ) ) )
            {
                word_ni.s = substring3_s ( s_si, pos_ni.i, end_i - pos_ni.i );
                sep_ni.c = at_s_c ( s_si, end_i );
                pos_ni.i = end_i + 1;
                return true;
            }
        }
        if ( 1 == err_ii ) err_s = "not found (" + seps_si + ") (" + s_si + ")";
        return false;
    }
}

/// <summary>
/// ONE XML OR JSON LIST OF A PROGRAM (XM_XML_A, XM_JSON_A); XML_JSON IS ITS NUMBER, WHICH _XML AND
/// _JSON GIVE FOR THE LAST ONE.
/// </summary>
public class ii_xm_l
{
    public int xml_json;
}
