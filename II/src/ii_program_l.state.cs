using System.Collections;

/// <summary>
/// II_PROGRAM_L'S OWN LISTS, CONSTANTS AND STATE, AND THE HELPERS FETCH_B AND GET_DATA_B CALL.
/// </summary>
public partial class ii_program_l
{
    // SW_DATA: WHERE "=" SECTION LINES GO.
    private const int SW_WORK_3 = 3;
    private const int SW_BEGIN_END_8 = 8;
    private const int SW_ETC_9 = 9;
    // THE END SLOT OF DA_ETC_A, AFTER START_0, PERSON_0 AND BEGIN_0.
    private const int END_3 = 3;
    // GET_DATA_B'S STEPS.
    private const int NEXT_1 = 1;
    private const int SKIP_2 = 2;
    private const int SET_DATA_DATA_OK_3 = 3;
    private const int SET_DATA_4 = 4;
    private const int SET_PLUS_NULL_5 = 5;
    private const int SET_NULL_6 = 6;
    private const int SET_OK_7 = 7;
    private const int OK_8 = 8;
    // CONTROL= WORDS: CONTROL_SX [ N ] IS THE WORD OF C_.._N, CONTROL_IX [ N ] IS 1 ONCE IT IS GIVEN.
    private const int C_3 = 3;
    private const int C_ERROR_5 = 5;
    private const int C_SAME_13 = 13;
    private const int C_SQL_DBO_16 = 16;
    private const int C_SQL_D_17 = 17;
    private const int C_SQL_OUT_18 = 18;
    private const int C_SQL_O_19 = 19;
    private const int C_SQL_LOGIN_20 = 20;
    private const int C_SQL_TEST_21 = 21;
    private const int C_ROLLUP_30 = 30;
    private const int C_CUBE_31 = 31;
    private readonly string[] CONTROL_SX = { "", "", "", "", "", "ERROR", "", "", "", "", "", "", "", "SAME", "", "",
        "SQL_DBO", "SQL_D", "SQL_OUT", "SQL_O", "SQL_LOGIN", "SQL_TEST", "", "", "", "", "", "", "", "", "ROLLUP", "CUBE" };
    public int[] CONTROL_IX = new int[ 32 ];
    // THE SIGNS OF A %SWITCH CONDITION.
    private const string PM_S = "+-";

    // DA_DATA_A KEEPS ITS ENTRY 0 (_START); DA_ETC_A HOLDS THE START, PERSON, BEGIN AND END SLOTS.
    public ArrayList da_data_a = new ArrayList ( );
    public ArrayList da_set_a = new ArrayList ( );
    public ArrayList da_work_a = new ArrayList ( );
    public ArrayList da_table_a = new ArrayList ( );
    public ArrayList da_etc_a = new ArrayList ( );
    public ArrayList s_join_a = new ArrayList ( );
    public ArrayList s_join_alias_my_a = new ArrayList ( );
    public ArrayList s_join_alias_other_a = new ArrayList ( );
    public ArrayList s_join_key_my_a = new ArrayList ( );
    public ArrayList s_join_key_other_a = new ArrayList ( );
    public ArrayList s_keep_alias_a = new ArrayList ( );
    public ArrayList s_keep_table_a = new ArrayList ( );
    public ArrayList s_name_a = new ArrayList ( );
    public ArrayList s_sql0_a = new ArrayList ( );
    public ArrayList i_copy_save_a = new ArrayList ( );
    public ArrayList i_copy_end_a = new ArrayList ( );
    public ArrayList i_name_start_a = new ArrayList ( );
    public ArrayList i_name_end_a = new ArrayList ( );
    public ArrayList xm_json_a = new ArrayList ( );
    public ArrayList xm_xml_a = new ArrayList ( );
    public string[] o_table_sx = new string[ 0 ];
    public string[] o_insert_update_sx = new string[ 0 ];
    // RECORDS AND COLUMNS OF THE LAST SQL ([ 0 ]), SQL1, SQL2, [ 3 ], SET AND REPEAT.
    public int[] sql_record_cnt_ix = new int[ 6 ];
    public int[] sql_column_cnt_ix = new int[ 6 ];
    public ii_read_l[] read_nx;

