using System.Collections;

/// <summary>
/// THE SQL DIALECT BEHIND Z_MT_P.DB_N. EACH FRAGMENT IS ONE ROW WITH ONE TEXT PER DATABASE LETTER
/// Z_P.DB_C, IN THE ORDER OF DB_LETTER_S: P POSTGRESQL, O ORACLE, M SQL SERVER, D MYSQL/MARIADB,
/// I DB2, F FIREBIRD. A ROW IS READ AT EACH USE, SO IT FOLLOWS DB_C AS IT IS NOW; AN UNKNOWN LETTER
/// READS THE P COLUMN.
/// </summary>
public class ii_db_l
{
    public ii_db_l ( ii_z_l z_ni ) { z_p = z_ni; }

    private ii_z_l z_p;
    private const string DB_LETTER_S = "POMDIF";

    private string d_s ( params string[] sx_si )
    {
        int i = z_p.index2c_i ( DB_LETTER_S, z_p.db_c );
        return sx_si [ 0 > i ? 0 : i ];
    }

    // THE CATALOG'S MARK OF A CHECK CONSTRAINT (PG_CONSTRAINT, USER_CONSTRAINTS, SYS.OBJECTS, TABLE_CONSTRAINTS, SYSCAT.TABCONST, RDB$RELATION_CONSTRAINTS).
    public string CHECK_TYPE_S => d_s ( "c", "C", "C", "CHECK", "K", "CHECK" );
    public string admin_s => d_s ( "postgres", "SYSTEM", "sa", "root", "db2inst1", "SYSDBA" );
    // _CONCAT(A;B) IS CL_S + A + C_S + B + CR_S.
    public string cl_s => d_s ( "", "", "", "CONCAT(", "", "" );
    public string c_s => d_s ( "||", "||", "+", ",", "||", "||" );
    public string cr_s => d_s ( "", "", "", ")", "", "" );
    // FUNCTIONS MARKED IN I_ORACLE_A (FLOATING RESULTS) ARE CAST SO THAT ORACLE'S 38 DIGITS FIT THE CLIENT.
    public string cast_oracle1_s => d_s ( "", "CAST(", "", "", "", "" );
    public string cast_oracle2_s => d_s ( "", " AS BINARY_DOUBLE)", "", "", "", "" );
    public string rand_s => d_s ( "RANDOM()", "DBMS_RANDOM.VALUE", "RAND()", "RAND()", "RAND()", "RAND()" );
    public string ceil_s => d_s ( "CEIL", "CEIL", "CEILING", "CEIL", "CEIL", "CEIL" );
    // GROUP BY CUBE1(... CUBE2; AN EMPTY FIRST PART PUTS THE SECOND AFTER THE LIST.
    public string cube1_s => d_s ( "CUBE", "CUBE", "CUBE", "CUBE", "CUBE", "CUBE" );
    public string cube2_s => d_s ( "", "", "", "", "", "" );
    public string rollup1_s => d_s ( "ROLLUP", "ROLLUP", "ROLLUP", "", "ROLLUP", "ROLLUP" );
    public string rollup2_s => d_s ( "", "", "", "WITH ROLLUP", "", "" );
    // A CHARACTER DATE YYYYMMDD AS A DATE: DATE1 X DATE2 X DATE3 X DATE4 (FUNC_DATE_S).
    public string date1_s => d_s ( "TO_DATE(", "TO_DATE(", "CONVERT(DATE,", "STR_TO_DATE(", "DATE(SUBSTR(", "CAST(SUBSTRING(" );
    public string date2_s => d_s ( "", "", "", "", ",1,4)||'-'||SUBSTR(", " FROM 1 FOR 4)||'-'||SUBSTRING(" );
    public string date3_s => d_s ( "", "", "", "", ",5,2)||'-'||SUBSTR(", " FROM 5 FOR 2)||'-'||SUBSTRING(" );
    public string date4_s => d_s ( ",'YYYYMMDD')", ",'YYYYMMDD')", ",112)", ",'%Y%m%d')", ",7,2))", " FROM 7 FOR 2) AS DATE)" );
    // A DATE PLUS N DAYS: DAY1 DATE DAY2 N DAY3, FOR D AND M DAY1 N DAY2 DATE DAY3.
    public string day1_s => d_s ( "(", "(", "DATEADD(DAY,", "TIMESTAMPADD(DAY,", "(", "(" );
    public string day2_s => d_s ( "+(", "+(", ",", ",", "+(", "+(" );
    public string day3_s => d_s ( "))", "))", ")", ")", ") DAYS)", "))" );
    // THE DAY OF THE WEEK, 1 SUNDAY TO 7 SATURDAY.
    public string week1_s => d_s ( "(EXTRACT(DOW FROM ", "TO_NUMBER(TO_CHAR(", "DATEPART(WEEKDAY,", "DAYOFWEEK(", "DAYOFWEEK(", "(EXTRACT(WEEKDAY FROM " );
    public string week2_s => d_s ( ")+1)", ",'D'))", ")", ")", ")", ")+1)" );
    // _DIV(A;B) IS DIV1 A/B DIV2, THE QUOTIENT CUT TO A WHOLE NUMBER.
    public string div1_s => d_s ( "TRUNC(", "TRUNC(", "ROUND(", "TRUNCATE(", "TRUNC(", "TRUNC(" );
    public string div2_s => d_s ( ")", ")", ",0,1)", ",0)", ",0)", ")" );
    public string mod1_s => d_s ( "MOD(", "MOD(", "(", "MOD(", "MOD(", "MOD(" );
    public string mod2_s => d_s ( ",", ",", "%", ",", ",", "," );
    public string mod3_s => d_s ( ")", ")", ")", ")", ")", ")" );
    // THE POSITION OF B IN A: FIND1 A FIND2 B FIND3, FOR D M P FIND1 B FIND2 A FIND3.
    public string find1_s => d_s ( "POSITION(", "INSTR(", "CHARINDEX(", "LOCATE(", "POSSTR(", "POSITION(" );
    public string find2_s => d_s ( " IN ", ",", ",", ",", ",", "," );
    public string find3_s => d_s ( ")", ")", ")", ")", ")", ")" );
    // SUBSTR_S(X FROM_S START FOR_S LENGTH).
    public string substr_s => d_s ( "SUBSTRING", "SUBSTR", "SUBSTRING", "SUBSTRING", "SUBSTR", "SUBSTRING" );
    public string from_s => d_s ( " FROM ", ",", ",", ",", ",", " FROM " );
    public string for_s => d_s ( " FOR ", ",", ",", ",", ",", " FOR " );
    // E_S BEFORE A QUOTED TEXT LETS \ ESCAPE IN IT; EC_S AFTER A LIKE PATTERN MAKES \ ITS ESCAPE; N_S BEFORE A QUOTED TEXT MAKES IT UNICODE.
    public string e_s => d_s ( "E", "", "", "", "", "" );
    public string ec_s => d_s ( "", " ESCAPE '\\'", " ESCAPE '\\'", "", " ESCAPE '\\'", " ESCAPE '\\'" );
    public string n_s => d_s ( "", "", "N", "", "", "" );
    // _FROM_DUAL: A ONE-ROW TABLE FOR A SELECT OF VALUES ONLY (* BECOMES THE SYSTEM AND ITS R/T).
    public string from_dual_s => d_s ( "", " FROM DUAL", "", " FROM DUAL", " FROM SYSIBM.SYSDUMMY1", " FROM RDB$DATABASE" );
    // CREATE FUNCTION NAME(ARGS) FUNC_RETURNS TYPE FUNC_BEGIN BODY FUNC_END.
    public string func_returns_s => d_s ( " RETURNS ", " RETURN ", " RETURNS ", " RETURNS ", " RETURNS ", " RETURNS " );
    public string func_begin_s => d_s ( " LANGUAGE plpgsql AS $$ BEGIN ", " AS BEGIN ", " AS BEGIN ", " DETERMINISTIC BEGIN ", " LANGUAGE SQL BEGIN ATOMIC ", " AS BEGIN " );
    public string func_end_s => d_s ( " END; $$", " END;", " END", " END", " END", " END" );
    // CREATE PROCEDURE/TRIGGER HEAD OBJECT_AS DECLARATIONS OBJECT_BEGIN BODY OBJECT_END; OBJECT_MAIN OWNS THE OBJECTS.
    public string object_as_s => d_s ( " LANGUAGE plpgsql AS $$", " AS", " AS", "", " LANGUAGE SQL", " AS" );
    public string object_begin_s => d_s ( " BEGIN ", " BEGIN ", " BEGIN ", " BEGIN ", " BEGIN ", " BEGIN " );
    public string object_end_s => d_s ( " END; $$", " END;", " END", " END", " END", " END" );
    public string object_main_s => d_s ( "", "", "dbo.", "", "", "" );
    // PROC_S NAME PROC_L_S ARGS PROC_R_S CALLS A PROCEDURE.
    public string proc_s => d_s ( "CALL ", "CALL ", "EXEC ", "CALL ", "CALL ", "EXECUTE PROCEDURE " );
    public string proc_l_s => d_s ( "(", "(", " ", "(", "(", "(" );
    public string proc_r_s => d_s ( ")", ")", "", ")", ")", ")" );
    // LOCK1 AFTER THE TABLE'S NAME, LOCK2 AT THE END OF THE SELECT, LOCK THE ROWS READ.
    public string lock1_s => d_s ( "", "", " WITH (UPDLOCK,ROWLOCK)", "", "", "" );
    public string lock2_s => d_s ( " FOR UPDATE", " FOR UPDATE", "", " FOR UPDATE", " FOR UPDATE", " FOR UPDATE WITH LOCK" );
    // THE SERVER'S NOW: A DATE, A TIMESTAMP, YYYYMMDD AND YYYYMMDDHHMMSSFFF.
    public string now_date_s => d_s ( "CURRENT_DATE", "TRUNC(SYSDATE)", "CAST(GETDATE() AS DATE)", "CURRENT_DATE", "CURRENT DATE", "CURRENT_DATE" );
    public string now0_s => d_s ( "LOCALTIMESTAMP", "SYSDATE", "GETDATE()", "NOW()", "CURRENT TIMESTAMP", "LOCALTIMESTAMP" );
    public string now8_s => d_s ( "TO_CHAR(LOCALTIMESTAMP,'YYYYMMDD')", "TO_CHAR(SYSDATE,'YYYYMMDD')", "CONVERT(CHAR(8),GETDATE(),112)",
        "DATE_FORMAT(NOW(),'%Y%m%d')", "VARCHAR_FORMAT(CURRENT TIMESTAMP,'YYYYMMDD')", "REPLACE(CAST(CURRENT_DATE AS VARCHAR(10)),'-','')" );
    public string now17_s => d_s ( "TO_CHAR(LOCALTIMESTAMP,'YYYYMMDDHH24MISSMS')", "TO_CHAR(SYSTIMESTAMP,'YYYYMMDDHH24MISSFF3')",
        "FORMAT(SYSDATETIME(),'yyyyMMddHHmmssfff')", "LEFT(DATE_FORMAT(NOW(3),'%Y%m%d%H%i%s%f'),17)", "VARCHAR_FORMAT(CURRENT TIMESTAMP,'YYYYMMDDHH24MISSFF3')",
        "REPLACE(REPLACE(REPLACE(REPLACE(SUBSTRING(CAST(LOCALTIMESTAMP AS VARCHAR(24)) FROM 1 FOR 23),'-',''),' ',''),':',''),'.','')" );
    // THE STATEMENTS OF PROCEDURES AND TRIGGERS: O_IF COND O_THEN BEGIN .. O_END [ELSE BEGIN .. O_END] O_END_IF,
    // O_SET VAR O_FROM VALUE; (O_E THE SAME ASSIGNMENT), O_DECLARE VAR TYPE O_DEFAULT VALUE; (ONE A VARIABLE), O_IN1 PARAMETER O_IN2 TYPE.
    public string o_if_s => d_s ( "IF ", "IF ", "IF ", "IF ", "IF ", "IF (" );
    public string o_then_s => d_s ( " THEN", " THEN", "", " THEN", " THEN", ") THEN" );
    public string o_end_s => d_s ( "END;", "END;", "END", "END;", "END;", "END" );
    public string o_end_if_s => d_s ( "END IF;", "END IF;", "", "END IF;", "END IF;", "" );
    public string o_set_s => d_s ( "", "", "SET ", "SET ", "SET ", "" );
    public string o_from_s => d_s ( ":=", ":=", "=", "=", "=", "=" );
    public string o_e_s => d_s ( ":=", ":=", "=", "=", "=", "=" );
    public string o_declare_s => d_s ( "DECLARE ", "", "DECLARE ", "DECLARE ", "DECLARE ", "DECLARE VARIABLE " );
    public string o_default_s => d_s ( " := ", " := ", " = ", " DEFAULT ", " DEFAULT ", " = " );
    public string o_in1_s => d_s ( "IN ", "", "", "IN ", "IN ", "" );
    public string o_in2_s => d_s ( "", " IN", "", "", "", "" );
    // W.NAME (A VARIABLE) AND F.NAME (A PARAMETER) IN THE STATEMENTS (D) AND INSIDE THEIR SQL (S).
    public string o_wd_s => d_s ( "", "", "@", "", "", "" );
    public string o_ws_s => d_s ( "", "", "@", "", "", ":" );
    public string o_fd_s => d_s ( "", "", "@", "", "", "" );
    public string o_fs_s => d_s ( "", "", "@", "", "", ":" );
    // A TRIGGER'S NEW AND OLD ROWS BEFORE A COLUMN'S NAME (DB2'S AS NAMED IN ITS REFERENCING NEW AS N OLD AS O).
    public string o_new_s => d_s ( "NEW.", ":NEW.", "INSERTED.", "NEW.", "N.", "NEW." );
    public string o_old_s => d_s ( "OLD.", ":OLD.", "DELETED.", "OLD.", "O.", "OLD." );
    // A PROCEDURE THAT GIVES ROWS: O_DATA IN ITS HEAD, O_DATA_SQL BEFORE THE SELECT THAT GIVES THEM.
    public string o_data_s => d_s ( " RETURNS SETOF RECORD", "O_DATA OUT SYS_REFCURSOR", "", "", " DYNAMIC RESULT SETS 1", "" );
    public string o_data_sql_s => d_s ( "RETURN QUERY ", "OPEN O_DATA FOR ", "", "", "", "" );
    public string repeat_s => d_s ( "REPEAT", "", "REPLICATE", "REPEAT", "REPEAT", "" );
    // THE SET OPERATORS BESIDE UNION: DIFFERENCE AND INTERSECTION.
    public string set1_s => d_s ( "EXCEPT", "MINUS", "EXCEPT", "EXCEPT", "EXCEPT", "EXCEPT" );
    public string set2_s => d_s ( "INTERSECT", "INTERSECT", "INTERSECT", "INTERSECT", "INTERSECT", "INTERSECT" );
    // COLUMN TYPES; SQL_LENGTH IS THE LONGEST CHAR, SQL_NULL THE MARK OF A COLUMN THAT MAY BE NULL.
    public string sql_char_set_s => d_s ( "UTF8", "AL32UTF8", "", "utf8mb4", "UTF-8", "UTF8" );
    public string sql_date_time_s => d_s ( "TIMESTAMP", "DATE", "DATETIME", "DATETIME", "TIMESTAMP", "TIMESTAMP" );
    public string sql_length_s => d_s ( "10485760", "2000", "8000", "255", "254", "32767" );
    public string sql_nchar_s => d_s ( "CHAR", "NCHAR", "NCHAR", "CHAR", "GRAPHIC", "CHAR" );
    public string sql_nvarchar_s => d_s ( "VARCHAR", "NVARCHAR2", "NVARCHAR", "VARCHAR", "VARGRAPHIC", "VARCHAR" );
    public string sql_varchar_s => d_s ( "VARCHAR", "VARCHAR2", "VARCHAR", "VARCHAR", "VARCHAR", "VARCHAR" );
    public string sql_null_s => d_s ( " NULL", " NULL", " NULL", " NULL", "", "" );
    // THE SEPARATOR IN A USER'S NAME I<SEP>SYSTEM<SEP>R/T (DB2'S USERS ARE SHORT).
    public string user_sep_s => d_s ( "_", "_", "_", "_", "", "_" );
    // BYTES PER CHARACTER IN A LENGTH THE CATALOG GIVES (GET) AND A COLUMN TAKES (SET) IN A UTF-8 DATABASE.
    public int utf8_get => z_p.at_s_c ( d_s ( "1", "1", "1", "1", "3", "1" ), 0 ) - '0';
    public int utf8_set => z_p.at_s_c ( d_s ( "1", "3", "1", "1", "3", "1" ), 0 ) - '0';

