/// <summary>
/// Answers a two-argument VERSION request by writing this program's version numbers to a text file
/// under the I/TMP directory, using ii_write_l for the file work and the shared ii_z_l object for
/// paths, string checks and the program name.
/// </summary>
public class ii_version_l
{
    public readonly int VERSION2 = 12;
    public readonly int VERSION1 = 35;
    public readonly int VERSION_PRINT = 12;
    public readonly int VERSION_CHART = 2;

    public ii_version_l ( ii_z_l z_ni )
    {
        z_p = z_ni;
    }

    /// <summary>
    /// Returns false only when the arguments do not match, and true otherwise, even if the file
    /// could not be opened.
    /// </summary>
    public bool version_b ( System.Collections.ArrayList s_arg_ai )
    {
        if ( 2 != z_p.count_s_i ( s_arg_ai ) )
        {
            return false;
        }
        // Both arguments, passed through upper_s, must match "VERSION" under e2s_b.
        if ( !z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_arg_ai, 0 ) ), "VERSION" )
            || ! z_p.e2s_b ( z_p.upper_s ( z_p.at_s ( s_arg_ai, 1 ) ), "VERSION" ) )
        {
            return false;
        }
        string file_s = z_p.os_drive_s + z_p.dir_s + "I" + z_p.dir_s + "TMP" + z_p.dir_s + "VERSION_"
            + z_p.main_program_s + ".TXT";
        ii_write_l f = new ii_write_l ( z_p );
        // "OT" makes open_b truncate or create the file, and "/" selects its platform-default
        // encoding and record end.
        if ( f.open_b ( file_s, "OT", "/" ) )
        {
            if ( z_p.e2s_b ( z_p.main_program_s, "ICHART" ) )
            {
                f.write_b ( z_p.to_i_s ( VERSION_CHART ) );
            }
            else
            {
                // Any program other than ICHART or IPRINT writes both numbers tab-separated,
                // giving "35\t12".
                f.write_b ( z_p.e2s_b ( z_p.main_program_s, "IPRINT" ) ? z_p.to_i_s ( VERSION_PRINT )
                    : z_p.to_i_s ( VERSION1 ) + "\t" + z_p.to_i_s ( VERSION2 ) );
            }
            f.write_close_v ( );
        }
        return true;
    }
    private ii_z_l z_p;
}
