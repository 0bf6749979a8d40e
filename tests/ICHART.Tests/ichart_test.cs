/*
 * DRIVES ICHART_L THROUGH ITS CONSTRUCTOR AND ITS MAIN. SETTINGS AND DATA ARE WRITTEN AS FILES
 * UNDER A FRESH II_DRIVE FOLDER, AND THE TESTS CHECK THE BUILT CHART, THE SETTINGS LIST, THE HTML
 * HELP, THE VERSION FILE AND THE REASON GIVEN FOR A BAD LINE. ICHART_L KEEPS ITS STATE IN PRIVATE
 * STATICS (CHART_N, SW_ERR, Z_P AND OTHERS), SO REFLECTION READS THEM AND START_V SETS THEM BACK
 * BEFORE EVERY RUN. AN APPLICATION.IDLE HANDLER CLOSES ANY OTHER FORM, SO A MESSAGE BOX CANNOT
 * BLOCK A RUN.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

// ICHART'S FOUR STARTS THROUGH ITS OWN CODE, AND THE SETTINGS RULES THEY REST ON. THE WINDOW NEEDS
// AN X DISPLAY (RUN UNDER xvfb-run); A MESSAGE BOX IS CLOSED AS SOON AS IT WAITS, AND THE REASON IS
// READ FROM Z_P.ERR_S.
public class ichart_test : IDisposable
{
    /// <summary>
    /// XUNIT MAKES A NEW INSTANCE FOR EACH TEST, SO EACH TEST GETS ITS OWN GUID-NAMED DRIVE, AND
    /// DISPOSE DELETES IT WITH EVERYTHING UNDER IT.
    /// </summary>
    readonly string drive_s = Path.Combine ( Path.GetTempPath ( ), "ii_chart_" + Guid.NewGuid ( ).ToString ( "N" ) );
    /// <summary>
    /// THE TESTS WRITE INPUT FILES HERE UNDER BARE NAMES (S.TXT, D0.TXT) AND READ OUTPUT FILES BACK
    /// FROM HERE.
    /// </summary>
    string tmp_s { get { return Path.Combine ( drive_s, "I", "TMP" ); } }
    /// <summary>
    /// KEPT AFTER A RUN SO A TEST CAN READ ERR_S FROM THE SAME OBJECT ICHART WROTE TO.
    /// </summary>
    ii_z_l z_n;
    /// <summary>
    /// KEPT SO THE PRIVATE INSTANCE FIELD READ_N CAN STILL BE READ AFTER DISPOSE.
    /// </summary>
    ichart_l last_n;

    public ichart_test ( )
    {
        Directory.CreateDirectory ( tmp_s );
        // SET BEFORE ANY II_Z_L IS BUILT. THE VARIABLE IS PROCESS-WIDE, SO EACH CONSTRUCTOR POINTS
        // IT AT ITS OWN DRIVE.
        Environment.SetEnvironmentVariable ( "II_DRIVE", drive_s );
    }

    public void Dispose ( ) { Directory.Delete ( drive_s, true ); }

    /// <summary>
    /// STATIC NON-PUBLIC FIELDS ONLY. A MISSPELT NAME GIVES A NULL FIELDINFO, AND THE CALL THEN
    /// THROWS NULLREFERENCEEXCEPTION.
    /// </summary>
    static object get_n ( string name_s ) { return typeof ( ichart_l ).GetField ( name_s, BindingFlags.Static | BindingFlags.NonPublic ).GetValue ( null ); }
    static void set_v ( string name_s, object o_n ) { typeof ( ichart_l ).GetField ( name_s, BindingFlags.Static | BindingFlags.NonPublic ).SetValue ( null, o_n ); }

    // ICHART IS ONE RUN PER PROCESS; ITS STATIC STATE GOES BACK TO THE START BEFORE EACH RUN HERE.
    void start_v ( )
    {
        set_v ( "last_series_i", -1 ); set_v ( "sw_err", 0 ); set_v ( "help", 0 ); set_v ( "rc_b", true );
        set_v ( "width", 660 ); set_v ( "height", 442 );
    }

    /// <summary>
    /// RUNS ON EACH IDLE. IT CLOSES THE FIRST OPEN FORM THAT IS NOT THE CHART WINDOW AND RETURNS AT
    /// ONCE, BECAUSE CLOSING A FORM CHANGES OPENFORMS WHILE IT IS BEING ENUMERATED.
    /// </summary>
    static void close_box_v ( object o_n, EventArgs e_n )
    {
        foreach ( Form form_n in Application.OpenForms )
        {
            if ( !( form_n is ichart_l ) ) { form_n.Close ( ); return; }
        }
    }

    /// <summary>
    /// EACH DATA STRING BECOMES D0.TXT, D1.TXT AND SO ON, AFTER S.TXT. FOR EXAMPLE, TWO DATA
    /// STRINGS GIVE THE ARGUMENTS S.TXT, D0.TXT, D1.TXT. THE CHART IS READ FROM THE STATIC FIELD
    /// AFTER DISPOSE.
    /// </summary>
    Chart chart_n ( string setting_s, params string[] data_sx )
    {
        start_v ( );
        File.WriteAllText ( Path.Combine ( tmp_s, "S.TXT" ), setting_s );
        string[] arg_sx = new string[ data_sx.Length + 1 ];
        arg_sx [ 0 ] = "S.TXT";
        for ( int i = 0; data_sx.Length > i; i++ )
        {
            arg_sx [ i + 1 ] = "D" + i + ".TXT";
            File.WriteAllText ( Path.Combine ( tmp_s, arg_sx [ i + 1 ] ), data_sx [ i ] );
        }
        z_n = new ii_z_l ( "ICHART" );
        // A NEW II_Z_L FOR EACH RUN GOES INTO BOTH STATICS, SO NO ERROR TEXT IS CARRIED OVER FROM
        // AN EARLIER TEST.
        set_v ( "z_n", z_n ); set_v ( "z_p", z_n );
        Application.Idle += close_box_v;
        try { last_n = new ichart_l ( arg_sx ); last_n.Dispose ( ); }
        finally { Application.Idle -= close_box_v; }
        return ( Chart ) get_n ( "chart_n" );
    }

    void main_v ( params string[] arg_sx )
    {
        start_v ( );
        // GETMETHOD WITH NO BINDING FLAGS FINDS ONLY A PUBLIC MAIN.
        typeof ( ichart_l ).GetMethod ( "Main" ).Invoke ( null, new object[] { arg_sx } );
    }

    [Fact]
    public void chart_is_built_from_the_settings_and_data_files ( )
    {
        // A * LINE IS A COMMENT, TEXT AFTER ; IS DROPPED, AND VALUES ARE UPPER-CASED WITH THEIR
        // QUOTES REMOVED. EACH CHARTTYPE= LINE STARTS A NEW SERIES, WHICH THE LINES AFTER IT SET.
        // THE DATA FILES FILL THE SERIES IN ORDER.
        Chart c_n = chart_n ( "* sales\nT.TEXT=\"Sales\" ; remark\nX.TITLE=Month\nChartType=SeriesChartType.Column\nColor=Red\n"
            + "ChartType=Line\nLEGEND_TEXT=Shop B\n", "JAN\t120\nFEB\t150\n", "1\t100\t7\n40\n" );
        // ZERO HERE. THE BAD-LINE TESTS EXPECT FIVE.
        Assert.Equal ( 0, get_n ( "sw_err" ) );
        Assert.Equal ( "SALES", c_n.Titles [ 0 ].Text );
        Assert.Equal ( "MONTH", c_n.ChartAreas [ 0 ].AxisX.Title );
        Assert.Equal ( new[] { SeriesChartType.Column, SeriesChartType.Line }, new[] { c_n.Series [ 0 ].ChartType, c_n.Series [ 1 ].ChartType } );
        Assert.Equal ( Color.Red.ToArgb ( ), c_n.Series [ 0 ].Color.ToArgb ( ) );
        Assert.Equal ( new[] { "LEGEND_TEXT", "SHOP B" }, new[] { c_n.Series [ 0 ].LegendText, c_n.Series [ 1 ].LegendText } );
        // A TEXT X IS THE AXIS LABEL, A NUMBER X THE X VALUE, ONE COLUMN A Y ALONE.
        Assert.Equal ( "FEB", c_n.Series [ 0 ].Points [ 1 ].AxisLabel );
        Assert.Equal ( new double[] { 150 }, c_n.Series [ 0 ].Points [ 1 ].YValues );
        Assert.Equal ( 1, c_n.Series [ 1 ].Points [ 0 ].XValue );
        Assert.Equal ( new double[] { 100, 7 }, c_n.Series [ 1 ].Points [ 0 ].YValues );
        Assert.Equal ( new double[] { 40 }, c_n.Series [ 1 ].Points [ 1 ].YValues );
    }

    [Fact]
    public void setting_setting_writes_the_settings_list ( )
    {
        // THE TWO ARGUMENTS SETTING SETTING WRITE SETTING_ICHART.TXT, ONE TAB-SEPARATED ROW FOR
        // EACH ENTRY. ITS FIRST FIELD IS A LEVEL (1, 2 OR 4).
        main_v ( "SETTING", "SETTING" );
        string[] row_sx = File.ReadAllLines ( Path.Combine ( tmp_s, "SETTING_ICHART.TXT" ) );
        Assert.Equal ( "1\t$\tC\tC\t.\t全体(Chartクラス)に対する設定をします。", row_sx [ 0 ] );
        Assert.Contains ( "2\tC\tBACK_COLOR\tCOLOR\t\tChartオブジェクトの背景色を設定します。(Control.BackColorをオーバーライドします。)", row_sx );
        Assert.Contains ( "4\tSERIES_CHART_TYPE\tCOLUMN\t\t\t", row_sx );
        Assert.Contains ( "4\tCOLOR\tALICE_BLUE\t\t\t", row_sx );
        Assert.Contains ( "4\tCUSTOM_PROPERTIES\t3DLabelLineSize\t\t\t", row_sx );
        Assert.Contains ( row_sx, s => s.StartsWith ( "4\tFONT\t" ) );
        // THE MINOR GRID'S SETTINGS ARE THE MAJOR GRID'S BLOCK.
        Assert.Contains ( row_sx, s => s.StartsWith ( "2\tX\tMINOR_GRID\tMAJOR_GRID\t" ) );
    }

    [Fact]
    public void no_arguments_writes_the_html_help_and_opens_it ( )
    {
        // AN XDG-OPEN OF THE TEST'S OWN, FIRST ON PATH, STANDS IN FOR THE DESKTOP'S BROWSER AND
        // WRITES DOWN WHAT IT WAS GIVEN.
        string opened_s = Path.Combine ( drive_s, "OPENED.TXT" ), path_s = Environment.GetEnvironmentVariable ( "PATH" );
        // THE SCRIPT WRITES TO .NEW AND THEN RENAMES IT, SO THE POLLING LOOP BELOW NEVER READS A
        // HALF-WRITTEN FILE.
        File.WriteAllText ( Path.Combine ( drive_s, "xdg-open" ), "#!/bin/sh\necho \"$1\" > " + opened_s + ".NEW && mv " + opened_s + ".NEW " + opened_s + "\n" );
        new ii_z_l ( "ICHART" ).command ( "chmod +x " + Path.Combine ( drive_s, "xdg-open" ) );
        // PUTTING THE DRIVE FIRST ON PATH MAKES THIS SCRIPT THE XDG-OPEN THAT IS FOUND. PATH IS
        // RESTORED IN FINALLY.
        Environment.SetEnvironmentVariable ( "PATH", drive_s + ":" + path_s );
        try { main_v ( ); }
        finally { Environment.SetEnvironmentVariable ( "PATH", path_s ); }
        string html_s = File.ReadAllText ( Path.Combine ( tmp_s, "ICHART.HTML" ) );
        Assert.StartsWith ( "<!DOCTYPE html><html>", html_s );
        Assert.Contains ( "<br> 〇C ----- 全体(Chartクラス)に対する設定をします。", html_s );
        Assert.Contains ( "<br> (X,X2,Y,Y2).TITLE=STRING ----- 軸のタイトルを設定します。", html_s );
        Assert.EndsWith ( "</body></html>\n", html_s );
        // THE OPENER MAY FINISH AFTER MAIN RETURNS, SO THE LOOP WAITS UP TO 100 × 50 MS = 5
        // SECONDS FOR THE FILE.
        for ( int i = 0; 100 > i && !File.Exists ( opened_s ); i++ ) System.Threading.Thread.Sleep ( 50 );
        Assert.Equal ( Path.Combine ( tmp_s, "ICHART.HTML" ), File.ReadAllText ( opened_s ).Trim ( ) );
    }

    [Fact]
    public void version_version_writes_2 ( )
    {
        main_v ( "VERSION", "VERSION" );
        Assert.Equal ( "2", File.ReadAllText ( Path.Combine ( tmp_s, "VERSION_ICHART.TXT" ) ).Trim ( ) );
    }

    // LINES THAT SET NOTHING AND FAIL NOTHING.
    [Theory]
    [InlineData ( "* X.TITLE=A" )]
    [InlineData ( "X.TITEL=" )]
    public void comment_and_empty_value_lines_are_skipped ( string line_s )
    {
        // THE AXIS TITLE STILL HOLDS ITS STARTING TEXT X.TITLE, WHICH SHOWS THAT NEITHER LINE SET
        // IT. AN EMPTY VALUE IS SKIPPED EVEN UNDER A MISSPELT NAME.
        Chart c_n = chart_n ( line_s + "\n" );
        Assert.Equal ( 0, get_n ( "sw_err" ) );
        Assert.Equal ( "X.TITLE", c_n.ChartAreas [ 0 ].AxisX.Title );
    }

    // EACH STOPS READING AND GIVES THE REASON; THE LINE SHOWN IS THE ONE BEING READ.
    [Theory]
    [InlineData ( "X.TITEL=Month", "", "CMD:X.TITEL(TITEL)", "X.TITEL=Month" )]
    [InlineData ( "LEGEND=Top", "", "CMD:LEGEND(?)", "LEGEND=Top" )]
    [InlineData ( "Color=Red\nChartType=Column", "", "ChartType= not found(before)", "Color=Red" )]
    [InlineData ( "C.BORDER_WIDTH=1.5", "", "1.5 not int", "C.BORDER_WIDTH=1.5" )]
    [InlineData ( "X.MAXIMUM=ten", "", "TEN not double", "X.MAXIMUM=ten" )]
    [InlineData ( "ChartType=Column", "JAN\tmany\nFEB\t2", "many not double", "FEB\t2" )]
    [InlineData ( "ChartType=Pie3", "", "(PIE3)", "ChartType=Pie3" )]
    public void a_bad_line_stops_reading_with_its_reason ( string setting_s, string data_s, string err_s, string line_s )
    {
        // THE VALID T.TEXT LINE AFTER THE BAD ONE SHOWS THAT READ_DATA_S STAYS ON THE LINE WHERE
        // READING STOPPED, NOT ON THE LAST LINE OF THE FILE.
        chart_n ( setting_s + "\nT.TEXT=after\n", data_s );
        Assert.Equal ( 5, get_n ( "sw_err" ) );
        Assert.EndsWith ( err_s, z_n.err_s );
        // FOR A BAD DATA VALUE THE LINE SHOWN CAN BE THE ONE AFTER IT: "MANY" IS IN THE JAN ROW,
        // BUT FEB\T2 IS SHOWN.
        Assert.Equal ( line_s, ( ( ii_read_l ) typeof ( ichart_l ).GetField ( "read_n", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue ( last_n ) ).read_data_s );
    }

    [Theory]
    [InlineData ( "Red", 255, 255, 0, 0 )]
    [InlineData ( "128,Red", 128, 255, 0, 0 )]
    [InlineData ( "10,20,30", 255, 10, 20, 30 )]
    [InlineData ( "5,10,20,30,99", 5, 10, 20, 30 )]
    public void color_forms ( string value_s, int a_i, int r_i, int g_i, int b_i )
    {
        // COLOR.EQUALS ALSO COMPARES THE COLOUR NAME, SO BOTH SIDES ARE REBUILT FROM ARGB. A NAME
        // ALONE GIVES ALPHA 255, "128,RED" SETS ALPHA, THREE NUMBERS ARE R,G,B, AND FOUR OR MORE
        // ARE A,R,G,B WITH ANY EXTRA (99) IGNORED.
        Assert.Equal ( Color.FromArgb ( a_i, r_i, g_i, b_i ), Color.FromArgb ( chart_n ( "C.BACK_COLOR=" + value_s ).BackColor.ToArgb ( ) ) );
    }

    [Theory]
    [InlineData ( "Sans", 12, FontStyle.Regular )]
    [InlineData ( "Sans,9", 9, FontStyle.Regular )]
    [InlineData ( "Sans,9,FontStyle.Bold", 9, FontStyle.Bold )]
    [InlineData ( "Sans,9,Bold,Italic", 9, FontStyle.Bold | FontStyle.Italic )]
    [InlineData ( "Sans,9,Bold,Italic,Underline", 9, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline )]
    public void font_forms ( string value_s, float size_f, FontStyle style_n )
    {
        // A NAME ALONE GIVES SIZE 12. STYLES MAY HAVE A FONTSTYLE. PREFIX, AND SEVERAL STYLES ARE
        // OR-ED TOGETHER.
        Font font_n = chart_n ( "T.FONT=" + value_s ).Titles [ 0 ].Font;
        Assert.Equal ( size_f, font_n.Size );
        Assert.Equal ( style_n, font_n.Style );
    }

    [Theory]
    [InlineData ( "3,4", 3, 4 )]
    [InlineData ( "7", 7, 0 )]
    public void point_forms ( string value_s, int x_i, int y_i )
    {
        // ONE NUMBER SETS X AND LEAVES Y AT 0.
        Assert.Equal ( new Point ( x_i, y_i ), chart_n ( "C.AUTO_SCROLL_OFFSET=" + value_s ).AutoScrollOffset );
    }

    [Theory]
    [InlineData ( "AccessibleRole", "ACCESSIBLE_ROLE" )]
    [InlineData ( "Area3DStyle", "AREA_3D_STYLE" )]
    public void upper_name ( string name_s, string upper_s )
    {
        new ii_chart_l ( new ii_z_l ( "ICHART" ), null, 0 );
        // A DIGIT RUN WITH ITS CAPITAL STAYS ONE WORD: AREA3DSTYLE GIVES AREA_3D_STYLE, NOT
        // AREA_3_D_STYLE.
        Assert.Equal ( upper_s, ii_chart_l.upper_name_s ( name_s ) );
    }
}
