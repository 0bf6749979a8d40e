/*
 * LOADS ONE SCRIPT WITH TWO WORK ITEMS, QTY AND NAME, THROUGH THE START, GIVES THEM VALUES, AND
 * THEN RESOLVES NAMES WITH GET_DATA_B (THROUGH R_S) OR GET_DATA_S. THE NAMES COVER LITERALS,
 * BRACKET CUTS, @ SUFFIXES, SYSTEM NAMES, NUMBERED SQL PARTS, SQL BUILDERS FOR EACH DATABASE
 * LETTER, COMPARISON FORMS AND THE # AND $ PREFIXES. THE VALUES ARE SET ONCE IN THE CONSTRUCTOR
 * AND CAN BE CHANGED BY A TEST. DB_C, CONTROL_IX AND THE PROGRAM LIST ARE CHANGED ONLY ON THAT
 * TEST'S OWN INSTANCE. THE LAST TEST SENDS THE BUILT SQL TO A REAL DATABASE, WHICH IS WHY THE
 * CLASS IS IN THE "SQL" COLLECTION.
 */
using System;
using System.IO;
using Xunit;

// GET_DATA_B (003_PART/SRC/II_PROGRAM_L.4.CS): THE NAMES OF A SCRIPT LOADED THROUGH THE START
// (IXPROGRAM_L.PROGRAM_N), ITS WORK ITEMS GIVEN VALUES BY THE TEST. R_S GIVES "VALUE|TYPE", OR "!"
// AND ERR_S WHEN THE NAME FAILS.
[Collection ( "sql" )]
public class get_data_test : IDisposable
{
    /// <summary>
    /// A NEW INSTANCE FOR EACH TEST, SO EACH TEST HAS ITS OWN DRIVE AND ITS OWN Z AND PR.
    /// </summary>
    readonly string drive_s = Path.Combine ( Path.GetTempPath ( ), "ii_get_" + Guid.NewGuid ( ).ToString ( "N" ) );
    readonly ii_z_l z;
    readonly ii_program_l pr;

    public get_data_test ( )
    {
        Directory.CreateDirectory ( Path.Combine ( drive_s, "I", "TMP" ) );
        Environment.SetEnvironmentVariable ( "II_DRIVE", drive_s );
        // QTY HAS LENGTH 5 AND THE TITLE QUANTITY; NAME HAS LENGTH 10.
        z = new ii_z_l ( "II", new[] { script_s ( "T.TXT", "PROGRAM=NOT", "WORK=QTY{5,0,-}Quantity", "WORK=NAME{10}Name of it" ) } );
        pr = ixprogram_l.program_n ( z );
        // IF THE START FAILS, THE MESSAGE CARRIES BOTH ERROR TEXTS, SO THE REASON SHOWS IN THE
        // TEST OUTPUT.
        Assert.True ( pr != null, z.err_s + " " + z.err2_s );
        set_v ( pr, "QTY", "12" );
        // THE QUOTE IN THIS VALUE SHOWS UP DOUBLED ('AB''CDEF') WHEREVER A BUILDER WRITES IT AS
        // SQL TEXT.
        set_v ( pr, "NAME", "AB'CDEF" );
    }

    public void Dispose ( ) { Directory.Delete ( drive_s, true ); }

    string script_s ( string name_si, params string[] line_sxi )
    {
        string file_s = Path.Combine ( drive_s, name_si );
        File.WriteAllLines ( file_s, line_sxi );
        return file_s;
    }

    static void set_v ( ii_program_l pr_ni, string name_si, string data_si )
    {
        // SETS EVERY ITEM WITH THAT NAME. WITH NO MATCH IT DOES NOTHING.
        foreach ( ii_data_l da_n in pr_ni.da_work_a ) if ( da_n.name_s == name_si ) da_n.data_s = data_si;
    }

    string r_s ( string name_si, int sw_ii = 1 ) { return r_s ( pr, name_si, sw_ii ); }