    public int begin_line;
    public int line_offset;
    public int repeat_set_cnt;
    public int random_i;
    public string cmd_s = "";
    public string program_s = "";
    public string find_name_kind_s = "";
    public string set_data_data_s = "";
    public string table_s = "";
    public string table_alias_s = "";
    public string sel_s = "";
    public string sel_test_s = "";
    public string job_permission_default_s = "";
    public string job_permission_s = "";
    public string sql_permission_s = "";
    public string job_part_s = "";
    public string join_cmd_s = "";
    public string join_key_s = "";
    public string join_on_s = "";
    public string join_table_s = "";
    public string foreign_s = "";
    public string program_name_key_s = "";
    public string program_name_key_sep_s = "";
    public string program_name_data_s = "";
    public string program_name_data_sep_s = "";
    public string data_all_s = "";
    public string data_all_sql_s = "";
    public string sql_select_s = "";
    public string order_by_s = "";
    public string group_by_s = "";
    public string cube_rollup_s = "";
    public string having_s = "";
    public string where_and_s = "";
    public string and_space_s = "";
    public string arg_s = "";
    public string continue_s = "";
    public string o_o_s = "";
    public string o_into_s = "";
    public string o_sql_s = "";
    public string o_where_s = "";
    public string login_id_s = "";
    public string program_read_data_s = "";
    public string page_s = "";
    public string wmi_s = "";
    public string drive_free_s = "";
    public string drive_type_s = "";
    public string environment_s = "";
    public string variable_s = "";
    public string url_s = "";
    public string url_encode_decode_s = "";
    public string code_s = "";
    public string code39_s = "";
    public string digit11_s = "";
    public string jan_s = "";
    public string full_size_s = "";
    public string next_s = "";
    public string date_s = "";
    public string date_good_s = "";
    public string date_time_s = "";
    public string date_time_good_s = "";
    public string edit_s = "";
    public string edit_error_s = "";
    public string lower_s = "";
    public string upper_s = "";
    public string space_s = "";
    public string space_erase_s = "";
    public string url_encode_s = "";
    public string url_decode_s = "";
    public string find_char_s = "";
    public string find_char_not_s = "";
    public string find_char_last_s = "";
    public string find_char_last_not_s = "";
    public string find_count_s = "";
    public string find_repeat_s = "";
    public string find_string_s = "";
    public string find_string_not_s = "";
    public string find_string_last_s = "";
    public string find_string_last_not_s = "";

    /// <summary>
    /// THE CREATOR HANDS THE PROGRAM ITS Z_P AND Z_MT_P; THE RESERVED ITEMS ARE MADE HERE.
    /// </summary>
    public void set_z_v ( ii_z_l z_ni, ii_z_mt_l z_mt_ni )
    {
        z_p = z_ni;
        z_mt_p = z_mt_ni;
        now_kind_s = "";
        z_p.add_da ( da_data_a, new ii_data_l ( this ) );
        if ( 0 == z_p.count_da_i ( z_p.da_common_a ) ) z_p.add_da ( z_p.da_common_a, new ii_data_l ( this ) );
        for ( i = 0; END_3 >= i; i++ )
        {
            z_p.add_da ( da_etc_a, new ii_data_l ( this ) );
        }
        read_nx = new ii_read_l[] { new ii_read_l ( z_p ), new ii_read_l ( z_p ) };
    }

