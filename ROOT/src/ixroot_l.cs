/// <summary>
/// Echoes a command and its arguments, then asks YES or NO before running it through
/// ii_z_l.process. Known menu or script launch lines skip the prompt, and the loop repeats until
/// the command runs or the user answers NO.
/// </summary>
class ixroot_l {
    static void Main ( string[] arg_sxi )
    {
        ii_z_l z_pl = new ii_z_l ( "ROOT", arg_sxi );
        // The first argument is the command. Each later argument gets a trailing space, so "a b c"
        // gives command "a" and arguments "b c ".
        string command_s = z_pl.count_s_i ( z_pl.s_arg_a ) == 0 ? "" : z_pl.at_s ( z_pl.s_arg_a, 0 );
        string arguments_s = "";
        for ( int arg_i = 1; z_pl.count_s_i ( z_pl.s_arg_a ) > arg_i; arg_i++ )
        {
            arguments_s = arguments_s + z_pl.at_s ( z_pl.s_arg_a, arg_i ) + " ";
        }
        z_pl.console_write_v ( "===( " + z_pl.iv_s + "ROOT" + z_pl.to_c_s ( z_pl.os_c )
            + z_pl.to_c_s ( z_pl.FRAMEWORK_C ) + ( z_pl.e2c_b ( z_pl.os_c, 'W' ) ? ".EXE" : "" ) + " )===" );
        z_pl.console_write_v ( command_s + " " + arguments_s );
        string answer_s;
        do
        {
            answer_s = "";
            // The patterns end in a space, and command + " " + arguments always has a space after
            // the command, so the whole command token must match. upper_s on both sides makes the
            // test case-insensitive.
            if ( z_pl.starts_with_b ( z_pl.upper_s ( command_s + " " + arguments_s ),
                       z_pl.upper_s ( z_pl.os_drive_s + z_pl.dir_s + "I" + z_pl.dir_s + "BIN" + z_pl.iv_s
                         + z_pl.dir_s + z_pl.iv_s + "MENU" + z_pl.to_c_s ( z_pl.os_c )
                         + z_pl.to_c_s ( z_pl.FRAMEWORK_C ) + ".exe " ) )
                   ||
                       z_pl.starts_with_b ( z_pl.upper_s ( command_s + " " + arguments_s ),
                       z_pl.upper_s ( "WSCRIPT.EXE CLIENT" + z_pl.dir_s + z_pl.iv_s + "CLIENT.JS " ) ) )
            {
                answer_s = "YES";
            }
            else
            {
                z_pl.console_write_v ( "===( YES or NO )===" );
                // Answers other than YES or NO just repeat the prompt.
                answer_s = z_pl.upper_s ( z_pl.console_read_s ( ) );
            }
            if ( z_pl.e2s_b ( answer_s, "YES" ) )
            {
                // Zero ends the loop normally, and any other result prints err_s and exits, so an
                // auto-confirmed command never loops.
                if ( z_pl.process ( command_s, arguments_s, true ) == 0 )
                {
                    break;
                }
                else
                {
                    z_pl.console_write_v ( z_pl.err_s );
                    return;
                }
            }
        }
        while ( !z_pl.e2s_b ( answer_s, "NO" ) );
    }
}