    string r_s ( ii_program_l pr_ni, string name_si, int sw_ii = 1 )
    {
        ii_zz_l s = new ii_zz_l ( ), type = new ii_zz_l ( );
        // CLEARED FIRST, SO THE "!" TEXT HOLDS ONLY THIS CALL'S ERROR.
        z.err_s = "";
        // ON SUCCESS THE RESULT IS THE VALUE, A BAR AND THE TYPE CHARACTER. FOR EXAMPLE, QTY GIVES
        // "12|-".
        return pr_ni.get_data_b ( s, type, name_si, sw_ii ) ? s.s + "|" + type.c : "!" + z.err_s;
    }

    [Theory]
    [InlineData ( "'it''s'", "it's| " )]
    [InlineData ( "'", "!not found (data name) (')" )]
    [InlineData ( "12.5", "12.5|-" )]
    [InlineData ( "0X41", "A| " )]
    [InlineData ( "QTY", "12|-" )]
    [InlineData ( "NOPE", "!not found (data name) (NOPE)" )]
    public void literals_numbers_codes_and_items ( string name_s, string want_s )
    {
        // '' INSIDE QUOTES GIVES ONE QUOTE, A LONE QUOTE IS NOT FOUND, AND 0X41 GIVES THE
        // CHARACTER A.
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    [Theory]
    [InlineData ( "NAME[2;3]", "B'C| " )]
    [InlineData ( "NAME[0;3]", "DEF| " )]
    [InlineData ( "NAME[0;0]", "!bad (position=0 & length=0)" )]
    [InlineData ( "[2;3]", "!not found (data name) ([2;3])" )]
    public void brackets_cut_the_value ( string name_s, string want_s )
    {
        // [POSITION;LENGTH] COUNTS FROM 1: ON AB'CDEF, [2;3] GIVES B'C. POSITION 0 TAKES THE LAST
        // LENGTH CHARACTERS ([0;3] GIVES DEF). 0;0 IS AN ERROR, AND BRACKETS WITH NO NAME ARE NOT
        // FOUND.
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    [Theory]
    [InlineData ( "12", "NAME@LENGTH", "2|+" )]
    [InlineData ( "AB'CDEF", "NAME@LOWER", "ab'cdef| " )]
    [InlineData ( "ab'cdef", "NAME@UPPER", "AB'CDEF| " )]
    [InlineData ( "  A B ", "NAME@TRIM", "A B| " )]
    [InlineData ( " A B C", "NAME@SPACE_ERASE", "ABC| " )]
    [InlineData ( "A B&C", "NAME@URL_ENCODE", "A+B%26C| " )]
    [InlineData ( "A+B%26C", "NAME@URL_DECODE", "A B&C| " )]
    [InlineData ( "490123456789", "NAME@JAN", "4901234567894| " )]
    [InlineData ( "AB-1", "NAME@CODE39", "*AB-1*| " )]
    [InlineData ( "ABCDEF", "NAME@LOWER[2;3]", "bcd| " )]
    [InlineData ( "", "NAME@NOPE", "!bad (data name suffix) (@NOPE)" )]
    [InlineData ( "", "_SYSTEM@TITLE", "!bad (data name suffix) (@TITLE)" )]
    public void suffixes_and_their_errors ( string value_s, string name_s, string want_s )
    {
        // THE SUFFIX IS APPLIED BEFORE THE BRACKETS: "ABCDEF"@LOWER[2;3] GIVES "bcd". @JAN ADDS
        // ONE CHECK DIGIT, @CODE39 WRAPS THE VALUE IN *, AND @LENGTH IS A "+" NUMBER.
        set_v ( pr, "NAME", value_s );
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    [Fact]
    public void system_values_and_constants ( )
    {
        Assert.Equal ( "TEST| ", r_s ( "_SYSTEM" ) );
        // _TMP ENDS WITH THE DIRECTORY SEPARATOR.
        Assert.Equal ( Path.Combine ( drive_s, "I", "TMP" ) + Path.DirectorySeparatorChar + "| ", r_s ( "_TMP" ) );
        Assert.Equal ( "3.14159265358979|+", r_s ( "_PI" ) );
        Assert.Equal ( "ABCDEFGHIJKLMNOPQRSTUVWXYZ| ", r_s ( "_STRING_A_Z" ) );
        Assert.Equal ( "A| ", r_s ( "_A1" ) );
        Assert.Equal ( "i_test_t.abcd| ", r_s ( "_MP_ABCD" ) );
        // WITH NO COLUMNS, _SELECT## GIVES SELECT ' '.
        Assert.Equal ( "SELECT ' '| ", r_s ( "_SELECT##" ) );
    }

    [Theory]
    [InlineData ( "_A27", "!not found (data name) (_A27)" )]
    [InlineData ( "_A_1", "!not found (data name) (_A_1)" )]
    [InlineData ( "_SELECT0", "!bad number count[0]" )]
    [InlineData ( "_WHERE1", "!over (_WHERE1 > _SET_COUNT(-1))" )]
    [InlineData ( "_NOPE", "!not found (data name) (_NOPE)" )]
    [InlineData ( "_TABLE", "!not found (data name) (_TABLE)" )]
    [InlineData ( "_9", "!bad (data count[9])" )]
    public void system_name_errors ( string name_s, string want_s )
    {
        // _A1 IS A (ABOVE), BUT _A27 AND _A_1 ARE NOT FOUND. _WHERE1 IS OVER BECAUSE NO SET COUNT
        // HAS BEEN MADE (-1).
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    [Theory]
    [InlineData ( "_CONCAT(A;B;C)", "A||B||C" )]
    [InlineData ( "_DATE(D)", "TO_DATE(D,'YYYYMMDD')" )]
    [InlineData ( "_DAY_CHAR(D;3)", "(TO_DATE(D,'YYYYMMDD')+(3))" )]
    [InlineData ( "_DAY_DATE(D;3)", "(D+(3))" )]
    [InlineData ( "_WEEK_CHAR(D)", "(EXTRACT(DOW FROM TO_DATE(D,'YYYYMMDD'))+1)" )]
    [InlineData ( "_FIND(A;B)", "POSITION(B IN A)" )]
    [InlineData ( "_DIV(A;B)", "TRUNC(A/B)" )]
    [InlineData ( "_MOD((QTY);5)", "MOD(12,5)" )]
    [InlineData ( "_REPEAT(A;3)", "REPEAT(A,3)" )]
    [InlineData ( "_R(ABCA;A;X)", "XBCX" )]
    [InlineData ( "_L(ABC)", "abc" )]
    [InlineData ( "_P(ABC)", "Abc" )]
    [InlineData ( "_FUNC(F;A;B)", "F(A,B)" )]
    [InlineData ( "_SQRT(2)", "SQRT(2)" )]
    [InlineData ( "_NVL(A;0)", "COALESCE(A,0)" )]
    [InlineData ( "_(SUBSTR", "SUBSTRING(" )]
    [InlineData ( "_UPPER(.A)", "UPPER(.A)" )]
    [InlineData ( "_CONCAT(\"NAME\";'X')", "'AB''CDEF'||'X'" )]
    [InlineData ( "_O_IF(W.X=F.Y)", "IF X=Y THEN BEGIN" )]
    [InlineData ( "_O_SET(W.X(=)W.+1)", "X:=X+1;" )]
    [InlineData ( "_O_INTO(W.A;C1;F.B;C2)", "C1,C2 INTO A,B" )]
    [InlineData ( "_JSON(QTY;NAME)", "{\"QTY\":12,\"NAME\":\"AB'CDEF\"}" )]
    [InlineData ( "_XML_L(NAME;QTY)", "<name qty=\"12\">AB'CDEF</name>" )]
    public void sql_builders_for_postgresql ( string name_s, string want_s )
    {
        Assert.Equal ( want_s, pr.get_data_s ( name_s ) );
    }

    // TWO TABLE COLUMNS AS A TABLE'S READ LEAVES THEM IN DA_DATA_A (SLOT 0 IS RESERVED): K1 SORTED
    // DOWN (D), GROUPED (G); NOTE LEFT OUT OF ORDER (C).
    [Fact]
    public void numbered_sql_parts ( )
    {
        // ADD_DA RETURNS THE ITEM IT ADDS. WITH SLOT 0 RESERVED, K1 IS NUMBER 1 AND NOTE IS NUMBER
        // 2, SO _NAME2 IS NOTE AND _NAME3 IS PAST THE END.
        ii_data_l k1_n = z.add_da ( pr.da_data_a, new ii_data_l ( z ) ), note_n = z.add_da ( pr.da_data_a, new ii_data_l ( z ) );
        k1_n.name_s = "K1";
        k1_n.mark3_s = "D";
        k1_n.mark4_s = "G";
        note_n.name_s = "NOTE";
        note_n.mark3_s = "C";
        Assert.Equal ( "NOTE| ", r_s ( "_NAME2" ) );
        Assert.Equal ( "!bad number count[3]", r_s ( "_NAME3" ) );
        // K1 IS MARKED D, SO _ORDER1 IS "ORDER BY 1 DESC". NOTE IS MARKED C, SO _ORDER2 IS EMPTY.
        Assert.Equal ( "ORDER BY 1 DESC| | ", r_s ( "_ORDER1" ) + r_s ( "_ORDER2" ) );
        Assert.Equal ( "| ", r_s ( "_UNION1" ) );
        Assert.Equal ( "UNION| ", r_s ( "_UNION2" ) );
        Assert.Equal ( "!over (_FROM1 > _FROM_COUNT(0))", r_s ( "_FROM1" ) );
        Assert.Equal ( "| ", r_s ( "_LEFT1" ) );
        Assert.Equal ( "2|+", r_s ( "_ORDER_COUNT" ) );
        // _SELECT2 BEGINS WITH A COMMA. ONLY K1 IS MARKED G, SO _GROUP2 IS EMPTY, AND _1 GIVES THE
        // NAME OF COLUMN 1.
        Assert.Equal ( "SELECT K1| ,NOTE| GROUP BY K1| | K1| ", r_s ( "_SELECT1" ) + r_s ( "_SELECT2" ) + r_s ( "_GROUP1" ) + r_s ( "_GROUP2" ) + r_s ( "_1" ) );
        // CONTROL=CUBE (C_CUBE_31) OPENS CUBE( IN _GROUP1, AND _ORDER1 CLOSES IT.
        pr.CONTROL_IX [ 31 ] = 1;
        Assert.Equal ( "GROUP BY CUBE(K1| )| ", r_s ( "_GROUP1" ) + r_s ( "_ORDER1" ) );
    }

    [Fact]
    public void continue_puts_its_text_before_the_next_call ( )
    {
        // _CONTINUE GIVES NOTHING AND HOLDS "A". THE NEXT CALL GETS IT AS ITS FIRST PART (A||B),
        // AND THE CALL AFTER THAT NO LONGER SEES IT.
        Assert.Equal ( "", pr.get_data_s ( "_CONTINUE(A;)" ) );
        Assert.Equal ( "A||B", pr.get_data_s ( "_CONCAT(B)" ) );
        Assert.Equal ( "B||C", pr.get_data_s ( "_CONCAT(B;C)" ) );
    }

    [Theory]
    [InlineData ( "_SUBSTR(A;2)", "!under (parameter count) (2<3)(_SUBSTR(A;2))" )]
    [InlineData ( "_MOD((NOPE);5)", "!not found (data name) (NOPE) (_MOD((NOPE);5))" )]
    [InlineData ( "_JSON(QTY;NOPE)", "!not found (data name) NOPE (_JSON(QTY;NOPE))" )]
    [InlineData ( "_ABC)", "!not found (data name) (_ABC))" )]
    public void builder_errors ( string name_s, string want_s )
    {
        // A BUILDER'S ERROR ENDS WITH THE WHOLE NAME IN PARENTHESES. _SUBSTR NEEDS THREE
        // PARAMETERS AND GETS TWO.
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    // THE ORDER RULES OF THE SHIPPED CODE (D M P SWAP _FIND, D M SWAP _DAY_*, I SWAPS ATAN2, O CASTS
    // THE FLOATING FUNCTIONS AND PADS FOR _REPEAT, M ASSIGNS IN _O_INTO); ONE ROW A BRANCH.
    [Theory]
    [InlineData ( 'O', "_FIND(A;B)", "INSTR(A,B)" )]
    [InlineData ( 'M', "_DAY_CHAR(D;3)", "DATEADD(DAY,3,CONVERT(DATE,D,112))" )]
    [InlineData ( 'I', "_DAY_CHAR(D;3)", "(DATE(SUBSTR(D,1,4)||'-'||SUBSTR(D,5,2)||'-'||SUBSTR(D,7,2))+(3) DAYS)" )]
    [InlineData ( 'I', "_ATAN2(Y;X)", "ATAN2(X,Y)" )]
    [InlineData ( 'M', "_ATAN2(Y;X)", "ATN2(Y,X)" )]
    [InlineData ( 'O', "_SQRT(2)", "CAST(SQRT(2) AS BINARY_DOUBLE)" )]
    [InlineData ( 'O', "_REPEAT(A;3)", "RPAD(A,LENGTH(A)*3,A)" )]
    [InlineData ( 'M', "_REPEAT(A;3)", "REPLICATE(A,3)" )]
    [InlineData ( 'M', "_(TRIM", "LTRIM(RTRIM(" )]
    [InlineData ( 'M', "_)TRIM", "))" )]
    [InlineData ( 'M', "_O_INTO(W.A;C1;F.B)", "@A=C1,@B=B" )]
    [InlineData ( 'D', "_O_INTO(W.A;C1)", "C1" )]
    [InlineData ( 'M', "_MX", "I_TEST_T.dbo." )]
    public void each_database_letter ( char db_c, string name_s, string want_s )
    {
        // DB_C BELONGS TO THIS TEST'S OWN Z, SO THE LETTER DOES NOT REACH OTHER TESTS.
        z.db_c = db_c;
        Assert.Equal ( want_s, pr.get_data_s ( name_s ) );
    }

    [Theory]
    [InlineData ( "_VE&QTY", "QTY=12|-" )]
    [InlineData ( "_VGE&QTY", "QTY>=12|-" )]
    [InlineData ( "_VLG&QTY", "QTY<>12|-" )]
    [InlineData ( "_VCE&QTY", "=12|-" )]
    [InlineData ( "_VE&NAME", "NAME='AB''CDEF'| " )]
    [InlineData ( "_L&NAME", "NAME LIKE 'AB''CDEF%'| " )]
    [InlineData ( "_I&NAME", "NAME LIKE '%AB''CDEF%'| " )]
    [InlineData ( "_E&NAME", "NAME LIKE '%AB''CDEF'| " )]
    [InlineData ( "_NE&T.A", "A=T.A| " )]
    [InlineData ( "_NRE&A", "!not found (data name) (_NRE&A)" )]
    [InlineData ( "_VE&NOPE", "!not found (data name) (_VE&NOPE)" )]
    [InlineData ( "_QE&QTY", "!not found (data name) (_QE&QTY)" )]
    [InlineData ( "_VX&QTY", "!not found (data name) (_VX&QTY)" )]
    public void comparison_and_like_forms ( string name_s, string want_s )
    {
        // V PUTS THE ITEM'S VALUE AFTER THE OPERATOR (E IS =, GE IS >=, LG IS <>), AND CE LEAVES
        // OUT THE NAME. TEXT IS QUOTED WITH ITS QUOTE DOUBLED. L, I AND E ARE LIKE WITH % AFTER,
        // ON BOTH SIDES, AND BEFORE. NE PUTS THE GIVEN NAME ON THE RIGHT. UNKNOWN LETTERS ARE NOT
        // FOUND.
        Assert.Equal ( want_s, r_s ( name_s ) );
    }

    [Fact]
    public void prefixes_and_the_dollar_retry ( )
    {
        Assert.Equal ( "!not found (data name) (##NOPE)", r_s ( "#NOPE" ) );
        // WITH SW 0, A # NAME THAT IS NOT FOUND GIVES AN EMPTY TRUE RESULT INSTEAD OF AN ERROR.
        Assert.Equal ( "| ", r_s ( "#NOPE", 0 ) );
        // WITH ONE PROGRAM A $ NAME THAT IS NOT FOUND IS STILL TRUE.
        Assert.Equal ( "| ", r_s ( "$NOPE" ) );
        // A SECOND PROGRAM ON THE LIST READS THE FIRST ONE'S ITEMS AS $NAME, AND A PLAIN NAME IT
        // LACKS IS TRIED AGAIN AS $NAME.
        ii_z_mt_l mt = new ii_z_mt_l ( z );
        ii_program_l pr2 = new ii_program_l ( );
        pr2.set_z_v ( z, mt );
        z.add_pr ( mt.program_list_n.pr_a, pr );
        z.add_pr ( mt.program_list_n.pr_a, pr2 );
        Assert.Equal ( "12|-", r_s ( pr2, "$QTY" ) );
        Assert.Equal ( "12|-", r_s ( pr2, "QTY" ) );
        Assert.Equal ( "!not found (data name) ($NOPE)", r_s ( pr2, "$NOPE" ) );
        mt.program_c = 'T';
        // WITH PROGRAM_C 'T', THE $ AND ! PREFIXES ARE REFUSED.
        Assert.Equal ( "!bad (data name time-job $..) ($QTY)", r_s ( pr2, "$QTY" ) );
        Assert.Equal ( "!bad (data name time-job !..) (!X)", r_s ( pr2, "!X" ) );
    }

    // THE P TEXTS OF THE BUILDERS RUN ON THE POSTGRESQL OF II_SETTING.TXT.
    [Fact]
    public void postgresql_runs_the_builders_sql ( )
    {
        string sql_s = "SELECT ";
        foreach ( string name_s in new[] { "_SUBSTR('ABCDEF';2;3)", "_CONCAT('A';'B')", "_DAY_CHAR('20240131';3)",
            "_WEEK_CHAR('20240128')", "_FIND('ABCDEF';'CD')", "_DIV(7;2)", "_MOD(7;3)", "_ROUNDUP(123.451;2)",
            "_ROUNDUP(123.4;-1)", "_REPEAT('AB';2)", "_POWER(2;3)", "_NVL(NULL;1)", "_LENGTH((_NOW17))" } )
        {
            // EACH RESULT IS CAST TO VARCHAR(20), SO ALL THE COLUMNS COME BACK AS TEXT IN THE
            // ORDER OF THE LIST.
            sql_s += ( "SELECT " == sql_s ? "" : "," ) + "CAST(" + pr.get_data_s ( name_s ) + " AS VARCHAR(20))";
        }
        ii_z_mt_l mt = new ii_z_mt_l ( z );
        // SQL_DBO_ZZZZ1 GIVES 0 ON SUCCESS. OTHERWISE THE MESSAGE SHOWS ERR_S AND THE DATABASE
        // ERROR.
        Assert.True ( 0 == mt.sql_n.sql_dbo_zzzz1 ( sql_s + pr.get_data_s ( "_FROM_DUAL" ) ), z.err_s + " " + z.db_error_s );
        // THE LAST COLUMN IS 17, THE LENGTH OF _NOW17.
        Assert.Equal ( "BCD|AB|2024-02-03|1|3|3|1|123.46|130|ABAB|8|1|17", string.Join ( "|", mt.sql_n.s_sql_a.ToArray ( ) ) );
    }
}
