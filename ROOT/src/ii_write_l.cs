/*
 * Writes text records to one file at a time, each followed by a record end chosen per open. open_b
 * must succeed before write_b, and a failed write or open closes everything, so the object can be
 * reopened. Errors go into err_s on the shared ii_z_l object.
 */
using System;
using System.IO;
using System.Text;

public class ii_write_l
{
    public ii_write_l ( ii_z_l z_ni ) { write_z_p = z_ni; }

    public bool write_b ( string data_si )
    {
        // A null stream means open_b was never called, failed, or the file was closed.
        if ( write_FileStream_n == null )
        {
            write_z_p.err_s = "not open write";
            return false;
        }
        try
        {
            StreamWriter_n.Write ( data_si + record_end_s );
        }
        catch ( Exception li_exp )
        {
            write_z_p.err_s = write_z_p.message_s ( li_exp );
            // After any write failure the file is closed, so later writes fail with "not open
            // write" until the file is reopened.
            write_close_v ( );
            return false;
        }
        return true;
    }

    /// <summary>
    /// encoding_si is either a bare encoding or "ENCODING,END". An END of "U" gives "\n", and any
    /// other non-empty END gives "\r\n". With no END the choice follows os_c, so "UTF-8,U" uses LF
    /// everywhere and "UTF-8" uses CRLF only when os_c is 'W'.
    /// </summary>
    public bool open_b ( string file_si, string append_si, string encoding_si )
    {
        // ENCODING_S,RECORD_END_S
        string[] encoding_sx = write_z_p.split_sx ( encoding_si, ',' );
        string record_end_code_s = "";
        if ( 1 < write_z_p.count_sx_i ( encoding_sx ) )
        {
            encoding_si = write_z_p.trim_s ( encoding_sx [ 0 ] );

            record_end_code_s = write_z_p.trim_s ( write_z_p.upper_s ( encoding_sx [ 1 ] ) );
        }
        // The check runs before record_end_s is set, so a rejected second open leaves the open
        // file's record end unchanged.
        if ( write_FileStream_n != null )
        {
            write_z_p.err_s = "already open write";
            return false;
        }
        // && binds tighter than ||, so this reads (no code and not Windows) or code "U".
        record_end_s = write_z_p.e2s_b ( record_end_code_s, "" ) && 'W' != write_z_p.os_c
            || write_z_p.e2s_b ( record_end_code_s, "U" ) ? LINUX_RECORD_END_S : WINDOWS_RECORD_END_S;
        write_file_s = file_si;
        System.Text.Encoding encoding_n1 = write_z_p.encoding_n ( encoding_si );
        if ( encoding_n1 == null )
        {
            write_z_p.err_s = "Bad Encoding(" + encoding_si + ")";
            return false;
        }
        try
        {
            // "ADD" appends, "OT" overwrites, and any other value uses CreateNew, which throws if
            // the file exists; that error lands in the catch below. FileShare.Read lets other
            // readers open the file meanwhile.
            write_FileStream_n = File.Open ( write_file_s, write_z_p.e2s_b ( append_si, "ADD" )
                ? FileMode.Append : write_z_p.e2s_b ( append_si, "OT" ) ? FileMode.Create : FileMode.CreateNew,
                FileAccess.Write, FileShare.Read );
            // An empty encoding, or "/" off Windows, uses StreamWriter's default encoding. "/" on
            // Windows uses whatever encoding_n returned.
            if ( write_z_p.e2s_b ( encoding_si, "" )
                || write_z_p.e2s_b ( encoding_si, "/" ) && 'W' != write_z_p.os_c )
            {
                StreamWriter_n = new StreamWriter ( write_FileStream_n );
            }
            else
            {
                StreamWriter_n = new StreamWriter ( write_FileStream_n, encoding_n1 );
            }
        }
        catch ( Exception li_exp )
        {
            write_z_p.err_s = write_z_p.message_s ( li_exp );
            write_close_v ( );
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each close has its own try, so a failing writer close still lets the stream close. Nulling
    /// both fields afterwards lets open_b be called again.
    /// </summary>
    public void write_close_v ( )
    {
        try
        {
            if ( StreamWriter_n != null )
            {
                StreamWriter_n.Close ( );
            }
        }
        catch ( Exception li_exp )
        {
            // MIGHT DURING CLOSE STREAM WRITER ALREADY CLOSED
        }
        try
        {
            if ( write_FileStream_n != null )
            {
                write_FileStream_n.Close ( );
            }
        }
        catch ( Exception li_exp )
        {
            // MIGHT DURING CLOSE FILE STREAM ALREADY CLOSED
        }
        StreamWriter_n = null;
        write_FileStream_n = null;
    }

    public string write_file_s = "";
    public string write_name_s = "";
    private string record_end_s;
    private ii_z_l write_z_p;
    private System.IO.FileStream write_FileStream_n;
    private System.IO.StreamWriter StreamWriter_n;
    private readonly string LINUX_RECORD_END_S = "\n";
    private readonly string WINDOWS_RECORD_END_S = "\r\n";
}
