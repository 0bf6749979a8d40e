/*
 * RUNS ROOT'S MAIN THROUGH REFLECTION WITH CONSOLE INPUT AND OUTPUT SWAPPED FOR STRINGS, AND
 * CHECKS II_WRITE_L'S OPEN MODES AND II_VERSION_L'S VERSION FILE. EACH TEST GETS ITS OWN TEMP
 * DRIVE WITH I/TMP, NAMED BY II_DRIVE, AND DISPOSE DELETES IT. THE "CONSOLE" COLLECTION KEEPS
 * THESE TESTS FROM RUNNING ALONGSIDE OTHERS IN IT THAT SWAP THE CONSOLE.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Xunit;

// ROOT'S JOB THROUGH ITS MAIN, AND THE RULES OF II_WRITE_L AND II_VERSION_L THAT IT AND ICHART REST ON.
[Collection ( "console" )]
public class root_test : IDisposable
{
    readonly string drive_s = Path.Combine ( Path.GetTempPath ( ), "ii_root_" + Guid.NewGuid ( ).ToString ( "N" ) );

    public root_test ( )
    {
        Directory.CreateDirectory ( Path.Combine ( drive_s, "I", "TMP" ) );
        Environment.SetEnvironmentVariable ( "II_DRIVE", drive_s );
    }

    public void Dispose ( ) { Directory.Delete ( drive_s, true ); }

    /// <summary>
    /// MAIN IS STATIC AND NOT PUBLIC, SO IT IS FOUND WITH NONPUBLIC; THE ARGUMENTS GO WRAPPED IN
    /// OBJECT[] SO THE STRING ARRAY ARRIVES AS ITS ONE PARAMETER.
    /// </summary>
    string root_s ( string input_s, params string[] arg_sx )
    {
        TextReader in_n = Console.In;
        TextWriter out_n = Console.Out;
        StringWriter writer_n = new StringWriter ( );
        Console.SetIn ( new StringReader ( input_s ) );
        Console.SetOut ( writer_n );
        try
        {
            typeof ( ixroot_l ).GetMethod ( "Main", BindingFlags.Static | BindingFlags.NonPublic ).Invoke ( null, new object[] { arg_sx } );
        }
        finally
        {
            // RESTORED IN FINALLY, SO A MAIN THAT THROWS DOES NOT LEAVE THE CONSOLE REDIRECTED.
            Console.SetIn ( in_n );
            Console.SetOut ( out_n );
        }
        return writer_n.ToString ( );
    }

    [Fact]
    public void root_asks_again_until_yes_then_runs_the_command ( )
    {
        string file_s = Path.Combine ( drive_s, "ran" );
        string out_s = root_s ( "maybe\nyes\n", "/bin/touch", file_s );
        Assert.StartsWith ( "===( IROOTLN )===" + Environment.NewLine + "/bin/touch " + file_s + " ", out_s );
        // "maybe" IS NOT AN ANSWER, SO THE PROMPT SHOWS TWICE BEFORE "yes".
        Assert.Equal ( 2, out_s.Split ( new[] { "===( YES or NO )===" }, StringSplitOptions.None ).Length - 1 );
        Assert.True ( File.Exists ( file_s ) );
    }

    [Fact]
    public void root_no_ends_without_running ( )
    {
        string file_s = Path.Combine ( drive_s, "ran" );
        root_s ( "NO\n", "/bin/touch", file_s );
        Assert.False ( File.Exists ( file_s ) );
    }

    [Fact]
    public void root_prints_why_a_command_fails ( )
    {
        string out_s = root_s ( "YES\n", "/no/such/command" );
        Assert.Contains ( "/no/such/command: ", out_s );
        // A COMMAND THAT RUNS BUT FAILS REPORTS ITS EXIT CODE.
        Assert.Contains ( "/bin/false exit 1", root_s ( "YES\n", "/bin/false" ) );
    }

    [Fact]
    public void root_runs_a_menu_command_without_asking ( )
    {
        // THE MENU PATH UNDER THE DRIVE IS NEVER CREATED, SO IT RUNS AT ONCE AND ITS FAILURE IS
        // PRINTED.
        string out_s = root_s ( "", drive_s + "/I/BINI/IMENULN.exe", "X" );
        Assert.DoesNotContain ( "YES or NO", out_s );
        Assert.Contains ( "IMENULN.exe: ", out_s );
    }

    [Fact]
    public void open_b_modes ( )
    {
        ii_z_l z_n = new ii_z_l ( "TEST" );
        string file_s = Path.Combine ( drive_s, "w.txt" );
        ii_write_l w = new ii_write_l ( z_n );
        Assert.True ( w.open_b ( file_s, "", "" ) );
        Assert.False ( w.open_b ( file_s, "OT", "" ) );
        Assert.Equal ( "already open write", z_n.err_s );
        w.write_b ( "a" );
        w.write_close_v ( );
        // "NEW" REFUSES A FILE THAT ALREADY EXISTS.
        Assert.False ( w.open_b ( file_s, "NEW", "" ) );
        Assert.True ( w.open_b ( file_s, "ADD", "UTF-8,W" ) );
        w.write_b ( "b" );
        w.write_close_v ( );
        // THE PLAIN OPEN ENDS LINES WITH "\n"; "UTF-8,W" ENDS THEM WITH "\r\n".
        Assert.Equal ( "a\nb\r\n", File.ReadAllText ( file_s ) );
        Assert.True ( w.open_b ( file_s, "OT", "" ) );
        w.write_close_v ( );
        Assert.Equal ( "", File.ReadAllText ( file_s ) );
        // WRITING AFTER CLOSE FAILS RATHER THAN REOPENING.
        Assert.False ( w.write_b ( "c" ) );
        Assert.Equal ( "not open write", z_n.err_s );
        Assert.False ( w.open_b ( file_s, "OT", "NO-SUCH-ENCODING" ) );
        Assert.Equal ( "Bad Encoding(NO-SUCH-ENCODING)", z_n.err_s );
    }

    [Theory]
    [InlineData ( "IPRINT", "12\n" )]
    [InlineData ( "ROOT", "35\t12\n" )]
    public void version_b_writes_the_version_file ( string program_s, string text_s )
    {
        ii_z_l z_n = new ii_z_l ( program_s );
        // ONLY THIS EXACT PAIR OF ARGUMENTS WRITES THE FILE.
        Assert.True ( z_n.version_n.version_b ( new ArrayList { "version", "VERSION" } ) );
        Assert.Equal ( text_s, File.ReadAllText ( Path.Combine ( drive_s, "I", "TMP", "VERSION_" + program_s + ".TXT" ) ) );
    }

    [Fact]
    public void version_b_ignores_other_arguments ( )
    {
        ii_z_l z_n = new ii_z_l ( "ROOT" );
        Assert.False ( z_n.version_n.version_b ( new ArrayList { "VERSION" } ) );
        Assert.False ( z_n.version_n.version_b ( new ArrayList { "VERSION", "X" } ) );
        // NEITHER REFUSED CALL LEFT ANY FILE IN I/TMP.
        Assert.Empty ( Directory.GetFiles ( Path.Combine ( drive_s, "I", "TMP" ) ) );
    }
}
