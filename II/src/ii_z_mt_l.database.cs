public partial class ii_z_mt_l
{
    // THE DATABASE TO RESTORE INTO, FOR DB_C I OR D; THE NEXT SQL TAKES IT ONCE AND CLEARS IT.
    public string restore_db_s = "";

    /// <summary>
    /// THE PASSWORD OF LOGIN_SI: THE SETTING DB_PASSWORD_S FOR THE SETTING'S USER DB_USER_S, EMPTY
    /// FOR ANY OTHER.
    /// </summary>
    public string password_s ( string login_si )
    {
        return z_p.e2s_b ( login_si, z_p.db_user_s ) ? z_p.db_password_s : "";
    }

    /// <summary>
    /// A VALUE FOR AN ODBC CONNECTION STRING: ONE WITH ; { } OR EDGE SPACES GOES IN BRACES, ITS }
    /// DOUBLED.
    /// </summary>
    public string sql_char_s ( string s_si )
    {
        if ( -1 == z_p.index3sc_i ( s_si, ";{}", 0 ) && z_p.e2s_b ( s_si, z_p.trim_s ( s_si ) ) ) return s_si;
        return "{" + z_p.replace_s_s ( s_si, "}", "}}" ) + "}";
    }

    // THE SQL TRACE GOES WITH THE PROGRAM'S TRACE, AT ITS LEVELS.
    public void trace_v ( int level_ii, string s_si )
    {
        z_p.t_v ( level_ii, s_si );
    }
}
