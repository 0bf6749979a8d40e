using System;
using System.Collections;

/// <summary>
/// THE INTERPRETER'S DATABASE (Z_MT_P.SQL_N). ITS SQL RUNS AS THE SETTINGS' USER DB_USER_S THROUGH
/// II_SQL2P_L WHEN DB_C IS P, ELSE THROUGH II_SQL2X_L (ODBC), ON ONE CONNECTION KEPT OPEN. ITS OWN
/// CATALOG QUERIES ARE FIXED TEXT: THEY READ THE STANDARD INFORMATION_SCHEMA AND PICK THE TABLE HERE,
/// SO NO VALUE GOES INTO THEIR SQL.
/// </summary>
public class ii_program_sql_l
{
    public ii_program_sql_l ( ii_z_l z_ni, ii_z_mt_l z_mt_ni )
    {
        z_p = z_ni;
        z_mt_p = z_mt_ni;
    }

    private ii_z_l z_p;
    private ii_z_mt_l z_mt_p;
    private ii_sql2p_l sql2p_n;
    private ii_sql2x_l sql2x_n;
    private ArrayList s_catalog_a = new ArrayList ( );
    // THE CELLS OF THE LAST SQL_DBO_ZZZZ1, ROW AFTER ROW.
    public ArrayList s_sql_a = new ArrayList ( );
    // THE LAST TABLE'S KEYS IN THREES: INDEX NUMBER (0 THE PRIMARY KEY, THEN THE UNIQUE KEYS BY
    // NAME), INDEX NAME, COLUMN.
    public ArrayList s_index_a = new ArrayList ( );
    // [0] IS "1" WHEN THE LAST TABLE HAS A Z_CANCEL COLUMN, ELSE "0".
    public string[] z_value_sx = { "0" };

    private int sql_i ( ArrayList s_ai, string sql_si )
    {
        if ( 'P' == z_p.db_c )
        {
            if ( sql2p_n == null ) sql2p_n = new ii_sql2p_l ( z_p, z_mt_p );
            return sql2p_n.sql ( s_ai, "SQL", z_p.db_user_s, z_p.db_password_s, sql_si, "", "", "", "" );
        }
        if ( sql2x_n == null ) sql2x_n = new ii_sql2x_l ( z_p, z_mt_p );
        return sql2x_n.sql ( s_ai, "SQL", z_p.db_user_s, z_p.db_password_s, sql_si, "", "", "", "" );
    }

    public int sql_dbo_zzzz1 ( string sql_si )
    {
        return sql_i ( s_sql_a, sql_si );
    }

    // THE SYSTEM'S OWN TABLES (ZZZZZZ_ETC_TABLE ...) ARE THOSE OF THE REAL DATA, UNDER ITS OWNER.
    public string m_real_dbo_zzzzzz_s ( )
    {
        return z_mt_p.db_n.db_s ( "_M_", "REAL", "", "", "", z_p.db_c ) + "ZZZZZZ";
    }

    // THE SERVER'S DATE (YYYYMMDD) AND TIME (YYYYMMDDHHMMSSFFF); EMPTY WHEN THE SERVER FAILS.
    public string sql_date_s ( )
    {
        return z_p.substring3_s ( sql_now_s ( ), 0, 8 );
    }

    public string sql_time_s ( )
    {
        return z_p.substring3_s ( sql_now_s ( ), 0, 17 );
    }

    private string sql_now_s ( )
    {
        if ( 0 != sql_i ( s_catalog_a, "SELECT " + z_mt_p.db_n.now17_s + z_mt_p.db_n.from_dual_s ) || 0 == z_p.count_s_i ( s_catalog_a ) ) return "";
        return z_p.at_s ( s_catalog_a, 0 );
    }