    /// <summary>
    /// A NUMBER EXPRESSION INTO COMPUTE: NUMBERS AND NAMES (READ BY GET_DATA_B) JOINED BY + - * /,
    /// * AND / FIRST, WITH INTEGER DIVISION; "(...)" STAYS PART OF ITS NAME. "2*#N-1" WITH #N 5 GIVES 9.
    /// </summary>
    private bool compute_b ( string s_si )
    {
        int sum_i = 0, product_i = 1, start_i = 0, depth_i = 0;
        char add_c = '+', times_c = '*';
        for ( int ix = 0; z_p.length ( s_si ) >= ix; ix++ )
        {
            char c = z_p.length ( s_si ) > ix ? z_p.at_s_c ( s_si, ix ) : '+';
            depth_i += '(' == c ? 1 : ')' == c ? -1 : 0;
            // A SIGN AT THE START OF AN OPERAND BELONGS TO IT.
            if ( z_p.length ( s_si ) > ix && ( 0 < depth_i || -1 == z_p.index2c_i ( "+-*/", c )
                || z_p.e2s_b ( z_p.trim_s ( z_p.substring3_s ( s_si, start_i, ix - start_i ) ), "" ) ) ) continue;
            if ( !get_data_b ( w_compute_s_n, w_compute_type_c_n, z_p.trim_s ( z_p.substring3_s ( s_si, start_i, ix - start_i ) ) ) )
            {
                return false;
            }
            int value_i = z_p.to_int_check ( z_p.trim_s ( w_compute_s_n.s ), '-', 0, 1 );
            if ( !z_p.return_b ) return false;
            if ( '/' == times_c && 0 == value_i )
            {
                z_p.err_s = "bad (divide by 0) (" + s_si + ")";
                return false;
            }
            product_i = '*' == times_c ? product_i * value_i : product_i / value_i;
            times_c = c;
            if ( z_p.e3c_b ( c, '+', '-' ) )
            {
                sum_i += '+' == add_c ? product_i : -product_i;
                product_i = 1;
                times_c = '*';
                add_c = c;
            }
            start_i = ix + 1;
        }
        compute = sum_i;
        return true;
    }

    /// <summary>
    /// A CONDITION OF LENGTH_II CHARACTERS AT THE CURSOR, ENDED BY " " OR "|": 2 WHEN IT EQUALS S_SI
    /// OR (NOT EMPTY) S2_SI, 1 WHEN NOT; THE CURSOR THEN STANDS AFTER IT. 0 WHEN THERE IS NO SUCH WORD.
    /// "NOT WORK=.." KEEPS THE LINE ONLY UNDER PROGRAM=NOT; "02 .." ONLY IN THE SECOND REPEAT. ONLY THE
    /// LENGTH MARKS A CONDITION, SO "WORK =X" READS WORK AS ONE (FETCH_B TRIES 1-6, 10, 11).
    /// </summary>
    private int sw_check_i ( int length_ii, string s_si, string s2_si )
    {
        int end_i = z_p.prog_n.i + length_ii;
        if ( z_p.length ( z_p.prog_s_n.s ) <= end_i || !z_p.e3c_b ( z_p.at_s_c ( z_p.prog_s_n.s, end_i ), ' ', '|' ) )
        {
            return 0;
        }
        string word_s = z_p.substring3_s ( z_p.prog_s_n.s, z_p.prog_n.i, length_ii );
        z_p.prog_n.i = end_i;
        return z_p.e2s_b ( word_s, s_si ) || !z_p.e2s_b ( s2_si, "" ) && z_p.e2s_b ( word_s, s2_si ) ? 2 : 1;
    }

    /// <summary>
    /// AN ITEM OF THE PROGRAM BEFORE THIS ONE ($NAME): ITS DATA, SET, THEN WORK ITEMS, AS
    /// SET_DATA_DATA_B GIVES THEM.
    /// </summary>
    private bool set_old_data_data_b ( string name_si )
    {
        int pr_i = z_p.count_pr_i ( z_mt_p.program_list_n.pr_a ) - 2;
        ii_program_l old_p = 0 <= pr_i ? z_p.at_pr ( z_mt_p.program_list_n.pr_a, pr_i ) : null;
        bool found_b = old_p != null && ( old_p.set_data_data_b ( name_si, old_p.da_data_a )
            || old_p.set_data_data_b ( name_si, old_p.da_set_a ) || old_p.set_data_data_b ( name_si, old_p.da_work_a ) );
        da_set_data_data_p = found_b ? old_p.da_set_data_data_p : null;
        set_data_data_s = found_b ? old_p.set_data_data_s : "";
        set_data_type_c = found_b ? old_p.set_data_type_c : ' ';
        return found_b;
    }

    private bool set_data_err_b ( string s_si )
    {
        z_p.err_s = "not found (data name) (" + s_si + ")";
        return false;
    }

