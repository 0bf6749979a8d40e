/// <summary>
/// THE INTERPRETER'S START: II SCRIPT_FILE [NAME ...]. THE SCRIPT IS PARSED BY FETCH_B, THEN EACH
/// NAME IS PRINTED WITH ITS VALUE (GET_DATA_S); A FAILED PARSE PRINTS ERR_S AND ERR2_S.
/// </summary>
class ixprogram_l
{
    static void Main ( string[] arg_sxi )
    {
        ii_z_l z_pl = new ii_z_l ( "II", arg_sxi );
        // "VERSION VERSION" WRITES THE VERSION FILE AND ENDS.
        if ( z_pl.version_n.version_b ( z_pl.s_arg_a ) ) return;
        ii_program_l pr_pl = program_n ( z_pl );
        if ( pr_pl == null )
        {
            z_pl.console_write_v ( z_pl.err_s );
            z_pl.console_write_v ( z_pl.err2_s );
            return;
        }
        for ( int arg_i = 1; z_pl.count_s_i ( z_pl.s_arg_a ) > arg_i; arg_i++ )
        {
            z_pl.console_write_v ( z_pl.at_s ( z_pl.s_arg_a, arg_i ) + "=" + pr_pl.get_data_s ( z_pl.at_s ( z_pl.s_arg_a, arg_i ) ) );
        }
    }

    /// <summary>
    /// THE PROGRAM OF THE SCRIPT FILE NAMED BY THE FIRST ARGUMENT, ITS LINES LOADED AS (KEY "1",
    /// LINE NUMBER, TEXT) AND PARSED; NULL WITH ERR_S (AND ERR2_S) WHEN IT CANNOT BE READ OR PARSED.
    /// </summary>
    public static ii_program_l program_n ( ii_z_l z_pl )
    {
        ii_z_mt_l z_mt_pl = new ii_z_mt_l ( z_pl );
        ii_program_l pr_pl = new ii_program_l ( );
        pr_pl.set_z_v ( z_pl, z_mt_pl );
        z_mt_pl.program_p = pr_pl;
        z_pl.add_pr ( z_mt_pl.program_list_n.pr_a, pr_pl );
        string file_s = z_pl.count_s_i ( z_pl.s_arg_a ) == 0 ? "" : z_pl.at_s ( z_pl.s_arg_a, 0 );
        ii_read_l read_n = new ii_read_l ( z_pl );
        if ( !read_n.open_b ( file_s, "" ) ) return null;
        z_pl.add_s ( z_pl.s_program_name_a, "" );
        z_pl.add_s ( z_pl.s_program_name_a, file_s );
        int rc_i;
        for ( int seq_i = 1; 0 == ( rc_i = read_n.read ( ) ); seq_i++ )
        {
            z_pl.add_s ( z_pl.s_program_a, "1" );
            z_pl.add_s ( z_pl.s_program_a, z_pl.to_i_s ( seq_i ) );
            z_pl.add_s ( z_pl.s_program_a, read_n.read_data_s );
        }
        read_n.read_close_v ( );
        // 1 IS THE FILE'S END; ANYTHING ELSE A READ ERROR IN ERR_S.
        if ( 1 != rc_i ) return null;
        z_pl.program_a_max = z_pl.count_s_i ( z_pl.s_program_a );
        return pr_pl.fetch_b ( ) ? pr_pl : null;
    }
}
