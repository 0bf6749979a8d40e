/*
 * RUNS SCRIPTS THROUGH THE INTERPRETER'S START, EITHER THROUGH IXPROGRAM_L.PROGRAM_N OR THROUGH
 * ITS PRIVATE MAIN WITH CONSOLE OUTPUT CAPTURED. THE TESTS THEN READ BACK ITEMS, SECTION LINES,
 * SWITCHES, CONTROL FLAGS AND ERROR TEXTS. EACH SCRIPT GETS A FRESH II_Z_L IN Z_N, SO THE
 * ASSERTIONS ALWAYS SEE THE LAST LOAD'S ERR_S AND ERR2_S. CONSOLE.SETOUT IS PROCESS-WIDE, WHICH IS
 * WHY THE CLASS IS IN THE "CONSOLE" COLLECTION.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// THE INTERPRETER'S START: A SCRIPT PARSED BY FETCH_B AND ITS ITEMS READ BACK, THEN THE RULES OF
// FETCH_B (CONDITIONS, REPEATS, COPY AND NAME, ERRORS), COMPUTE_B AND SW_CHECK_B.
[Collection ( "console" )]
public class interp_test : IDisposable
{
    readonly string drive_s = Path.Combine ( Path.GetTempPath ( ), "ii_interp_" + Guid.NewGuid ( ).ToString ( "N" ) );
    ii_z_l z_n;

    public interp_test ( )
    {
        Directory.CreateDirectory ( Path.Combine ( drive_s, "I", "TMP" ) );
        Environment.SetEnvironmentVariable ( "II_DRIVE", drive_s );
    }

    public void Dispose ( ) { Directory.Delete ( drive_s, true ); }

    string file_s ( string script_s )
    {
        // A GUID NAME LETS ONE TEST WRITE SEVERAL SCRIPTS. \R IS REMOVED SO EACH LINE ENDS IN \N
        // ONLY.
        string s = Path.Combine ( drive_s, "T" + Guid.NewGuid ( ).ToString ( "N" ) + ".txt" );
        File.WriteAllText ( s, script_s.Replace ( "\r", "" ) );
        return s;
    }

    // THE START'S OWN PATH: NULL WHEN FETCH_B FAILS (ERR_S, ERR2_S IN Z_N).
    ii_program_l program_n ( string script_s )
    {
        z_n = new ii_z_l ( "II", new[] { file_s ( script_s ) } );
        return ixprogram_l.program_n ( z_n );
    }

    ii_program_l ok_n ( string script_s )
    {
        ii_program_l pr_n = program_n ( script_s );
        Assert.True ( pr_n != null, z_n.err_s + " / " + z_n.err2_s );
        return pr_n;
    }

    /// <summary>
    /// JOINS THE LINES COLLECTED IN THE BEGIN_0 SLOT, ENDING EACH WITH "|". FOR EXAMPLE, LINES ONE
    /// AND TWO GIVE "one|two|".
    /// </summary>
    string section_s ( ii_program_l pr_n ) { return z_n.at_da ( pr_n.da_etc_a, pr_n.BEGIN_0 ).section2_s.Replace ( z_n.new_line_s ( ), "|" ); }

    // WHAT THE START (MAIN) PRINTS FOR THESE ARGUMENTS, ONE LINE A "|".
    static string main_s ( params string[] arg_sx )
    {
        // THE OLD WRITER IS RESTORED IN FINALLY, SO A THROWING MAIN STILL GIVES BACK THE CONSOLE.
        TextWriter out_n = Console.Out;
        StringWriter writer_n = new StringWriter ( );
        Console.SetOut ( writer_n );
        try
        {
            typeof ( ixprogram_l ).GetMethod ( "Main", BindingFlags.Static | BindingFlags.NonPublic ).Invoke ( null, new object[] { arg_sx } );
        }
        finally
        {
            Console.SetOut ( out_n );
        }
        return writer_n.ToString ( ).Replace ( Environment.NewLine, "|" );
    }

    [Fact]
    public void main_prints_each_name_with_its_value_and_errors_with_the_line ( )
    {
        string ok_s = file_s ( "PROGRAM=NOT\nWORK=AB_CODE{10}\n" ), bad_s = file_s ( "PROGRAM=NOT\nFOO=1\n" );
        // WITH NO TITLE IN THE SCRIPT, AB_CODE'S TITLE IS THE TEXT AFTER "_", CODE.
        Assert.Equal ( "AB_CODE@TITLE=CODE|AB_CODE@LENGTH1=10|", main_s ( ok_s, "AB_CODE@TITLE", "AB_CODE@LENGTH1" ) );
        // AN ERROR PRINTS ITS REASON, THEN THE SCRIPT PATH, THE LINE NUMBER PADDED TO SIX DIGITS,
        // AND THE LINE.
        Assert.Equal ( "bad (command) (FOO)|" + bad_s + " [000002] FOO=1|", main_s ( bad_s ) );
    }

    [Fact]
    public void data_and_set_items_give_their_names_and_the_trigger_statements ( )
    {
        string s = file_s ( "PROGRAM=NOT\nDATA={K}ORD_NO{8,0,-}Order number\nDATA=QTY{5}\nSET=TOTAL{9,2}Total\n" );
        // THE {K} ITEM GOES INTO THE WHERE OF THE UPDATE, AND THE OTHER DATA ITEM INTO ITS SET.
        // THE SET ITEM TOTAL IS LEFT OUT OF BOTH STATEMENTS.
        Assert.Equal ( "ORD_NO@TITLE=Order number|QTY@LENGTH1=5|TOTAL@LENGTH2=2|_O_INSERT2=INSERT INTO (ORD_NO,QTY) VALUES(NEW.ORD_NO,NEW.QTY)|"
            + "_O_UPDATE_ADD2=UPDATE  SET QTY=QTY+NEW.QTY WHERE ORD_NO=NEW.ORD_NO|",
            main_s ( s, "ORD_NO@TITLE", "QTY@LENGTH1", "TOTAL@LENGTH2", "_O_INSERT2", "_O_UPDATE_ADD2" ) );
        // A DATA NAME THAT A WORK ITEM HOLDS; $NAME ONLY UNDER PROGRAM=NOT; NO ITEMS, NO COMMA BEFORE Z_CANCEL.
        s = file_s ( "PROGRAM=NOT\nWORK=A1{4}\nDATA=A1{4}\n" );
        Assert.Equal ( "same (data name) \"A1\"|" + s + " [000003] DATA=A1{4}|", main_s ( s ) );
        s = file_s ( "PROGRAM=OUTPUT\nDATA=$OLD{4}\n" );
        Assert.Equal ( "bad name \"OLD\"|" + s + " [000002] DATA=$OLD{4}|", main_s ( s ) );
        Assert.Equal ( "OLD@TITLE=OLD|_O_INSERT=INSERT INTO (Z_CANCEL) VALUES(' ')|",
            main_s ( file_s ( "PROGRAM=NOT\nSET=$OLD{4}\n" ), "OLD@TITLE", "_O_INSERT" ) );
    }

    [Fact]
    public void counter_answers_the_common_entry_and_the_run_goes_on ( )
    {
        // _COUNTER PRINTS AN EMPTY VALUE, AND THE NAME AFTER IT IS STILL PRINTED.
        Assert.Equal ( "_COUNTER=|X@LENGTH1=1|", main_s ( file_s ( "PROGRAM=NOT\nWORK=X{1}\n" ), "_COUNTER", "X@LENGTH1" ) );
    }

    [Fact]
    public void comments_are_skipped ( )
    {
        // EVEN THE BAD COMMAND FOO= INSIDE A COMMENT BLOCK IS SKIPPED. ONLY D, WHICH COMES AFTER
        // BOTH BLOCKS, IS DEFINED.
        ii_program_l pr_n = ok_n ( "* WORK=A{1}\nPROGRAM=NOT\nCOMMENT_BEGIN\nWORK=B{1}\nFOO=\nCOMMENT_END\n"
            + "COMMENT2_BEGIN\nWORK=C{1}\nCOMMENT2_END\nWORK=D{1}\n" );
        Assert.Equal ( new[] { "", "", "", "1" }, new[] { pr_n.get_data_s ( "A@LENGTH1" ), pr_n.get_data_s ( "B@LENGTH1" ),
            pr_n.get_data_s ( "C@LENGTH1" ), pr_n.get_data_s ( "D@LENGTH1" ) } );
    }

    [Fact]
    public void section_lines_go_to_the_begin_slot_only_after_program ( )
    {
        // THE = LINE AND THE WORK ITEM BEFORE PROGRAM= ARE BOTH LEFT OUT. A SPACE AFTER = IS KEPT.
        ii_program_l pr_n = ok_n ( "=before\nWORK=X{1}\nPROGRAM=NOT\n=one\n= two\n" );
        Assert.Equal ( "one| two|", section_s ( pr_n ) );
        Assert.Equal ( "", pr_n.get_data_s ( "X@LENGTH1" ) );
    }

    [Fact]
    public void work_items_take_marks_lengths_types_checks_section_and_title ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nWORK={K}CODE{10}Code title\nWORK={*,,2}QTY{9,2,-,E}{chk}{chk2}{{sec text}}Qty\n"
            + "WORK={O>=G3}Z_NAME{20,0,X,I}\nWORK=DAY{8,0,D}\n" );
        // _FOREIGN GIVES THE NAME OF THE {K} ITEM.
        Assert.Equal ( new[] { "Code title", "10", "K", "CODE" }, new[] { pr_n.get_data_s ( "CODE@TITLE" ),
            pr_n.get_data_s ( "CODE@LENGTH0" ), pr_n.get_data_s ( "CODE@MARK1" ), pr_n.get_data_s ( "_FOREIGN" ) } );
        // SIGN, POINT, NO COMMAS FOR TYPE2 E: 9+1+1.
        Assert.Equal ( new[] { "Qty", "11", "*", "-", "E" }, new[] { pr_n.get_data_s ( "QTY@TITLE" ), pr_n.get_data_s ( "QTY@LENGTH0" ),
            pr_n.get_data_s ( "QTY@MARK1" ), pr_n.get_data_s ( "QTY@TYPE1" ), pr_n.get_data_s ( "QTY@TYPE2" ) } );
        // DA_WORK_A COUNTS FROM 0 IN SCRIPT ORDER, SO 1 IS QTY. ITS THIRD MARK FIELD SETS FILLER
        // TO 2.
        ii_data_l qty_n = z_n.at_da ( pr_n.da_work_a, 1 );
        Assert.Equal ( new object[] { 2, "chk", "chk2", "sec text" }, new object[] { qty_n.filler, qty_n.check_s, qty_n.check2_s, qty_n.section1_s } );
        // O SETS COLOUR L; >= AND G AND 3 ARE KEPT; THE DEFAULT TITLE IS THE TEXT AFTER "_".
        ii_data_l name_n = z_n.at_da ( pr_n.da_work_a, 2 );
        Assert.Equal ( new object[] { 'O', "L", ">=", "G", 3, 23, "NAME" }, new object[] { name_n.mark2_c, name_n.color_s,
            name_n.mark3_s, name_n.mark4_s, name_n.mark5, name_n.length1, name_n.title_s } );
        // TYPE D TURNS LENGTH 8 INTO LENGTH0 10.
        Assert.Equal ( "10", pr_n.get_data_s ( "DAY@LENGTH0" ) );
    }

    [Fact]
    public void repeats_substitute_their_counts ( )
    {
        // ## IS THE REPEAT COUNT, #- IS THE COUNT MINUS 1 AND #+ THE COUNT PLUS 1: COUNT 1 GIVES
        // TITLE r02, AND COUNT 3 GIVES r24. UNDER REPEAT2 THE SAME WORK IS DONE BY $$ AND $+, SO
        // THE QUS ARE Q1_2 AND Q2_3.
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nREPEAT=3\nWORK=R##{##}r#-#+\nREPEAT=0\nREPEAT2=2\nWORK=Q$$_$+{1}\nREPEAT2=0\n"
            + "REPEAT0=3,2\nREPEAT=2\nWORK=Z$$_##{1}\nREPEAT=0\nREPEAT0=0\n" );
        Assert.Equal ( new[] { "r02", "3", "r24", "" }, new[] { pr_n.get_data_s ( "R1@TITLE" ), pr_n.get_data_s ( "R3@LENGTH1" ),
            pr_n.get_data_s ( "R3@TITLE" ), pr_n.get_data_s ( "R4@TITLE" ) } );
        Assert.Equal ( new[] { "1", "1", "" }, new[] { pr_n.get_data_s ( "Q1_2@LENGTH1" ), pr_n.get_data_s ( "Q2_3@LENGTH1" ),
            pr_n.get_data_s ( "Q3_4@LENGTH1" ) } );
        Assert.Equal ( new[] { "", "1", "1", "1" }, new[] { pr_n.get_data_s ( "Z1_1@LENGTH1" ), pr_n.get_data_s ( "Z2_1@LENGTH1" ),
            pr_n.get_data_s ( "Z2_2@LENGTH1" ), pr_n.get_data_s ( "Z3_2@LENGTH1" ) } );
    }

    [Fact]
    public void loops_still_open_at_the_end_are_closed_and_an_empty_range_runs_once_unchanged ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nREPEAT=2,3\n=a##\nREPEAT=2\n=b##\n" );
        // REPEAT=2,3 LEAVES ## AS IT IS AND RUNS ONCE. THE INNER REPEAT=2 GIVES b1 AND b2. NEITHER
        // IS CLOSED BY A REPEAT=0.
        Assert.Equal ( "a##|b1|b2|", section_s ( pr_n ) );
    }

    [Fact]
    public void digit_conditions_test_the_repeat_count ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nREPEAT=3\n2 =two\n02 =z02\n1|3 =odd##\nREPEAT=0\nREPEAT2=2\n$2 =d$$\nREPEAT2=0\n" );
        // A DIGIT PREFIX RUNS THE LINE ONLY ON THAT COUNT, AND | MEANS OR. "02" ALSO MATCHES COUNT
        // 2. $2 TESTS THE REPEAT2 COUNT.
        Assert.Equal ( "odd1|two|z02|odd3|d2|", section_s ( pr_n ) );
    }

    [Fact]
    public void name_blocks_are_copied_and_name2_is_not_redefined_inside_a_copy ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nNAME=B1\n=one\nNAME2=B2\n=two\nNAME=\nCOPY=B2\nCOPY=B1\n" );
        // DEFINING A BLOCK ALSO EMITS ITS LINES. COPY=B1 REPLAYS NAME2=B2 WITHOUT A SAME-NAME
        // ERROR. A REPEATED NAME, OR A NAME WITH NO LINES, FAILS THE LOAD.
        Assert.Equal ( "one|two|two|one|two|", section_s ( pr_n ) );
        Assert.Null ( program_n ( "PROGRAM=NOT\nNAME=B1\n=x\nNAME=B1\n" ) );
        Assert.Equal ( "same (NAME) (NAME?=B1)", z_n.err_s );
        Assert.Null ( program_n ( "PROGRAM=NOT\nNAME=B1\nNAME=\n" ) );
        Assert.Equal ( "program is null(NAME=B1)", z_n.err_s );
    }

    [Fact]
    public void plus_and_minus_set_switches_that_percent_conditions_test ( )
    {
        // SWITCH NAMES ARE UPPER-CASED AND THE SPACE AFTER % IS DROPPED, SO sw1 AND sw2 MATCH SW1
        // AND SW2. %NEW+ PASSES ALTHOUGH NEW WAS NEVER SET. WITHOUT %, PLUS= FAILS THE LOAD.
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nPLUS=%SW1\nMINUS=% sw2\n%SW1+ =a\n%SW1- =b\n%SW2- =c\n%SW2+ =d\n%NEW+ =e\n%sw1+|%SW2+ =f\n" );
        Assert.Equal ( "a|c|e|f|", section_s ( pr_n ) );
        Assert.Equal ( "-", z_n.at_da ( z_n.da_sw_a, z_n.count_da_i ( z_n.da_sw_a ) - 1 ).data_s );
        Assert.Null ( program_n ( "PROGRAM=NOT\nPLUS=SW1\n" ) );
    }

    [Fact]
    public void control_sets_its_words_and_refuses_others ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nCONTROL=same, cube\n" );
        // THE WORDS ARE UPPER-CASED AND TRIMMED. SAME SETS FLAG 13 AND CUBE SETS FLAG 31.
        Assert.Equal ( new[] { 1, 1, 0 }, new[] { pr_n.CONTROL_IX[ 13 ], pr_n.CONTROL_IX[ 31 ], pr_n.CONTROL_IX[ 30 ] } );
        Assert.Null ( program_n ( "PROGRAM=NOT\nCONTROL=SAME,BOGUS\n" ) );
        Assert.Equal ( "bad (control) (BOGUS)", z_n.err_s );
        // THE SQL CONTROLS NEED THE MENU PERMISSION ZZZZ.
        Assert.Null ( program_n ( "PROGRAM=NOT\nCONTROL=SQL_DBO\n" ) );
        z_n = new ii_z_l ( "II", new[] { file_s ( "PROGRAM=NOT\nCONTROL=SQL_DBO\n" ) } ) { menu_permission_s = "ZZZZ" };
        Assert.Equal ( "DBO", ixprogram_l.program_n ( z_n ).sel_s );
    }

    [Theory]
    [InlineData ( "FOO=1", "bad (command) (FOO)" )]
    [InlineData ( "justtext", "bad (command) (justtext)" )]
    [InlineData ( "WORK=A{2}", "same (data name) \"A\"" )]
    [InlineData ( "WORK=B{1,0,X,Q}", "bad type2 \"Q\"" )]
    [InlineData ( "WORK=B{1,0,+D}", "bad type1 \"+D\"" )]
    [InlineData ( "WORK={KK}B{1}", "bad mark \"K\"" )]
    [InlineData ( "WORK=1B{1}", "bad (data name) [1]='1'" )]
    [InlineData ( "WORK=_B{1}", "bad (data name _..,#..,&..,@..,!..,^..) (_B) " )]
    [InlineData ( "WORK={,,X}B{1}", "not numeric or < 1 filler \"X\"" )]
    [InlineData ( "COPY=NONE", "not found (NAME? =NONE)" )]
    [InlineData ( "PROGRAM=BAD", "not e (BAD)!=OUTPUT,INPUT,NOT" )]
    [InlineData ( "REPEAT=NONE", "not found (data name) (NONE)" )]
    [InlineData ( "JOIN_KEY=A", "not after (INNER=,LEFT=,RIGHT=,FULL=)" )]
    [InlineData ( "JOB_PART=ABC", "bad (JOB_PART=) (ABC)" )]
    [InlineData ( "JOB_PERMISSION=AB", "bad (JOB_PERMISSION=) (AB)" )]
    public void fetch_errors_name_the_program_sequence_and_line ( string line_s, string err_s )
    {
        Assert.Null ( program_n ( "PROGRAM=NOT\nWORK=A{1}\n" + line_s + "\n" ) );
        Assert.Equal ( err_s, z_n.err_s );
        Assert.Equal ( z_n.at_s ( z_n.s_arg_a, 0 ) + " [000003] " + line_s, z_n.err2_s );
    }

    [Fact]
    public void a_time_job_starts_as_not_and_refuses_program ( )
    {
        z_n = new ii_z_l ( "II" ) { menu_permission_s = "ABCD" };
        ii_z_mt_l z_mt_n = new ii_z_mt_l ( z_n ) { program_c = 'T' };
        ii_program_l pr_n = new ii_program_l ( );
        pr_n.set_z_v ( z_n, z_mt_n );
        z_mt_n.program_p = pr_n;
        z_n.add_pr ( z_mt_n.program_list_n.pr_a, pr_n );
        // THE PROGRAM LINES ARE FILLED IN BY HAND. PROGRAM_A_MAX MUST MATCH THEIR COUNT (6).
        foreach ( string s in new[] { "1", "1", "=t", "1", "2", "PROGRAM=NOT" } ) z_n.add_s ( z_n.s_program_a, s );
        z_n.program_a_max = 6;
        // THE LOAD FAILS AT PROGRAM=NOT, YET THE SECTION LINE, THE PERMISSION AND THE PROGRAM KIND
        // ARE ALREADY SET.
        Assert.False ( pr_n.fetch_b ( ) );
        Assert.Equal ( new[] { "not use (time-job)", "t|", "ABCD", "NOT" }, new[] { z_n.err_s, section_s ( pr_n ),
            pr_n.job_permission_s, pr_n.program_s } );
    }

    [Theory]
    [InlineData ( "_INP_OUT[1+1;2*2-1]", "BCD" )]
    [InlineData ( "_INP_OUT[N;N]", "CDE" )]
    [InlineData ( "_INP_OUT[10/4;N-1]", "BC" )]
    [InlineData ( "_INP_OUT[-1+1;2]", "EF" )]
    [InlineData ( "_INP_OUT[X;2]", "" )]
    public void compute_reads_numbers_names_and_operators ( string name_s, string value_s )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\nWORK=N{1}\n" );
        z_n.inp_out_s = "ABCDEF";
        z_n.at_da ( pr_n.da_work_a, 0 ).data_s = "3";
        // N IS 3, AND _INP_OUT[POSITION;LENGTH] CUTS "ABCDEF". 1+1=2 AND 2*2-1=3 GIVE BCD. 10/4
        // GIVES POSITION 2 AND N-1 GIVES LENGTH 2, SO BC. -1+1=0 TAKES THE LAST 2, EF. AN UNKNOWN
        // NAME GIVES AN EMPTY RESULT.
        Assert.Equal ( value_s, pr_n.get_data_s ( name_s ) );
    }

    [Fact]
    public void compute_errors_say_why ( )
    {
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\n" );
        // DIVISION BY ZERO GIVES AN EMPTY VALUE, AND THE REASON IS IN ERR_S.
        Assert.Equal ( "", pr_n.get_data_s ( "_INP_OUT[1/0;2]" ) );
        Assert.Equal ( "bad (divide by 0) (1/0)", z_n.err_s );
        Assert.Null ( program_n ( "PROGRAM=NOT\nREPEAT=2,A\n" ) );
        Assert.Equal ( "not found (data name) (A)", z_n.err_s );
    }

    [Fact]
    public void conditions_of_os_database_kind_and_menu_and_their_or ( )
    {
        ii_z_l z_pl = new ii_z_l ( "II" );
        // THE OS AND DATABASE LETTERS ARE READ FROM A FRESH II_Z_L, SO THE SCRIPT MATCHES WHATEVER
        // MACHINE RUNS THE TEST. NOT_OS_S IS THE OTHER OS LETTER.
        string os_s = z_pl.to_c_s ( z_pl.os_c ), db_s = z_pl.to_c_s ( z_pl.db_c ), not_os_s = 'W' == z_pl.os_c ? "L" : "W";
        ii_program_l pr_n = ok_n ( "PROGRAM=NOT\n" + os_s + " =os\n" + not_os_s + " =no\n" + db_s + " =db\nNOT =kind\n"
            + "OUTPUT =no\nX|Y =no\nX|NOT =or\nNOT X =no\nNOT|X =or2\nMENU_INPUT =menu\n" );
        // NOT MATCHES THE PROGRAM KIND, X|NOT AND NOT|X PASS BECAUSE ONE SIDE MATCHES, "NOT X"
        // FAILS, AND MENU_INPUT PASSES.
        Assert.Equal ( "os|db|kind|or|or2|", section_s ( pr_n ) );
    }
}