    private bool set_data_err2_b ( string suffix_si )
    {
        z_p.err_s = "bad (data name suffix) (" + suffix_si + ")";
        return false;
    }

    /// <summary>
    /// AN ITEM IN A SELECT OR GROUP BY LIST: ITS OWN SELECT_S, ELSE ITS COLUMN WITH THE ALIAS.
    /// </summary>
    private string select_s ( ii_data_l da_ni )
    {
        return z_p.e2s_b ( da_ni.select_s, "" ) ? z_mt_p.set_alias_column_name_s ( da_ni.name_s ) : da_ni.select_s;
    }

    /// <summary>
    /// _O_INSERT.. AND _O_UPDATE.. (KIND_SI): THE TRIGGER STATEMENT ON _O_..(TABLE), ELSE THE PROGRAM'S
    /// TABLE. INSERT ADDS THE NEW ROW, UPDATE_ADD ADDS THE NEW VALUES, UPDATE_CHANGE (UPD_CHA) NEW LESS OLD.
    /// </summary>
    // THE ONLY READER OF PROGRAM_NAME_KEY_S/DATA_S ("KEY:TOTAL"/"NOT KEY:TOTAL"); 2 DROPS Z_CANCEL AS _O_WHERE2 DOES.
    private string o_insert_update_s ( string kind_si )
    {
        string table2_s = 0 < z_p.count_sx_i ( o_insert_update_sx ) ? o_insert_update_sx[ 0 ] : table_s;
        o_insert_update_sx = new string[ 0 ];
        bool two_b = z_p.ends_with_b ( kind_si, "2" );
        string[] key_sx = z_p.split_sx ( program_name_key_s, ',' ), data_sx = z_p.split_sx ( program_name_data_s, ',' );
        string name_s = "", value_s = "", set_s = "", where_s = "";
        for ( int ix = 0; z_p.count_sx_i ( key_sx ) > ix; ix++ )
        {
            if ( z_p.e2s_b ( key_sx[ ix ], "" ) ) continue;
            name_s += ( z_p.e2s_b ( name_s, "" ) ? "" : "," ) + key_sx[ ix ];
            value_s += ( z_p.e2s_b ( value_s, "" ) ? "" : "," ) + z_mt_p.db_n.o_new_s + key_sx[ ix ];
            where_s += ( z_p.e2s_b ( where_s, "" ) ? " WHERE " : " AND " ) + key_sx[ ix ] + "=" + z_mt_p.db_n.o_new_s + key_sx[ ix ];
        }
        for ( int ix = 0; z_p.count_sx_i ( data_sx ) > ix; ix++ )
        {
            if ( z_p.e2s_b ( data_sx[ ix ], "" ) ) continue;
            name_s += ( z_p.e2s_b ( name_s, "" ) ? "" : "," ) + data_sx[ ix ];
            value_s += ( z_p.e2s_b ( value_s, "" ) ? "" : "," ) + z_mt_p.db_n.o_new_s + data_sx[ ix ];
            set_s += ( z_p.e2s_b ( set_s, "" ) ? "" : "," ) + data_sx[ ix ] + "=" + data_sx[ ix ] + "+" + z_mt_p.db_n.o_new_s + data_sx[ ix ]
                + ( -1 == z_p.index2s_i ( kind_si, "_ADD" ) ? "-" + z_mt_p.db_n.o_old_s + data_sx[ ix ] : "" );
        }
        if ( z_p.starts_with_b ( kind_si, "_O_INSERT" ) )
        {
            return "INSERT INTO " + table2_s + "(" + name_s + ( two_b ? "" : ( z_p.e2s_b ( name_s, "" ) ? "" : "," ) + "Z_CANCEL" ) + ") VALUES(" + value_s
                + ( two_b ? "" : ( z_p.e2s_b ( value_s, "" ) ? "" : "," ) + "' '" ) + ")";
        }
        return "UPDATE " + table2_s + " SET " + set_s + where_s
            + ( two_b ? "" : ( z_p.e2s_b ( where_s, "" ) ? " WHERE " : " AND " ) + "Z_CANCEL=' '" );
    }
}