    /// <summary>
    /// THE FUNCTION TABLE FOR _NAME(ARGS), _(NAME AND _)NAME: NAME, LEAST ARGUMENTS, 1 WHEN THE
    /// RESULT IS CAST (CAST_ORACLE), THEN THE TEXT PER LETTER: "" IS THE NAME ITSELF, "X" IS X(
    /// ARGS ), "L~R" IS L ARGS R. A NAME THAT IS NOT HERE GOES OUT AS IT IS WRITTEN.
    /// </summary>
    private static readonly string[][] FUNC_SXX =
    {
        //              NAME      ARGS CAST  P            O              M                   D              I            F
        new string[] { "ACOS",    "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "ASIN",    "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "ATAN",    "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "ATAN2",   "2", "1", "",          "",            "ATN2",             "",            "",          "" },
        new string[] { "CEIL",    "1", "0", "",          "",            "CEILING",          "",            "",          "" },
        new string[] { "COS",     "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "COT",     "1", "1", "",          "1/TAN(~)",    "",                 "",            "",          "" },
        new string[] { "EXP",     "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "LN",      "1", "1", "",          "",            "LOG",              "",            "",          "" },
        new string[] { "LOG10",   "1", "1", "",          "LOG(10,~)",   "",                 "",            "",          "" },
        new string[] { "POWER",   "2", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "SIN",     "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "SQRT",    "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "TAN",     "1", "1", "",          "",            "",                 "",            "",          "" },
        new string[] { "TRUNC",   "2", "0", "",          "",            "ROUND(~,1)",       "TRUNCATE",    "",          "" },
        new string[] { "LENGTH",  "1", "0", "",          "",            "LEN",              "CHAR_LENGTH", "",          "CHAR_LENGTH" },
        new string[] { "TRIM",    "1", "0", "",          "",            "LTRIM(RTRIM(~))",  "",            "",          "" },
        new string[] { "LTRIM",   "1", "0", "",          "",            "",                 "",            "",          "TRIM(LEADING FROM ~)" },
        new string[] { "RTRIM",   "1", "0", "",          "",            "",                 "",            "",          "TRIM(TRAILING FROM ~)" },
        new string[] { "CHR",     "1", "0", "",          "",            "CHAR",             "CHAR",        "",          "ASCII_CHAR" },
        new string[] { "ASCII",   "1", "0", "",          "",            "",                 "",            "",          "ASCII_VAL" },
        new string[] { "NVL",     "2", "0", "COALESCE",  "",            "ISNULL",           "IFNULL",      "COALESCE",  "COALESCE" },
    };

    // COLUMN 0 THE NAMES, 1 THE LEAST ARGUMENTS, 2 THE CAST MARKS (BOTH AS INT), -1 AND -2 THE LEFT AND RIGHT TEXTS OF DB_C.
    private ArrayList func_a ( int column_ii )
    {
        ArrayList a = new ArrayList ( );
        int db_i = z_p.index2c_i ( DB_LETTER_S, z_p.db_c );
        foreach ( string[] row_sx in FUNC_SXX )
        {
            string[] lr_sx = z_p.split_sx ( row_sx [ 3 + ( 0 > db_i ? 0 : db_i ) ] + "~", '~' );
            if ( 0 > column_ii ) a.Add ( lr_sx [ -1 - column_ii ] );
            else if ( 0 == column_ii ) a.Add ( row_sx [ 0 ] );
            else a.Add ( z_p.at_s_c ( row_sx [ column_ii ], 0 ) - '0' );
        }
        return a;
    }

    public ArrayList s_k_a => func_a ( 0 );
    public ArrayList i_cnt_a => func_a ( 1 );
    public ArrayList i_oracle_a => func_a ( 2 );
    public ArrayList s_s1_a => func_a ( -1 );
    public ArrayList s_s2_a => func_a ( -2 );

    /// <summary>
    /// THE NAME OF A DATABASE OBJECT AS _PMX_S ASKS IT. S_SI[2] IS M, THE SYSTEM'S DATABASE, OR W,
    /// ITS WORK DATABASE FOR INP_OUT_SI; ONE LETTER (S_SI[1] '_') GIVES THE DATABASE'S NAME
    /// I_SYSTEM_R (R/T FROM REAL_TEST_SI, W ADDS _W AND I/O), TWO (_MM, _WW) ITS QUALIFIER FOR
    /// OBJECT NAMES ("I_SYSTEM_R.", M ".dbo.", F NONE: ONE DATABASE FILE A CONNECTION). S_SI[3]
    /// X ADDS PERMISSION_SI AND PART_SI TO THE QUALIFIER, P PERMISSION_SI ALONE. P IS LOWER CASE.
    /// </summary>
    public string db_s ( string s_si, string real_test_si, string inp_out_si, string permission_si, string part_si, char db_ci )
    {
        string name_s = "I_" + z_p.system_s + "_" + z_p.substring3_s ( real_test_si, 0, 1 )
            + ( 'W' == z_p.at_s_c ( s_si, 2 ) ? "_W" + z_p.substring3_s ( inp_out_si, 0, 1 ) : "" );
        string head_s = 'F' == db_ci ? "" : name_s + ( 'M' == db_ci ? ".dbo." : "." );
        char x_c = 3 < z_p.length ( s_si ) ? z_p.at_s_c ( s_si, 3 ) : ' ';
        string s = 'X' == x_c ? head_s + permission_si + part_si : 'P' == x_c ? head_s + permission_si
            : '_' == z_p.at_s_c ( s_si, 1 ) ? name_s : head_s;
        return 'P' == db_ci ? z_p.lower_s ( s ) : s;
    }
}
