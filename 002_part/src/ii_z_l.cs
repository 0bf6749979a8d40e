using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// THE HELPER OBJECT EVERY CLASS CALLS AS Z_P: THE PROGRAM'S NAME, ARGUMENTS AND OS, AND THE
/// STRING, LIST AND PROCESS WORK. THE WORK FOLDER IS OS_DRIVE_S + DIR_S + "I"; THE SETTING
/// II_DRIVE (AN ENVIRONMENT VARIABLE) POINTS OS_DRIVE_S AT A FOLDER OF ITS OWN.
/// </summary>
public partial class ii_z_l
{
    public ii_z_l ( string program_si ) : this ( program_si, new string[ 0 ] ) { }

    public ii_z_l ( string program_si, string[] arg_sxi )
    {
        main_program_s = program_si;
        foreach ( string arg_s in arg_sxi )
        {
            add_s ( s_arg_a, arg_s );
        }
        os_c = Path.DirectorySeparatorChar == '\\' ? 'W' : 'L';
        dir_s = to_c_s ( Path.DirectorySeparatorChar );
        os_drive_s = Environment.GetEnvironmentVariable ( "II_DRIVE" ) ?? ( 'W' == os_c ? "C:" : "" );
        version_n = new ii_version_l ( this );
        setting_v ( );
    }

    partial void setting_v ( );

    public string main_program_s = "";
    public ArrayList s_arg_a = new ArrayList ( );
    public string err_s = "";
    public char os_c;
    public string dir_s;
    public string os_drive_s;
    public string iv_s = "I";
    // N: BUILT FOR THE .NET FRAMEWORK.
    public readonly char FRAMEWORK_C = 'N';
    public ii_version_l version_n;

    public int count_s_i ( ArrayList a_ni ) { return a_ni.Count; }
    public string at_s ( ArrayList a_ni, int index_ii ) { return ( string ) a_ni [ index_ii ]; }
    public void add_s ( ArrayList a_ni, string s_si ) { a_ni.Add ( s_si ); }
    public int count_sx_i ( string[] sx_ni ) { return sx_ni.Length; }
    public string[] split_sx ( string s_si, char c_ci ) { return s_si.Split ( c_ci ); }
    public string trim_s ( string s_si ) { return s_si.Trim ( ); }
    public string upper_s ( string s_si ) { return s_si.ToUpper ( ); }
    public bool e2s_b ( string s_si, string s1_si ) { return s_si == s1_si; }
    public bool e2c_b ( char c_ci, char c1_ci ) { return c_ci == c1_ci; }
    public bool starts_with_b ( string s_si, string s1_si ) { return s_si.StartsWith ( s1_si, StringComparison.Ordinal ); }
    public string to_c_s ( char c_ci ) { return c_ci.ToString ( ); }
    public string to_i_s ( int i_ii ) { return i_ii.ToString ( ); }
    public void console_write_v ( string s_si ) { Console.WriteLine ( s_si ); }
    public string console_read_s ( ) { return Console.ReadLine ( ) ?? ""; }
    public string message_s ( Exception exp_ni ) { return exp_ni.Message; }

    /// <summary>
    /// EMPTY IS UTF-8, "/" IS THE OS DEFAULT, ANY OTHER NAME IS LOOKED UP; AN UNKNOWN NAME GIVES NULL.
    /// </summary>
    public Encoding encoding_n ( string encoding_si )
    {
        if ( e2s_b ( encoding_si, "" ) ) return new UTF8Encoding ( false );
        if ( e2s_b ( encoding_si, "/" ) ) return Encoding.Default;
        try
        {
            return Encoding.GetEncoding ( encoding_si );
        }
        catch ( Exception )
        {
            return null;
        }
    }

    /// <summary>
    /// STARTS COMMAND_SI WITH ARGUMENTS_SI; WITH WAIT_BI WAITS AND RETURNS ITS EXIT CODE, ELSE 0.
    /// A COMMAND THAT CANNOT START SETS ERR_S AND GIVES -1.
    /// </summary>
    public int process ( string command_si, string arguments_si, bool wait_bi )
    {
        try
        {
            using ( Process process_n = Process.Start ( new ProcessStartInfo ( command_si, arguments_si ) { UseShellExecute = !wait_bi } ) )
            {
                if ( !wait_bi ) return 0;
                process_n.WaitForExit ( );
                if ( process_n.ExitCode != 0 ) err_s = command_si + " exit " + to_i_s ( process_n.ExitCode );
                return process_n.ExitCode;
            }
        }
        catch ( Exception li_exp )
        {
            err_s = command_si + ": " + message_s ( li_exp );
            return -1;
        }
    }
}
