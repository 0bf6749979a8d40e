using System;
using System.Diagnostics;

/// <summary>
/// II_Z_MT_L'S TEXT HELPERS FOR GET_DATA_B: SQL LITERALS OF TEXTS AND ITEMS, RANDOM NUMBERS, THE
/// RUN'S WORK TABLE, AND THE SYSTEM COLUMNS Z_... THAT EVERY TABLE CARRIES BESIDE ITS OWN.
/// </summary>
public partial class ii_z_mt_l
{
    // THE DAY THE PERSON'S PASSWORD WAS SET, YYYYMMDD; NO LOGIN HERE SETS IT, SO IT STAYS EMPTY.
    public string pass_date_s = "";
    // THE OS'S WINDOWS FOLDER; EMPTY WHERE THERE IS NONE.
    public string window_s => Environment.GetFolderPath ( Environment.SpecialFolder.Windows );
    private Random random_n = new Random ( );

    // A WHOLE NUMBER FROM 0 TO MAX_II - 1; MAX_II 0 OR LESS ALLOWS ANY NON-NEGATIVE INT.
    public string random_s ( int max_ii ) { return z_p.to_i_s ( 0 < max_ii ? random_n.Next ( max_ii ) : random_n.Next ( ) ); }

    // S_SI FOR THE INSIDE OF A QUOTED SQL TEXT: ' DOUBLED, AND FOR D (BACKSLASH ESCAPES BY DEFAULT) \ DOUBLED.
    public string sql_string_s ( string s_si )
    {
        s_si = z_p.replace_s_s ( s_si, "'", "''" );
        return 'D' == z_p.db_c ? z_p.replace_s_s ( s_si, "\\", "\\\\" ) : s_si;
    }

    /// <summary>
    /// THE ITEM'S VALUE AS AN SQL VALUE FOR A COMPARISON: KIND_SI "" A NUMBER (TYPE + - E) AS IT
    /// IS (EMPTY 0), ELSE A QUOTED TEXT (EMPTY ' '); L, I AND E A TRIMMED LIKE PATTERN THAT STARTS
    /// WITH, HOLDS OR ENDS WITH IT.
    /// </summary>
    public string sql_data_s ( ii_data_l data_ni, string kind_si )
    {
        char type_c = 1 > z_p.length ( data_ni.type1_s ) ? ' ' : z_p.at_s_c ( data_ni.type1_s, 0 );
        string s = z_p.trim_s ( data_ni.data_s );
        if ( z_p.e2s_b ( kind_si, "" ) )
        {
            if ( z_p.e4c_b ( type_c, '+', '-', 'E' ) ) return z_p.e2s_b ( s, "" ) ? "0" : s;
            s = z_p.e2s_b ( data_ni.data_s, "" ) ? " " : data_ni.data_s;
        }
        return db_n.n_s + "'" + ( z_p.e3s_b ( kind_si, "I", "E" ) ? "%" : "" ) + sql_string_s ( s )
            + ( z_p.e3s_b ( kind_si, "L", "I" ) ? "%" : "" ) + "'";
    }

    // A TABLE NAME OF THIS RUN ALONE: WORK_<COMPUTER>_<PROCESS ID>.
    public string work_s ( )
    {
        return "WORK_" + z_p.replace_c_s ( z_p.upper_s ( z_p.machine_name_s ( ) ), '-', '_' ) + "_"
            + z_p.to_i_s ( Process.GetCurrentProcess ( ).Id );
    }

    // WORK_S IN THE WORK DATABASE OF REAL/TEST AND INPUT/OUTPUT.
    public string work_table_s ( )
    {
        return db_n.db_s ( "_WW", z_p.real_test_s, z_p.e3s_b ( z_p.inp_out_s, "OUT", "O" ) ? "O" : "I", "", "", z_p.db_c ) + work_s ( );
    }