    /// <summary>
    /// ADDS TABLE_SI'S COLUMNS TO DA_AI AS NAME_SI.COLUMN (DATA ALIAS.COLUMN, TYPE, LENGTHS) AND
    /// NAME_SI.TABLE (DATA THE TABLE), AND SETS S_INDEX_A AND Z_VALUE_SX. TABLE_SI IS TABLE OR
    /// SCHEMA.TABLE, IN ANY CASE; WITHOUT ITS SCHEMA IT IS THE TABLE OF THE FIRST SCHEMA BY NAME.
    /// INP_OUT_SI AND WORK_II NAME THE USE; EVERY USE READS THE SAME CATALOG. 0 OK, ELSE ERR_S.
    /// </summary>
    public int set_table_da_i ( ArrayList da_ai, string name_si, string table_si, string inp_out_si, int work_ii )
    {
        string[] sx = z_p.split_sx ( z_p.upper_s ( table_si ), '.' );
        string table_s = sx [ z_p.count_sx_i ( sx ) - 1 ];
        string schema_s = 1 < z_p.count_sx_i ( sx ) ? sx [ z_p.count_sx_i ( sx ) - 2 ] : "";
        z_p.clear_s_v ( s_index_a );
        z_value_sx [ 0 ] = "0";
        if ( 0 != sql_i ( s_catalog_a, "SELECT TABLE_SCHEMA,TABLE_NAME,COLUMN_NAME,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH,NUMERIC_PRECISION,NUMERIC_SCALE"
            + " FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA NOT IN ('pg_catalog','information_schema','mysql','performance_schema','sys')"
            + " ORDER BY TABLE_SCHEMA,TABLE_NAME,ORDINAL_POSITION" ) ) return 1;
        string alias_s = z_p.substring2_s ( name_si, 1 );
        int count_i = z_p.count_da_i ( da_ai );
        for ( int i = 0; i < z_p.count_s_i ( s_catalog_a ); i += 7 )
        {
            if ( !z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_catalog_a, i + 1 ) ), table_s )
                || !z_p.e2s_b ( schema_s, "" ) && !z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_catalog_a, i ) ), schema_s ) ) continue;
            schema_s = z_p.upper_s ( z_p.at_s ( s_catalog_a, i ) );
            string column_s = z_p.at_s ( s_catalog_a, i + 2 );
            string type_s = z_p.lower_s ( z_p.at_s ( s_catalog_a, i + 3 ) );
            ii_data_l da_n = z_p.add_da ( da_ai, new ii_data_l ( z_p ) );
            da_n.name_s = name_si + "." + z_p.upper_s ( column_s );
            da_n.data_s = alias_s + "." + column_s;
            da_n.title_s = z_p.substring2_s ( z_p.upper_s ( column_s ), z_p.index2c_i ( column_s, '_' ) + 1 );
            // NUMBERS ARE SIGNED (-), FLOATING ONES E; DATES D, TIMES AND TIMESTAMPS T; THE REST TEXT.
            da_n.type1_s = -1 != z_p.index2s_i ( type_s, "time" ) ? "T" : z_p.e2s_b ( type_s, "date" ) ? "D"
                : z_p.e5s_b ( type_s, "real", "double precision", "double", "float" ) ? "E"
                : z_p.ends_with_b ( type_s, "int" ) || z_p.e4s_b ( type_s, "integer", "numeric", "decimal" ) ? "-" : " ";
            // THE CATALOG GIVES POSTGRESQL'S INTEGERS IN BITS; THEIR DIGITS ARE TAKEN BY NAME.
            da_n.length1 = z_p.e2s_b ( type_s, "smallint" ) ? 5 : z_p.e3s_b ( type_s, "integer", "int" ) ? 10
                : z_p.e2s_b ( type_s, "bigint" ) ? 19 : z_p.e2s_b ( da_n.type1_s, "D" ) ? 8 : z_p.e2s_b ( da_n.type1_s, "T" ) ? 17
                : z_p.to_int_check ( z_p.at_s ( s_catalog_a, i + ( z_p.e2s_b ( da_n.type1_s, " " ) ? 4 : 5 ) ), '+', 0, 0 );
            da_n.length2 = z_p.e2s_b ( da_n.type1_s, "-" ) ? z_p.to_int_check ( z_p.at_s ( s_catalog_a, i + 6 ), '+', 0, 0 ) : 0;
            if ( z_p.e2s_b ( z_p.upper_s ( column_s ), "Z_CANCEL" ) ) z_value_sx [ 0 ] = "1";
        }
        if ( count_i == z_p.count_da_i ( da_ai ) )
        {
            z_p.err_s = "not found (table) (" + table_si + ")";
            return 1;
        }
        ii_data_l table_n = z_p.add_da ( da_ai, new ii_data_l ( z_p ) );
        table_n.name_s = name_si + ".TABLE";
        table_n.data_s = table_si;
        if ( 0 != sql_i ( s_catalog_a, "SELECT C.TABLE_SCHEMA,C.TABLE_NAME,C.CONSTRAINT_NAME,K.COLUMN_NAME"
            + " FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS C JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE K ON K.CONSTRAINT_SCHEMA=C.CONSTRAINT_SCHEMA"
            + " AND K.CONSTRAINT_NAME=C.CONSTRAINT_NAME AND K.TABLE_NAME=C.TABLE_NAME WHERE C.CONSTRAINT_TYPE IN ('PRIMARY KEY','UNIQUE')"
            + " ORDER BY C.TABLE_SCHEMA,C.TABLE_NAME,C.CONSTRAINT_TYPE,C.CONSTRAINT_NAME,K.ORDINAL_POSITION" ) ) return 1;
        int index_i = -1;
        string index_s = "";
        for ( int i = 0; i < z_p.count_s_i ( s_catalog_a ); i += 4 )
        {
            if ( !z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_catalog_a, i + 1 ) ), table_s )
                || !z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_catalog_a, i ) ), schema_s ) ) continue;
            if ( !z_p.e2s_b ( index_s, z_p.at_s ( s_catalog_a, i + 2 ) ) ) index_i++;
            index_s = z_p.at_s ( s_catalog_a, i + 2 );
            z_p.add_s ( s_index_a, z_p.to_i_s ( index_i ) );
            z_p.add_s ( s_index_a, index_s );
            z_p.add_s ( s_index_a, z_p.upper_s ( z_p.at_s ( s_catalog_a, i + 3 ) ) );
        }
        return 0;
    }

    /// <summary>
    /// DICTIONARY=NAME: THE COLUMNS OF THE TABLE (OR VIEW) NAME AS &amp;NAME.COLUMN, AS SET_TABLE_DA_I
    /// GIVES THEM.
    /// </summary>
    public int set_dictionary_da_i ( ArrayList da_ai, string name_si, string inp_out_si, string permission_si )
    {
        return set_table_da_i ( da_ai, "&" + name_si, name_si, inp_out_si, 0 );
    }
}
