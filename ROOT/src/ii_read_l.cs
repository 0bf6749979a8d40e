using System;
using System.IO;

/// <summary>
/// ONE FILE AT A TIME, LINE BY LINE; OPEN_B FAILS UNTIL READ_CLOSE_V HAS RUN. THE PARTNER OF
/// II_WRITE_L.
/// </summary>
public class ii_read_l
{
    public ii_read_l ( ii_z_l z_ni ) { read_z_p = z_ni; }

    /// <summary>
    /// 0 WHEN A LINE WAS READ INTO READ_DATA_S (WITHOUT ITS RECORD END), END_1 AT THE END OF THE
    /// FILE, ERROR_5 WITH ERR_S SET WHEN NOTHING IS OPEN OR THE READ FAILED. READ_DATA_S KEEPS THE
    /// LAST LINE READ, SO AN ERROR MESSAGE CAN SHOW IT.
    /// </summary>
    public int read ( )
    {
        if ( StreamReader_n == null )
        {
            read_z_p.err_s = "not open read";
            return ERROR_5;
        }
        try
        {
            string line_s = StreamReader_n.ReadLine ( );
            if ( line_s == null )
            {
                return END_1;
            }
            read_data_s = line_s;
        }
        catch ( Exception li_exp )
        {
            read_z_p.err_s = read_z_p.message_s ( li_exp );
            // A FAILED READ CLOSES THE FILE; LATER READS GET "not open read".
            read_close_v ( );
            return ERROR_5;
        }
        return 0;
    }

    /// <summary>
    /// ENCODING AS FOR II_WRITE_L (Z_P.ENCODING_N): EMPTY IS UTF-8, "/" THE OS DEFAULT; A BYTE ORDER
    /// MARK IN THE FILE WINS. OTHERS MAY READ AND WRITE THE FILE WHILE IT IS OPEN.
    /// </summary>
    public bool open_b ( string file_si, string encoding_si )
    {
        if ( StreamReader_n != null )
        {
            read_z_p.err_s = "already open read";
            return false;
        }
        read_data_s = "";
        System.Text.Encoding encoding_n1 = read_z_p.encoding_n ( encoding_si );
        if ( encoding_n1 == null )
        {
            read_z_p.err_s = "Bad Encoding(" + encoding_si + ")";
            return false;
        }
        try
        {
            StreamReader_n = new StreamReader ( File.Open ( file_si, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite ), encoding_n1, true );
        }
        catch ( Exception li_exp )
        {
            read_z_p.err_s = read_z_p.message_s ( li_exp );
            return false;
        }
        return true;
    }

    /// <summary>
    /// WORKS WHEN NOTHING IS OPEN. CLOSE ERRORS ARE IGNORED, SO OPEN_B CAN RUN AGAIN.
    /// </summary>
    public void read_close_v ( )
    {
        try
        {
            if ( StreamReader_n != null )
            {
                // ALSO CLOSES THE FILE STREAM.
                StreamReader_n.Close ( );
            }
        }
        catch ( Exception li_exp )
        {
            // MIGHT DURING CLOSE STREAM READER ALREADY CLOSED
        }
        StreamReader_n = null;
    }

    public string read_data_s = "";
    private ii_z_l read_z_p;
    private System.IO.StreamReader StreamReader_n;
    private readonly int END_1 = 1;
    private readonly int ERROR_5 = 5;
}
