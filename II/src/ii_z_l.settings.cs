using System;
using System.IO;
using System.Reflection;

/// <summary>
/// THE DATABASE FIELDS AND SETTINGS, AND THE SETTINGS READER: II_SETTING.TXT BESIDE THE EXE HOLDS
/// LINES FIELD_NAME=VALUE (# STARTS A COMMENT) THAT SET THE II_Z_L FIELD OF THAT NAME.
/// </summary>
public partial class ii_z_l
{
    // P IS POSTGRESQL THROUGH NPGSQL; ANY OTHER LETTER RUNS THROUGH ODBC.
    public char db_c = 'P';
    public string server_name_s = "127.0.0.1";
    public string system_s = "";
    public string db_user_s = "";
    public string db_password_s = "";
    public string db_soft_s = "";
    public int timeout_connect = 15;
    public int timeout_sql = 30;
    public int sql_limit = 0;
    public string sql_s = "";
    public string sql_old_s = "";
    public int db_record_cnt = 0;
    public int db_column_cnt = 0;
    public int db_affected_cnt = 0;
    public int db_cancel = -1;
    public string db_error_s = "";
    public string db_i_error_s = "";
    public string err3_s = "";
    public int sw_cgi = 0;
    public readonly int NOT_TRANSACTION = 0;
    public readonly int COMMIT = 1;
    public readonly int ROLLBACK = 2;
    public readonly int SW_ERROR_5 = 5;

    /// <summary>
    /// ONE CELL OF SQL'S FILE OUTPUT; ZZ_NI.S GETS THE SEPARATOR THAT FOLLOWS IT. A .CSV FILE TAKES
    /// COMMAS, A CELL WITH A COMMA, QUOTE OR LINE END IN QUOTES (ITS QUOTES DOUBLED); ANY OTHER FILE TABS.
    /// </summary>
    public string csv_out_s ( ii_zz_l zz_ni, string s_si, string file_si )
    {
        if ( !ends_with_b ( upper_s ( file_si ), ".CSV" ) )
        {
            zz_ni.s = "\t";
            return s_si;
        }
        zz_ni.s = ",";
        return -1 == index3sc_i ( s_si, ",\"\r\n", 0 ) ? s_si : "\"" + replace_s_s ( s_si, "\"", "\"\"" ) + "\"";
    }

    /// <summary>
    /// A NAME THAT IS NO FIELD, OR A VALUE OF THE WRONG KIND, LEAVES THE FIELD AND SETS ERR_S.
    /// </summary>
    partial void setting_v ( )
    {
        string file_s = Path.Combine ( AppDomain.CurrentDomain.BaseDirectory, "ii_setting.txt" );
        if ( !File.Exists ( file_s ) ) return;
        foreach ( string line_s in File.ReadAllLines ( file_s ) )
        {
            string s = trim_s ( line_s );
            int i = index2c_i ( s, '=' );
            if ( e2s_b ( s, "" ) || starts_with_b ( s, "#" ) || 1 > i ) continue;
            string name_s = trim_s ( substring3_s ( s, 0, i ) );
            string value_s = trim_s ( substring2_s ( s, i + 1 ) );
            FieldInfo field_n = GetType ( ).GetField ( name_s, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
            try
            {
                field_n.SetValue ( this, field_n.FieldType == typeof ( char ) ? value_s [ 0 ]
                    : Convert.ChangeType ( value_s, field_n.FieldType ) );
            }
            catch ( Exception li_exp )
            {
                err_s = "bad (setting) " + s;
            }
        }
    }
}