    /// <summary>
    /// THE SYSTEM COLUMNS: NAME, TYPE, AND THE WRITES THAT SET IT (I INSERT, A UPDATE ADD: THE ROW
    /// LIVES AGAIN, C UPDATE CANCEL, H UPDATE CHANGE). Z_CANCEL IS ' ' FOR A LIVE ROW, C FOR A
    /// CANCELLED ONE; THE DATES ARE THE SERVER'S YYYYMMDDHHMMSSFFF, THE PERSON Z_P.PERSON_S.
    /// </summary>
    private static readonly string[][] Z_SXX =
    {
        new string[] { "Z_CANCEL", "CHAR(1)", "IAC" },
        new string[] { "Z_ADD_DATE", "CHAR(17)", "IA" },
        new string[] { "Z_ADD_PERSON", "VARCHAR(40)", "IA" },
        new string[] { "Z_CHANGE_DATE", "CHAR(17)", "CH" },
        new string[] { "Z_CHANGE_PERSON", "VARCHAR(40)", "CH" },
    };

    private string z_value_s ( string[] z_sx, char kind_c )
    {
        if ( z_p.e2s_b ( z_sx [ 0 ], "Z_CANCEL" ) ) return 'C' == kind_c ? "'C'" : "' '";
        if ( z_p.ends_with_b ( z_sx [ 0 ], "_DATE" ) ) return db_n.now17_s;
        return "'" + sql_string_s ( z_p.e2s_b ( z_p.person_s, "" ) ? " " : z_p.person_s ) + "'";
    }

    // EVERY SYSTEM COLUMN'S NAME, EACH IN QUOTE_SI ("" NAMES, "'" NAMES AS SQL TEXTS), JOINED BY ",".
    public string z_all_name_s ( string quote_si )
    {
        string s = "";
        foreach ( string[] z_sx in Z_SXX ) s += ( z_p.e2s_b ( s, "" ) ? "" : "," ) + quote_si + z_sx [ 0 ] + quote_si;
        return s;
    }

    // THE SYSTEM COLUMNS FOR CREATE TABLE; A COLUMN NO WRITE HAS SET YET HOLDS ' '.
    public string z_create_s ( )
    {
        string s = "";
        foreach ( string[] z_sx in Z_SXX )
        {
            s += ( z_p.e2s_b ( s, "" ) ? "" : "," ) + z_sx [ 0 ] + " "
                + z_p.replace_s_s ( z_sx [ 1 ], "VARCHAR", db_n.sql_varchar_s ) + " DEFAULT ' ' NOT NULL";
        }
        return s;
    }

    public string z_insert_name_s ( )
    {
        string s = "";
        foreach ( string[] z_sx in Z_SXX )
        {
            if ( -1 != z_p.index2c_i ( z_sx [ 2 ], 'I' ) ) s += ( z_p.e2s_b ( s, "" ) ? "" : "," ) + z_sx [ 0 ];
        }
        return s;
    }

    public string z_insert_value_s ( )
    {
        string s = "";
        foreach ( string[] z_sx in Z_SXX )
        {
            if ( -1 != z_p.index2c_i ( z_sx [ 2 ], 'I' ) ) s += ( z_p.e2s_b ( s, "" ) ? "" : "," ) + z_value_s ( z_sx, 'I' );
        }
        return s;
    }

    /// <summary>
    /// THE SET LIST OF AN UPDATE OF KIND_SI ADD, CANCEL OR CHANGE: NAME_HEAD_SI (AN ALIAS "T." OR A
    /// TRIGGER ROW "NEW.") BEFORE EACH NAME, EQUAL_SI BETWEEN NAME AND VALUE ("" IS "=").
    /// </summary>
    public string z_update_s ( string kind_si, string name_head_si, string equal_si )
    {
        char kind_c = z_p.e2s_b ( kind_si, "CHANGE" ) ? 'H' : z_p.at_s_c ( kind_si + " ", 0 );
        string s = "";
        foreach ( string[] z_sx in Z_SXX )
        {
            if ( -1 != z_p.index2c_i ( z_sx [ 2 ], kind_c ) )
            {
                s += ( z_p.e2s_b ( s, "" ) ? "" : "," ) + name_head_si + z_sx [ 0 ]
                    + ( z_p.e2s_b ( equal_si, "" ) ? "=" : equal_si ) + z_value_s ( z_sx, kind_c );
            }
        }
        return s;
    }
}
