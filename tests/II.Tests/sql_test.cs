/*
 * RUNS EACH TEST AGAINST THE POSTGRESQL DATABASE AND, FOR THE URL CASES, A ONE-SHOT HTTP LISTENER
 * ON 127.0.0.1. XUNIT BUILDS A NEW INSTANCE FOR EVERY TEST, SO THE CONSTRUCTOR POINTS II_DRIVE AT
 * A FRESH TEMP FOLDER, BUILDS Z AND MT, RECREATES THREE TABLES, SEEDS THE ETC-TABLE ROWS KEYED
 * SQL_TEST AND COMMITS BEFORE EACH TEST. TESTS PASS SQL OR SCRIPT LINES IN AND READ RESULTS BACK
 * FROM S_A AND FROM FIELDS OF Z. DISPOSE THEN DROPS THE TABLES AND ROWS THROUGH A NEW Z AND
 * DELETES THE FOLDER.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// THE DATABASE (II_SQL2P_L, II_SQL2X_L, II_PROGRAM_SQL_L) ON THE POSTGRESQL THAT .CI/SERVERS STARTS, AS
// II_SETTING.TXT NAMES IT, AND II_URL_L AGAINST AN HTTP SERVER ON 127.0.0.1 THAT THE TEST STARTS.
[Collection ( "sql" )]
public class sql_test : IDisposable
{
    /// <summary>
    /// THE "N" FORMAT GIVES 32 HEX DIGITS WITH NO HYPHENS, SO EVERY INSTANCE GETS ITS OWN FOLDER
    /// NAME.
    /// </summary>
    readonly string drive_s = Path.Combine ( Path.GetTempPath ( ), "ii_sql_" + Guid.NewGuid ( ).ToString ( "N" ) );
    /// <summary>
    /// BUILT ONCE PER TEST; TESTS READ ERROR TEXT, COUNTS AND CODES FROM ITS FIELDS AFTER EACH
    /// CALL.
    /// </summary>
    readonly ii_z_l z;
    readonly ii_z_mt_l mt;
    /// <summary>
    /// THE ONE CELL LIST THAT EVERY CALL RECEIVES; THE ASSERTIONS EXPECT EACH CALL TO LEAVE ONLY
    /// ITS OWN CELLS IN IT.
    /// </summary>
    readonly ArrayList s_a = new ArrayList ( );

    /// <summary>
    /// THE SEED: SQL_T1 HAS THREE ROWS WITH PLUM MARKED Z_CANCEL '1', SQL_T2 HAS TWO, AND THE ETC
    /// TABLE GETS THREE SQL_TEST LINES, OF WHICH 00003 IS CANCELLED.
    /// </summary>
    public sql_test ( )
    {
        Environment.SetEnvironmentVariable ( "II_DRIVE", drive_s );
        z = new ii_z_l ( "II" );
        mt = new ii_z_mt_l ( z );
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // THE DROP AND THE DELETE COME FIRST, SO A RUN WHOSE DISPOSE NEVER RAN STILL STARTS FROM
        // THE SAME ROWS INSTEAD OF FAILING ON DUPLICATES.
        foreach ( string sql_s in new[] { "DROP TABLE IF EXISTS sql_t1, sql_t2, sql_t3",
            "CREATE TABLE sql_t1 (k1 int, k2 char(3), name varchar(20), price numeric(7,2), day date, z_cancel char(1), PRIMARY KEY (k1, k2), UNIQUE (name))",
            "CREATE TABLE sql_t2 (k1 int PRIMARY KEY, note text, z_cancel char(1))",
            "CREATE TABLE sql_t3 (a varchar(5), b timestamp)",
            "INSERT INTO sql_t1 VALUES (1,'A','apple',1.5,'2024-02-03',' '),(2,'B','pear',2,NULL,' '),(3,'C','plum',3,NULL,'1')",
            "INSERT INTO sql_t2 VALUES (1,'first',' '),(2,'second',' ')",
            "CREATE SCHEMA IF NOT EXISTS i_test_r",
            "CREATE TABLE IF NOT EXISTS i_test_r.zzzzzz_etc_table (system_key1 varchar(40), system_key2 varchar(40), system_etc varchar(200), z_cancel char(1))",
            "DELETE FROM i_test_r.zzzzzz_etc_table WHERE system_key1='ZZZZZZ_COPY' AND system_key2 LIKE 'SQL_TEST %'",
            "INSERT INTO i_test_r.zzzzzz_etc_table VALUES ('ZZZZZZ_COPY','SQL_TEST                 00002','TABLE=X5,sql_t2',' '),"
                + "('ZZZZZZ_COPY','SQL_TEST                 00001','LEFT=X6,sql_t2',' '),('ZZZZZZ_COPY','SQL_TEST                 00003','LEFT=X7,sql_t3','1')" } )
        {
            // ANY STATEMENT THAT DOES NOT RETURN 0 STOPS THE TEST, WITH ERR_S AS THE MESSAGE.
            Assert.True ( 0 == sql_i ( p, sql_s ), z.err_s );
        }
        // COMMIT KEEPS THE SEED, WHATEVER A TEST LATER ENDS ITS OWN TRANSACTIONS WITH.
        p.close_v ( z.COMMIT );
        // MADE LAST, SO THAT A SERVER THAT FAILS ABOVE LEAVES NO FOLDER BEHIND.
        Directory.CreateDirectory ( Path.Combine ( drive_s, "I", "TMP" ) );
    }

    /// <summary>
    /// RUNS AFTER EVERY TEST.
    /// </summary>
    public void Dispose ( )
    {
        // A TEST MAY HAVE CHANGED Z'S SERVER SETTINGS: A NEW ONE DROPS WHAT THE CONSTRUCTOR MADE.
        ii_z_l z_n = new ii_z_l ( "II" );
        ii_sql2p_l p = new ii_sql2p_l ( z_n, new ii_z_mt_l ( z_n ) );
        // BOTH STATEMENTS GO IN ONE CALL, JOINED BY A SEMICOLON.
        p.sql ( s_a, "SQL", z_n.db_user_s, z_n.db_password_s, "DROP TABLE IF EXISTS sql_t1, sql_t2, sql_t3;"
            + "DELETE FROM i_test_r.zzzzzz_etc_table WHERE system_key1='ZZZZZZ_COPY' AND system_key2 LIKE 'SQL_TEST %'", "", "", "", "" );
        p.close_v ( z_n.COMMIT );
        // RECURSIVE, SO THE SCRIPT AND EVERY FILE WRITTEN UNDER I/TMP GO WITH THE FOLDER.
        Directory.Delete ( drive_s, true );
    }

    /// <summary>
    /// RUNS IN "SQL" MODE WITH Z'S USER AND PASSWORD AND NO FILE ARGUMENTS; THE TESTS EXPECT 0 ON
    /// SUCCESS AND SW_ERROR_5 ON FAILURE.
    /// </summary>
    int sql_i ( ii_sql2p_l p, string sql_si ) { return p.sql ( s_a, "SQL", z.db_user_s, z.db_password_s, sql_si, "", "", "", "" ); }

    /// <summary>
    /// ROWS RUN ON WITH NO SEPARATOR OF THEIR OWN, SO ROWS (2,'B','pear',NULL) READ "2|B|pear|",
    /// WITH THE NULL AS AN EMPTY LAST CELL.
    /// </summary>
    string cells_s ( ) { return string.Join ( "|", s_a.ToArray ( ) ); }

    // THE INTERPRETER'S START ON A SCRIPT OF THESE LINES; NULL AND ERR_S WHEN FETCH_B FAILS.
    ii_program_l program_n ( params string[] line_sx )
    {
        // EACH CALL OVERWRITES THE SAME SCRIPT FILE.
        string file_s = Path.Combine ( drive_s, "SCRIPT.TXT" );
        File.WriteAllLines ( file_s, line_sx );
        // THE SCRIPT PATH IS HANDED TO THE INTERPRETER AS AN ARGUMENT OF Z.
        z.add_s ( z.s_arg_a, file_s );
        return ixprogram_l.program_n ( z );
    }

    [Fact]
    public void program_joins_its_tables_on_their_index_keys ( )
    {
        // JOIN_KEY=K1 GIVES THE LEFT JOIN ITS ON CLAUSE; INNER'S TRAILING 1 PICKS AN INDEX OF
        // SQL_T1 THAT THE ASSERTION SHOWS TO BE UNIQUE(NAME), SO X3 JOINS ON NAME.
        ii_program_l pr = program_n ( "PROGRAM=OUTPUT,X1,sql_t1", "LEFT=X2,sql_t2", "JOIN_KEY=K1", "INNER=X3,sql_t1,X1,1", "COMMA=X4,sql_t3", "DICTIONARY=sql_t3" );
        Assert.True ( pr != null, z.err_s );
        string nl_s = Environment.NewLine;
        // FOUR PARTS COME FROM PROGRAM, LEFT, INNER AND COMMA; DICTIONARY ADDS NONE.
        Assert.Equal ( "4", pr.get_data_s ( "_FROM_COUNT" ) );
        Assert.Equal ( "FROM sql_t1 X1", pr.get_data_s ( "_FROM1" ) );
        Assert.Equal ( "LEFT OUTER JOIN sql_t2 X2" + nl_s + " ON  X2.K1=X1.K1" + nl_s + " AND X2.Z_CANCEL=' '" + nl_s, pr.get_data_s ( "_FROM2" ) );
        Assert.Equal ( "INNER JOIN sql_t1 X3" + nl_s + " ON  X3.NAME=X1.NAME" + nl_s + " AND X3.Z_CANCEL=' '" + nl_s, pr.get_data_s ( "_FROM3" ) );
        Assert.Equal ( ",sql_t3 X4" + nl_s, pr.get_data_s ( "_FROM4" ) );
        Assert.Equal ( "sql_t1", pr.get_data_s ( "&X1.TABLE" ) );
        Assert.Equal ( "sql_t1", pr.get_data_s ( "_FOREIGN_TABLE" ) );
        // PRICE IS NUMERIC(7,2), SO ITS FIRST LENGTH IS 7.
        Assert.Equal ( "7", pr.get_data_s ( "&X1.PRICE@LENGTH1" ) );
        // A DICTIONARY NAME IS ASKED IN CAPITALS BUT ANSWERS WITH THE COLUMN IN THE CASE THE
        // CATALOG HOLDS.
        Assert.Equal ( "SQL_T3.a", pr.get_data_s ( "&SQL_T3.A" ) );
        // THE SQL THAT THE NAMES MAKE RUNS ON THE SERVER.
        ii_program_sql_l sql_n = new ii_z_mt_l ( z ).sql_n;
        // X1.Z_CANCEL=' ' DROPS PLUM; APPLE AND PEAR EACH JOIN THEIR SQL_T2 NOTE, AND THE INNER
        // SELF-JOIN ON NAME KEEPS BOTH, SO FOUR CELLS COME BACK.
        Assert.Equal ( 0, sql_n.sql_dbo_zzzz1 ( "SELECT " + pr.get_data_s ( "&X1.NAME" ) + "," + pr.get_data_s ( "&X2.NOTE" ) + " "
            + pr.get_data_s ( "_FROM1" ) + " " + pr.get_data_s ( "_FROM2" ) + pr.get_data_s ( "_FROM3" ) + " WHERE X1.Z_CANCEL=' ' ORDER BY 1" ) );
        Assert.Equal ( "apple|first|pear|second", string.Join ( "|", sql_n.s_sql_a.ToArray ( ) ) );
    }

    [Fact]
    public void today_is_the_servers_date_in_any_time_zone_of_the_client ( )
    {
        ii_program_l pr = program_n ( "PROGRAM=NOT" );
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // THE SERVER'S OWN DATE, AS YYYYMMDD, INTO S_A BEFORE ANY TIME ZONE CHANGES.
        Assert.Equal ( 0, sql_i ( p, "SELECT TO_CHAR(CURRENT_DATE,'YYYYMMDD')" ) );
        p.close_v ( z.COMMIT );
        // SAVED SO THE FINALLY BLOCK PUTS THE PROCESS'S TZ BACK, EVEN AFTER A FAILED ASSERTION.
        string tz_s = Environment.GetEnvironmentVariable ( "TZ" );
        try
        {
            // ONE OF THE TWO IS ON ANOTHER DAY THAN UTC AT ANY HOUR.
            foreach ( string s in new[] { "Etc/GMT-14", "Etc/GMT+12" } )
            {
                Environment.SetEnvironmentVariable ( "TZ", s );
                // WITHOUT THIS, TIMEZONEINFO.LOCAL KEEPS THE ZONE IT READ BEFORE TZ CHANGED.
                TimeZoneInfo.ClearCachedData ( );
                Assert.Equal ( cells_s ( ), pr.get_data_s ( "_TODAY" ) );
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable ( "TZ", tz_s );
            TimeZoneInfo.ClearCachedData ( );
        }
    }

    [Fact]
    public void program_from_and_copy_of_lines_kept_in_the_etc_table ( )
    {
        // COPY=@SQL_TEST BRINGS IN THE ETC ROWS WITH KEY1 ZZZZZZ_COPY AND KEY2 BEGINNING
        // "SQL_TEST".
        ii_program_l pr = program_n ( "PROGRAM=OUTPUT", "FROM=X1,sql_t1", "COPY=@SQL_TEST" );
        Assert.True ( pr != null, z.err_s );
        // THE LINES COME IN THEIR SEQUENCE, WITHOUT THE CANCELLED ONE.
        Assert.Equal ( "2", pr.get_data_s ( "_FROM_COUNT" ) );
        Assert.StartsWith ( "LEFT OUTER JOIN sql_t2 X6", pr.get_data_s ( "_FROM2" ) );
        // X5 EXISTS ONLY THROUGH THE COPIED TABLE LINE.
        Assert.Equal ( "X5.note", pr.get_data_s ( "&X5.NOTE" ) );
    }

    /// <summary>
    /// THE THIRD CASE FAILS BECAUSE SQL_T3 HAS NO INDEX FOR THE LEFT JOIN TO USE.
    /// </summary>
    [Theory]
    [InlineData ( "PROGRAM=OUTPUT,X1,sql_nothing", "", "not found (table) (sql_nothing)" )]
    [InlineData ( "PROGRAM=OUTPUT,X1,sql_t1", "COPY=@NOTHING", "not found ZZZZZZ_ETC_TABLE/ZZZZZZ_COPY(NOTHING)" )]
    [InlineData ( "PROGRAM=OUTPUT,X1,sql_t1", "LEFT=X2,sql_t3", "not found (index) (0)" )]
    public void program_on_a_table_or_key_that_is_not_there_fails ( string line1_s, string line2_s, string err_s )
    {
        // THE SCRIPT MUST NOT LOAD; THE TEXT IN ERR_S NAMES WHAT WAS MISSING.
        Assert.Null ( program_n ( line1_s, line2_s, "TABLE=X9,sql_t1" ) );
        Assert.Equal ( err_s, z.err_s );
    }

    [Fact]
    public void select_fills_the_list_row_after_row_with_its_counts ( )
    {
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        Assert.Equal ( 0, sql_i ( p, "SELECT k1, k2, name, day FROM sql_t1 WHERE k1 < 3 ORDER BY k1" ) );
        // TWO ROWS PASS K1 < 3; FOUR COLUMNS ARE NAMED.
        Assert.Equal ( 2, z.db_record_cnt );
        Assert.Equal ( 4, z.db_column_cnt );
        // A DATE COMES BACK AS YYYYMMDD, A NULL DATE AS AN EMPTY CELL.
        Assert.Equal ( "1|A|apple|20240203|2|B|pear|", cells_s ( ) );
        // SQL_S KEEPS THE LAST STATEMENT SENT.
        Assert.Equal ( "SELECT k1, k2, name, day FROM sql_t1 WHERE k1 < 3 ORDER BY k1", z.sql_s );
        // SQL_LIMIT STOPS AT ITS ROWS FOR ONE CALL ONLY.
        z.sql_limit = 2;
        Assert.Equal ( 0, sql_i ( p, "SELECT k1 FROM sql_t1 ORDER BY k1" ) );
        Assert.Equal ( "1|2", cells_s ( ) );
        // THE CALL PUT SQL_LIMIT BACK TO 0, SO THE NEXT SELECT IS NOT CUT.
        Assert.Equal ( 0, z.sql_limit );
        Assert.Equal ( 0, sql_i ( p, "SELECT k1, z_cancel FROM sql_t1 ORDER BY k1" ) );
        // PLUM IS THE ONE ROW WITH Z_CANCEL '1'.
        Assert.Equal ( 1, z.db_cancel );
        p.close_v ( z.COMMIT );
    }

    /// <summary>
    /// "OT" REPLACES THE FILE, SO NONE OF ITS OLD LINE IS EXPECTED BEFORE THE ROWS.
    /// </summary>
    [Theory]
    [InlineData ( "OT", "" )]
    public void file_output_writes_one_line_a_row ( string add_s, string before_s )
    {
        string file_s = Path.Combine ( drive_s, "I", "TMP", "OUT.CSV" );
        File.WriteAllText ( file_s, "old\n" );
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // FILE MODE SENDS THE ROWS TO FILE_S, ONE COMMA-SEPARATED LINE A ROW ENDING IN "\n", AND
        // LEAVES S_A EMPTY.
        Assert.Equal ( 0, p.sql ( s_a, "FILE", z.db_user_s, z.db_password_s, "SELECT k1, name FROM sql_t1 ORDER BY k1", file_s, add_s, ",U", "" ) );
        Assert.Equal ( before_s + "1,apple\n2,pear\n3,plum\n", File.ReadAllText ( file_s ) );
        Assert.Equal ( 0, s_a.Count );
        p.close_v ( z.COMMIT );
    }

    [Fact]
    public void file_output_that_may_not_replace_a_file_fails ( )
    {
        string file_s = Path.Combine ( drive_s, "I", "TMP", "OUT.CSV" );
        File.WriteAllText ( file_s, "old\n" );
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // WITH NO "OT" AN EXISTING FILE IS AN ERROR, AND THE FILE KEEPS ITS OLD TEXT.
        Assert.Equal ( z.SW_ERROR_5, p.sql ( s_a, "FILE", z.db_user_s, z.db_password_s, "SELECT 1", file_s, "", ",U", "" ) );
        Assert.Equal ( "old\n", File.ReadAllText ( file_s ) );
        p.close_v ( z.COMMIT );
    }

    [Fact]
    public void begin_tran_commit_and_rollback ( )
    {
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // THE TRAN AND TRANSACTION WORDS ARE ACCEPTED AS TEXT, WHATEVER THE SPACING, AS THE SECOND
        // BEGIN SHOWS.
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (3,'rolled',' ')" );
        // A SECOND BEGIN INSIDE THE TRANSACTION IS IGNORED, SO ONE ROLLBACK UNDOES BOTH INSERTS.
        sql_i ( p, "BEGIN  TRANSACTION" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (4,'rolled',' ')" );
        Assert.Equal ( 0, sql_i ( p, "ROLLBACK TRAN" ) );
        sql_i ( p, "SELECT count(*) FROM sql_t2" );
        // ONLY THE TWO SEEDED ROWS ARE LEFT.
        Assert.Equal ( "2", cells_s ( ) );
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (5,'kept',' ')" );
        Assert.Equal ( 0, sql_i ( p, "COMMIT TRAN" ) );
        // A ROLLBACK WITH NO TRANSACTION OPEN DOES NOTHING.
        Assert.Equal ( 0, sql_i ( p, "ROLLBACK TRAN" ) );
        // A COMMIT THAT THE SERVER REFUSES IS AN ERROR.
        sql_i ( p, "CREATE TEMP TABLE sql_t4 (k int UNIQUE DEFERRABLE INITIALLY DEFERRED)" );
        // A DEFERRED UNIQUE CONSTRAINT IS CHECKED ONLY AT COMMIT, SO THE DUPLICATE INSERT PASSES
        // AND THE COMMIT FAILS WITH 23505, UNIQUE VIOLATION.
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t4 VALUES (1),(1)" );
        Assert.Equal ( z.SW_ERROR_5, sql_i ( p, "COMMIT TRAN" ) );
        Assert.Contains ( "23505", z.err_s );
        // ROW 5 WAS COMMITTED BEFORE THE FAILED TRANSACTION, SO IT OUTLIVES THIS ROLLBACK.
        p.close_v ( z.ROLLBACK );
        sql_i ( p, "SELECT note FROM sql_t2 WHERE k1=5" );
        Assert.Equal ( "kept", cells_s ( ) );
        p.close_v ( z.COMMIT );
    }

    [Fact]
    public void close_v_ends_the_transaction_as_told_and_the_next_sql_opens_again ( )
    {
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (6,'closed',' ')" );
        p.close_v ( z.COMMIT );
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (7,'closed',' ')" );
        p.close_v ( z.ROLLBACK );
        // ROW 6 WAS COMMITTED BY CLOSE_V AND ROW 7 ROLLED BACK, SO ONLY 6 COMES BACK.
        Assert.Equal ( 0, sql_i ( p, "SELECT k1 FROM sql_t2 WHERE note='closed'" ) );
        Assert.Equal ( "6", cells_s ( ) );
        p.close_v ( z.COMMIT );
    }

    [Fact]
    public void connection_is_reused_and_opened_anew_for_another_user ( )
    {
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        // A SESSION SETTING LIVES AS LONG AS THE SESSION: A CLOSED CONNECTION IS RESET.
        sql_i ( p, "SELECT set_config('ii.mark','1',false)" );
        sql_i ( p, "BEGIN TRAN" );
        sql_i ( p, "INSERT INTO sql_t2 VALUES (8,'user',' ')" );
        sql_i ( p, "SELECT current_setting('ii.mark',true)" );
        Assert.Equal ( "1", cells_s ( ) );
        // ANOTHER USER CLOSES THE CONNECTION WITH COMMIT AND LOGS IN AS THAT USER.
        Assert.Equal ( z.SW_ERROR_5, p.sql ( s_a, "SQL", "i_nobody", "x", "SELECT 1", "", "", "", "" ) );
        // POSTGRESQL'S 28P01, INVALID PASSWORD, WITH A P IN FRONT.
        Assert.Equal ( "P28P01", z.db_error_s );
        // AN EMPTY MARK SHOWS A NEW SESSION, SINCE CURRENT_SETTING WITH TRUE GIVES NULL FOR A
        // MISSING SETTING; ROW 8 SHOWS THE OLD ONE WAS COMMITTED.
        Assert.Equal ( 0, sql_i ( p, "SELECT current_setting('ii.mark',true), (SELECT note FROM sql_t2 WHERE k1=8)" ) );
        Assert.Equal ( "|user", cells_s ( ) );
        p.close_v ( z.COMMIT );
        // AN OPEN THAT FAILS IS TRIED AGAIN BY THE NEXT CALL.
        Assert.Equal ( z.SW_ERROR_5, p.sql ( s_a, "SQL", z.db_user_s, "x", "SELECT 1", "", "", "", "" ) );
        Assert.Equal ( 0, sql_i ( p, "SELECT 1" ) );
        p.close_v ( z.COMMIT );
    }

    /// <summary>
    /// DB_ERROR_S IS THE POSTGRESQL SQLSTATE WITH A P IN FRONT; DB_I_ERROR_S NAMES THE CASE, AND
    /// DIVISION BY ZERO FALLS TO PLAIN "ERROR".
    /// </summary>
    [Theory]
    [InlineData ( "SELECT * FROM sql_nothing", "P42P01", "NOT_EXIST" )]
    [InlineData ( "CREATE TABLE sql_t2 (a int)", "P42P07", "EXIST" )]
    [InlineData ( "INSERT INTO sql_t2 VALUES (1,'again',' ')", "P23505", "DUPLICATE_KEY" )]
    [InlineData ( "SELECT 1/0", "P22012", "ERROR" )]
    public void an_error_gives_its_codes_and_the_sql ( string sql_s, string error_s, string i_error_s )
    {
        ii_sql2p_l p = new ii_sql2p_l ( z, mt );
        Assert.Equal ( z.SW_ERROR_5, sql_i ( p, sql_s ) );
        Assert.Equal ( error_s, z.db_error_s );
        Assert.Equal ( i_error_s, z.db_i_error_s );
        // OUTSIDE CGI, ERR3_S CARRIES THE FAILING SQL WORD FOR WORD.
        Assert.Equal ( sql_s, z.err3_s );
        Assert.NotEqual ( "", z.err_s );
        // A CGI RUN KEEPS THE SQL OUT OF ERR3_S.
        z.sw_cgi = 1;
        sql_i ( p, sql_s );
        Assert.Equal ( "", z.err3_s );
        p.close_v ( z.COMMIT );
    }

    [Fact]
    public void odbc_runs_the_same_through_unixodbc ( )
    {
        // THE ODBC CONNECTION STRING HAS NO DRIVER=, SO SERVER_NAME_S CARRIES IT (AND UID=, WHICH
        // PSQLODBC READS WHERE IT IGNORES "USER ID"); THE DATABASE IS THE SYSTEM NAME AS IT IS.
        z.db_c = 'X';
        z.server_name_s = "127.0.0.1;Driver={PostgreSQL Unicode};UID=" + z.db_user_s;
        z.system_s = "i_test";
        ii_sql2x_l x = new ii_sql2x_l ( z, mt );
        // THE SAME ARGUMENTS AS SQL_I, THROUGH THE ODBC CLASS.
        Func<string, int> sql_x = sql_s => x.sql ( s_a, "SQL", z.db_user_s, z.db_password_s, sql_s, "", "", "", "" );
        Assert.Equal ( 0, sql_x ( "SELECT k1, name, day FROM sql_t1 ORDER BY k1" ) );
        // DATES AND NULLS COME BACK IN THE SAME FORM AS ON THE NATIVE PATH.
        Assert.Equal ( "1|apple|20240203|2|pear||3|plum|", cells_s ( ) );
        Assert.Equal ( 3, z.db_record_cnt );
        Assert.Equal ( 3, z.db_column_cnt );
        sql_x ( "BEGIN TRAN" );
        sql_x ( "INSERT INTO sql_t2 VALUES (9,'odbc',' ')" );
        sql_x ( "ROLLBACK TRAN" );
        sql_x ( "SELECT count(*) FROM sql_t2 WHERE k1=9" );
        Assert.Equal ( "0", cells_s ( ) );
        sql_x ( "CREATE TEMP TABLE sql_t4 (k int UNIQUE DEFERRABLE INITIALLY DEFERRED)" );
        sql_x ( "BEGIN TRAN" );
        sql_x ( "INSERT INTO sql_t4 VALUES (1),(1)" );
        // THE DEFERRED DUPLICATE FAILS AT COMMIT THROUGH ODBC TOO.
        Assert.Equal ( z.SW_ERROR_5, sql_x ( "COMMIT TRAN" ) );
        x.close_v ( z.COMMIT );
        // AN OPEN THAT FAILS IS TRIED AGAIN BY THE NEXT CALL.
        Assert.Equal ( z.SW_ERROR_5, x.sql ( s_a, "SQL", z.db_user_s, "x", "SELECT 1", "", "", "", "" ) );
        Assert.Equal ( z.SW_ERROR_5, sql_x ( "SELECT * FROM sql_nothing" ) );
        // HERE A MISSING TABLE GIVES PLAIN "ERROR", WHERE THE NATIVE PATH GIVES NOT_EXIST.
        Assert.Equal ( "ERROR", z.db_i_error_s );
        Assert.Contains ( "sql_nothing", z.err_s );
        x.close_v ( z.COMMIT );
        // DEBIAN'S ODBCINST.INI HAS COMMLOG=1: THE DRIVER'S LOG OF THIS PROCESS IN THE TEMP FOLDER GOES.
        foreach ( string log_s in Directory.GetFiles ( Path.GetTempPath ( ), "psqlodbc_*" + Environment.UserName
            + System.Diagnostics.Process.GetCurrentProcess ( ).Id + ".log" ) ) File.Delete ( log_s );
    }

    [Fact]
    public void catalog_gives_each_column_its_type_and_lengths ( )
    {
        // TEXT, SIGNED NUMBERS WITH THEIR SCALE, A DATE AND A TIMESTAMP; A TABLE NAMED WITH ITS SCHEMA.
        ii_program_l pr = program_n ( "PROGRAM=OUTPUT,X1,sql_t1", "COMMA=X2,PUBLIC.SQL_T3" );
        Assert.True ( pr != null, z.err_s );
        string s = "";
        // EACH ENTRY IS TYPE1, LENGTH1, A DOT AND LENGTH2 RUN TOGETHER; PRICE, NUMERIC(7,2), READS
        // "-7.2".
        foreach ( string name_s in new[] { "&X1.K1", "&X1.K2", "&X1.PRICE", "&X1.DAY", "&X2.B" } )
            s += pr.get_data_s ( name_s + "@TYPE1" ) + pr.get_data_s ( name_s + "@LENGTH1" ) + "." + pr.get_data_s ( name_s + "@LENGTH2" ) + ";";
        Assert.Equal ( "-10.0; 3.0;-7.2;D8.0;T17.0;", s );
    }

    static int port_i ( )
    {
        // PORT 0 LETS THE SYSTEM PICK A FREE PORT; STOPPING FREES IT FOR THE CALLER.
        TcpListener l = new TcpListener ( IPAddress.Loopback, 0 );
        l.Start ( );
        int port = ( ( IPEndPoint ) l.LocalEndpoint ).Port;
        l.Stop ( );
        return port;
    }

    // SERVES ONE REQUEST AND CLOSES ITS CONNECTION: THE ANSWER IS THE METHOD, THE PATH AND THE BODY.
    static Task serve ( string prefix_s )
    {
        HttpListener h = new HttpListener ( );
        // HTTPLISTENER WANTS A PREFIX ENDING IN "/", WHICH THE CALLERS' PREFIXES DO.
        h.Prefixes.Add ( prefix_s );
        h.Start ( );
        return Task.Run ( ( ) =>
        {
            // BLOCKS ON THE TASK'S THREAD UNTIL THE ONE REQUEST ARRIVES.
            HttpListenerContext c = h.GetContext ( );
            string body_s = new StreamReader ( c.Request.InputStream ).ReadToEnd ( );
            byte[] out_b = Encoding.UTF8.GetBytes ( c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + " " + body_s );
            // NO KEEP-ALIVE AND A SET LENGTH, SO THE CLIENT SEES THE WHOLE BODY AND THE END OF THE
            // CONNECTION.
            c.Response.KeepAlive = false;
            c.Response.ContentLength64 = out_b.Length;
            c.Response.OutputStream.Write ( out_b, 0, out_b.Length );
            c.Response.Close ( );
            h.Stop ( );
        } );
    }

    /// <summary>
    /// WITH NO FILE NAME GIVEN, THE ANSWER IS SAVED UNDER THE URL'S LAST SEGMENT, OR INDEX.HTML
    /// WHEN THE PATH ENDS IN "/".
    /// </summary>
    [Theory]
    [InlineData ( "", "/data/list.txt", "GET", "", "list.txt", "GET /data/list.txt " )]
    [InlineData ( "", "/data/", "GET", "", "INDEX.HTML", "GET /data/ " )]
    [InlineData ( "SAVED.TXT", "/post", "POST", "a=1&b=2", "SAVED.TXT", "POST /post a=1&b=2" )]
    public void url_saves_the_answer_in_the_work_folder ( string file_s, string path_s, string get_post_s, string parameter_s, string saved_s, string answer_s )
    {
        // A NEW PROGRAM OBJECT, SO URL_S CAN ONLY COME FROM THIS CALL.
        mt.program_p = new ii_program_l ( );
        string prefix_s = "http://127.0.0.1:" + port_i ( ) + "/";
        Task t = serve ( prefix_s );
        // THE PREFIX ALREADY ENDS IN "/", SO THE PATH'S OWN LEADING SLASH IS DROPPED.
        Assert.True ( 0 == new ii_url_l ( z, mt ).url ( file_s, "", prefix_s + path_s.Substring ( 1 ), parameter_s, get_post_s ), z.err_s );
        // WAITS AT MOST TEN SECONDS FOR THE SERVER TASK TO FINISH.
        t.Wait ( 10000 );
        Assert.Equal ( saved_s, mt.program_p.url_s );
        Assert.Equal ( answer_s, File.ReadAllText ( Path.Combine ( drive_s, "I", "TMP", saved_s ) ) );
    }

    [Fact]
    public void url_to_an_address_that_does_not_answer_gives_1 ( )
    {
        mt.program_p = new ii_program_l ( );
        // NOTHING LISTENS ON THE FRESHLY FREED PORT, SO THE REQUEST FAILS, GIVES 1 AND SAVES NO
        // FILE.
        Assert.Equal ( 1, new ii_url_l ( z, mt ).url ( "", "", "http://127.0.0.1:" + port_i ( ) + "/x.txt", "", "GET" ) );
        Assert.StartsWith ( "GetResponse():", z.err_s );
        Assert.False ( File.Exists ( Path.Combine ( drive_s, "I", "TMP", "x.txt" ) ) );
    }
}
