using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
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
    public int length ( string s_si ) { return s_si.Length; }
    public string new_line_s ( ) { return Environment.NewLine; }
    public string replace_s_s ( string s_si, string old_si, string new_si ) { return s_si.Replace ( old_si, new_si ); }
    // -1 WHEN NOT FOUND; INDEX3 STARTS LOOKING AT START_II.
    public int index2c_i ( string s_si, char c_ci ) { return s_si.IndexOf ( c_ci ); }
    public int index2s_i ( string s_si, string s1_si ) { return s_si.IndexOf ( s1_si, StringComparison.Ordinal ); }
    // START AND LENGTH ARE CLAMPED TO THE STRING, SO A PART PAST ITS END IS SHORT OR EMPTY.
    public string substring2_s ( string s_si, int start_ii ) { return substring3_s ( s_si, start_ii, s_si.Length ); }
    public string substring3_s ( string s_si, int start_ii, int length_ii )
    {
        int start_i = Math.Max ( 0, Math.Min ( start_ii, s_si.Length ) );
        return s_si.Substring ( start_i, Math.Max ( 0, Math.Min ( length_ii, s_si.Length - start_i ) ) );
    }
    // E<N>S_B: THE FIRST OF THE N ARGUMENTS EQUALS ONE OF THE OTHERS.
    // A FALSE ONE LEAVES ITS "not e" TEXT IN E_ERR_S FOR THE CALLER'S MESSAGE.
    public string e_err_s = "";
    private bool e_s_b ( string s_si, params string[] sx_si )
    {
        if ( Array.IndexOf ( sx_si, s_si ) >= 0 ) return true;
        e_err_s = "not e (" + s_si + ")!=" + string.Join ( ",", sx_si );
        return false;
    }
    public bool e3s_b ( string s_si, string s1_si, string s2_si ) { return e_s_b ( s_si, s1_si, s2_si ); }
    public bool e4s_b ( string s_si, string s1_si, string s2_si, string s3_si ) { return e_s_b ( s_si, s1_si, s2_si, s3_si ); }
    public bool e5s_b ( string s_si, string s1_si, string s2_si, string s3_si, string s4_si ) { return e_s_b ( s_si, s1_si, s2_si, s3_si, s4_si ); }
    public bool e8s_b ( string s_si, string s1_si, string s2_si, string s3_si, string s4_si, string s5_si, string s6_si,
        string s7_si ) { return e_s_b ( s_si, s1_si, s2_si, s3_si, s4_si, s5_si, s6_si, s7_si ); }
    public bool e9s_b ( string s_si, string s1_si, string s2_si, string s3_si, string s4_si, string s5_si, string s6_si,
        string s7_si, string s8_si ) { return e_s_b ( s_si, s1_si, s2_si, s3_si, s4_si, s5_si, s6_si, s7_si, s8_si ); }
    public bool e10s_b ( string s_si, string s1_si, string s2_si, string s3_si, string s4_si, string s5_si, string s6_si,
        string s7_si, string s8_si, string s9_si ) { return e_s_b ( s_si, s1_si, s2_si, s3_si, s4_si, s5_si, s6_si, s7_si, s8_si, s9_si ); }
    private bool e_c_b ( char c_ci, params char[] cx_ci ) { return Array.IndexOf ( cx_ci, c_ci ) >= 0; }
    public bool e3c_b ( char c_ci, char c1_ci, char c2_ci ) { return e_c_b ( c_ci, c1_ci, c2_ci ); }
    public bool e4c_b ( char c_ci, char c1_ci, char c2_ci, char c3_ci ) { return e_c_b ( c_ci, c1_ci, c2_ci, c3_ci ); }
    public bool e5c_b ( char c_ci, char c1_ci, char c2_ci, char c3_ci, char c4_ci ) { return e_c_b ( c_ci, c1_ci, c2_ci, c3_ci, c4_ci ); }
    public bool e6c_b ( char c_ci, char c1_ci, char c2_ci, char c3_ci, char c4_ci, char c5_ci ) { return e_c_b ( c_ci, c1_ci, c2_ci, c3_ci, c4_ci, c5_ci ); }
    public bool e8c_b ( char c_ci, char c1_ci, char c2_ci, char c3_ci, char c4_ci, char c5_ci, char c6_ci, char c7_ci )
        { return e_c_b ( c_ci, c1_ci, c2_ci, c3_ci, c4_ci, c5_ci, c6_ci, c7_ci ); }
    public bool e3i_b ( int i_ii, int i1_ii, int i2_ii ) { return i_ii == i1_ii || i_ii == i2_ii; }
    public bool e7i_b ( int i_ii, int i1_ii, int i2_ii, int i3_ii, int i4_ii, int i5_ii, int i6_ii )
        { return Array.IndexOf ( new int[] { i1_ii, i2_ii, i3_ii, i4_ii, i5_ii, i6_ii }, i_ii ) >= 0; }
    public string lower_s ( string s_si ) { return s_si.ToLower ( ); }
    public string trim_end_s ( string s_si ) { return s_si.TrimEnd ( ); }
    public char at_s_c ( string s_si, int index_ii ) { return s_si [ index_ii ]; }
    public int length ( byte[] b_ni ) { return b_ni.Length; }
    public string to1_i_s ( int i_ii ) { return to_i_s ( i_ii ); }
    public void clear_s_v ( ArrayList a_ni ) { a_ni.Clear ( ); }
    // -1 WHEN S_SI IS NONE OF SX_NI.
    public int index2sx_i ( string[] sx_ni, string s_si ) { return Array.IndexOf ( sx_ni, s_si ); }
    public int index3c_i ( string s_si, char c_ci, int start_ii ) { return s_si.IndexOf ( c_ci, start_ii ); }
    public int last_index2s_i ( string s_si, string s1_si ) { return s_si.LastIndexOf ( s1_si, StringComparison.Ordinal ); }
    // THE TMP FOLDER FOLLOWED BY END_SI (DIR_S FOR A FOLDER TO ADD A FILE NAME TO).
    public string get_tmp_path_s ( string end_si ) { return os_drive_s + dir_s + "I" + dir_s + "TMP" + end_si; }
    public bool ends_with_b ( string s_si, string s1_si ) { return s_si.EndsWith ( s1_si, StringComparison.Ordinal ); }
    public int last_index2c_i ( string s_si, char c_ci ) { return s_si.LastIndexOf ( c_ci ); }
    // FIRST INDEX FROM START_II OF ANY CHARACTER OF CX_SI, OR -1.
    public int index3sc_i ( string s_si, string cx_si, int start_ii ) { return s_si.IndexOfAny ( cx_si.ToCharArray ( ), start_ii ); }
    public string replace_c_s ( string s_si, char old_ci, char new_ci ) { return s_si.Replace ( old_ci, new_ci ); }
    public string pad_start_s ( string s_si, int length_ii, char c_ci ) { return s_si.PadLeft ( length_ii, c_ci ); }
    // THE NAME AFTER ITS LAST '.', SO "T.COLUMN" GIVES "COLUMN"; A NAME WITH NO '.' COMES BACK WHOLE.
    public string dot_string_s ( string s_si ) { return substring2_s ( s_si, last_index2c_i ( s_si, '.' ) + 1 ); }
    public char to_upper_c ( char c_ci ) { return char.ToUpper ( c_ci ); }
    public int to_c_i ( char c_ci ) { return c_ci; }
    public int at_s_i ( string s_si, int index_ii ) { return s_si [ index_ii ]; }
    // THE DIGIT'S VALUE; TO_INT1S_I TAKES THE FIRST CHARACTER OF S_SI.
    public int to_int_c_i ( char c_ci ) { return c_ci - '0'; }
    public int to_int1s_i ( string s_si ) { return to_int_c_i ( s_si [ 0 ] ); }
    // I_II WITH ZEROS BEFORE IT TO LENGTH_II DIGITS.
    public string to2_i_s ( int i_ii, int length_ii ) { return pad_start_s ( to_i_s ( i_ii ), length_ii, '0' ); }
    public int max_value ( ) { return int.MaxValue; }
    public decimal decimal_d ( int i_ii ) { return i_ii; }
    // 0 TO 15 FOR A HEX DIGIT (EITHER CASE), ELSE -1.
    public int hex ( char c_ci ) { return "0123456789ABCDEF".IndexOf ( char.ToUpper ( c_ci ) ); }
    // ARRAYLISTS OF INTS AND STRINGS.
    public void add_i ( ArrayList a_ni, int i_ii ) { a_ni.Add ( i_ii ); }
    public int at_i ( ArrayList a_ni, int index_ii ) { return ( int ) a_ni [ index_ii ]; }
    public int count_i_i ( ArrayList a_ni ) { return a_ni.Count; }
    public void remove_i_v ( ArrayList a_ni, int index_ii ) { a_ni.RemoveAt ( index_ii ); }
    public void remove_s_v ( ArrayList a_ni, int index_ii ) { a_ni.RemoveAt ( index_ii ); }
    public void insert_s_v ( ArrayList a_ni, int index_ii, string s_si ) { a_ni.Insert ( index_ii, s_si ); }
    public int index2as_i ( ArrayList a_ni, string s_si ) { return a_ni.IndexOf ( s_si ); }
    public string machine_name_s ( ) { return Environment.MachineName; }
    public string user_name_s ( ) { return Environment.UserName; }
    public string drives_s ( ) { return string.Join ( ",", Environment.GetLogicalDrives ( ) ); }

    /// <summary>
    /// TRACE: TEXT OF A LEVEL UP TO TRACE_LEVEL (A SETTING; 0 IS OFF) GOES TO TMP/TRACE_<PROGRAM>.TXT.
    /// </summary>
    public int trace_level = 0;
    public void t_v ( int level_ii, string s_si )
    {
        if ( 0 == trace_level || level_ii > trace_level ) return;
        try
        {
            File.AppendAllText ( get_tmp_file_s ( "TRACE_" + main_program_s + ".TXT" ), s_si + new_line_s ( ) );
        }
        catch ( Exception )
        {
            // A TRACE THAT CANNOT BE WRITTEN STOPS NOTHING.
        }
    }

    // THE WORK FOLDER'S TMP: OS_DRIVE_S/I/TMP/.
    public string get_tmp_file_s ( string file_si ) { return os_drive_s + dir_s + "I" + dir_s + "TMP" + dir_s + file_si; }

    /// <summary>
    /// THE TO_*_CHECK FORM: TEXT, SIGN_CI ('+' DIGITS ONLY, '-' A LEADING MINUS ALLOWED), THE VALUE
    /// GIVEN BACK WHEN THE TEXT IS NO NUMBER, AND ERR_II (1 SETS ERR_S WHEN IT IS NONE). RETURN_B
    /// TELLS WHETHER IT WAS A NUMBER.
    /// </summary>
    public bool return_b;
    public int to_int_check ( string s_si, char sign_ci, int bad_ii, int err_ii )
    {
        int i;
        return to_check_b ( int.TryParse ( s_si, sign_ci == '-' ? NumberStyles.AllowLeadingSign : NumberStyles.None,
            CultureInfo.InvariantCulture, out i ), s_si, err_ii ) ? i : bad_ii;
    }
    public double to_double_o ( string s_si, char sign_ci, double bad_oi, int err_ii )
    {
        double o;
        return to_check_b ( double.TryParse ( s_si, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent
            | ( sign_ci == '-' ? NumberStyles.AllowLeadingSign : 0 ), CultureInfo.InvariantCulture, out o ), s_si, err_ii ) ? o : bad_oi;
    }
    public decimal to_decimal_d ( string s_si, char sign_ci, decimal bad_di, int err_ii )
    {
        decimal d;
        return to_check_b ( decimal.TryParse ( s_si, NumberStyles.AllowDecimalPoint | ( sign_ci == '-' ? NumberStyles.AllowLeadingSign : 0 ),
            CultureInfo.InvariantCulture, out d ), s_si, err_ii ) ? d : bad_di;
    }
    private bool to_check_b ( bool b_bi, string s_si, int err_ii )
    {
        return_b = b_bi;
        if ( !b_bi && 1 == err_ii ) err_s = "not number(" + s_si + ")";
        return b_bi;
    }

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
    /// A DATE AND TIME AS DIGITS YYYYMMDDHHMMSSFFF (17; THE FIRST 8 ARE THE DATE), EDITED BY
    /// DATE_TIME_EDIT_S IN FORM_II.
    /// </summary>
    public string date_time_s ( DateTime d_ni, int form_ii ) { return date_time_edit_s ( d_ni.ToString ( "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture ), form_ii ); }

    public DateTime date_time_now_s ( ) { return DateTime.Now; }

    /// <summary>
    /// FORM 0 GIVES THE DIGITS AS THEY ARE; ANY OTHER FORM EDITS THEM AS YYYY/MM/DD HH:MM:SS.FFF, AS
    /// FAR AS THE DIGITS GO (8 GIVE 10 CHARACTERS, 12 GIVE 16, 14 GIVE 19, 17 GIVE 23).
    /// </summary>
    public string date_time_edit_s ( string s_si, int form_ii )
    {
        if ( 0 == form_ii ) return s_si;
        string so = "";
        for ( int i = 0; i < s_si.Length; i++ ) so += ( 4 == i || 6 == i ? "/" : 8 == i ? " " : 10 == i || 12 == i ? ":" : 14 == i ? "." : "" ) + s_si [ i ];
        return so;
    }

    /// <summary>
    /// A REAL DATE (YYYYMMDD, '/' OR '-' BETWEEN ALLOWED) GIVES ITS DIGITS IN FORM_II OF
    /// DATE_TIME_EDIT_S; ANYTHING ELSE GIVES "". DATE_TIME_GOOD_S DOES THE SAME FOR A DATE AND TIME
    /// OF 12, 14 OR 17 DIGITS (' ', ':' AND '.' ALSO ALLOWED BETWEEN) AND GIVES THE DIGITS.
    /// </summary>
    public string date_good_s ( string s_si, int form_ii )
    {
        string digit_s = date_digit_s ( s_si );
        DateTime d;
        return DateTime.TryParseExact ( digit_s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d )
            ? date_time_edit_s ( digit_s, form_ii ) : "";
    }
    public string date_time_good_s ( string s_si )
    {
        string digit_s = date_digit_s ( s_si );
        DateTime d;
        return DateTime.TryParseExact ( digit_s, new string[] { "yyyyMMddHHmm", "yyyyMMddHHmmss", "yyyyMMddHHmmssfff" },
            CultureInfo.InvariantCulture, DateTimeStyles.None, out d ) ? digit_s : "";
    }
    private string date_digit_s ( string s_si )
    {
        foreach ( char c in "/- :." ) s_si = s_si.Replace ( c.ToString ( ), "" );
        return s_si;
    }

    /// <summary>
    /// CODE 39 TEXT FOR A BARCODE FONT: UPPER CASED BETWEEN THE '*' START AND STOP CHARACTERS. A
    /// CHARACTER CODE 39 HAS NOT GIVES "".
    /// </summary>
    public string code39_s ( string s_si )
    {
        s_si = upper_s ( s_si );
        foreach ( char c in s_si ) if ( -1 == "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%".IndexOf ( c ) ) return "";
        return "*" + s_si + "*";
    }

    /// <summary>
    /// DIGITS FOLLOWED BY THEIR CHECK DIGIT; "" WHEN S_SI IS NOT ALL DIGITS. JAN_S: JAN/EAN (12 OR 7
    /// DIGITS GIVE JAN-13 OR JAN-8), WEIGHTS 3,1,3... FROM THE RIGHT, 10 MINUS THE SUM'S LAST DIGIT.
    /// DIGIT11_S: MODULUS 11, WEIGHTS 2 TO 7 FROM THE RIGHT, 11 MINUS THE REMAINDER (0 FOR 10 AND 11).
    /// </summary>
    public string jan_s ( string s_si ) { int sum_i = check_sum_i ( s_si, new int[] { 3, 1 } ); return -1 == sum_i ? "" : s_si + to_i_s ( ( 10 - sum_i % 10 ) % 10 ); }
    public string digit11_s ( string s_si ) { int sum_i = check_sum_i ( s_si, new int[] { 2, 3, 4, 5, 6, 7 } ); return -1 == sum_i ? "" : s_si + to_i_s ( 1 >= sum_i % 11 ? 0 : 11 - sum_i % 11 ); }
    private int check_sum_i ( string s_si, int[] weight_ixi )
    {
        int sum_i = 0;
        if ( e2s_b ( s_si, "" ) ) return -1;
        for ( int i = 0; i < s_si.Length; i++ )
        {
            if ( '0' > s_si [ s_si.Length - 1 - i ] || '9' < s_si [ s_si.Length - 1 - i ] ) return -1;
            sum_i += to_int_c_i ( s_si [ s_si.Length - 1 - i ] ) * weight_ixi [ i % weight_ixi.Length ];
        }
        return sum_i;
    }

    /// <summary>
    /// FORM URL ENCODING IN THE ENCODING NAMED BY ENCODING_SI (SEE ENCODING_N): LETTERS, DIGITS AND
    /// -_.* STAY, A SPACE IS '+', EVERY OTHER BYTE %XX. A BAD ENCODING SETS ERR_S AND GIVES "".
    /// </summary>
    public string url_encode_s ( string s_si, string encoding_si )
    {
        Encoding encoding_n1 = url_encoding_n ( encoding_si );
        if ( encoding_n1 == null ) return "";
        StringBuilder so = new StringBuilder ( );
        foreach ( byte b in encoding_n1.GetBytes ( s_si ) )
        {
            so.Append ( b < 128 && ( char.IsLetterOrDigit ( ( char ) b ) || -1 != "-_.*".IndexOf ( ( char ) b ) ) ? ( ( char ) b ).ToString ( )
                : ' ' == b ? "+" : "%" + b.ToString ( "X2" ) );
        }
        return so.ToString ( );
    }
    public string url_decode_s ( string s_si, string encoding_si )
    {
        Encoding encoding_n1 = url_encoding_n ( encoding_si );
        if ( encoding_n1 == null ) return "";
        MemoryStream b_n = new MemoryStream ( );
        for ( int i = 0; i < s_si.Length; i++ )
        {
            if ( '%' == s_si [ i ] && i + 2 < s_si.Length && -1 != hex ( s_si [ i + 1 ] ) && -1 != hex ( s_si [ i + 2 ] ) )
            {
                b_n.WriteByte ( ( byte ) ( hex ( s_si [ i + 1 ] ) * 16 + hex ( s_si [ i + 2 ] ) ) );
                i += 2;
            }
            else
            {
                byte[] bx = encoding_n1.GetBytes ( '+' == s_si [ i ] ? " " : s_si [ i ].ToString ( ) );
                b_n.Write ( bx, 0, bx.Length );
            }
        }
        return encoding_n1.GetString ( b_n.ToArray ( ) );
    }
    private Encoding url_encoding_n ( string encoding_si )
    {
        Encoding encoding_n1 = encoding_n ( encoding_si );
        if ( encoding_n1 == null ) err_s = "Bad Encoding(" + encoding_si + ")";
        return encoding_n1;
    }

    /// <summary>
    /// HALF WIDTH TO FULL WIDTH: ASCII ! TO ~ AND THE SPACE, AND HALF WIDTH KATAKANA, WHOSE ﾞ AND ﾟ
    /// JOIN THE KANA BEFORE THEM WHERE IT TAKES THEM (ｶﾞ GIVES ガ).
    /// </summary>
    public string full_size_s ( string s_si )
    {
        StringBuilder so = new StringBuilder ( );
        foreach ( char c in s_si )
        {
            int last_i = so.Length - 1;
            char last_c = 0 > last_i ? ' ' : so [ last_i ];
            if ( ( '\uFF9E' == c || '\uFF9F' == c ) && -1 != ( '\uFF9E' == c ? "カキクケコサシスセソタチツテトハヒフヘホ" : "ハヒフヘホ" ).IndexOf ( last_c ) )
            {
                so [ last_i ] = ( char ) ( last_c + ( '\uFF9E' == c ? 1 : 2 ) );
            }
            else if ( '\uFF9E' == c && 'ウ' == last_c )
            {
                so [ last_i ] = 'ヴ';
            }
            else
            {
                so.Append ( ' ' == c ? '\u3000' : '!' <= c && '~' >= c ? ( char ) ( c + 0xFEE0 ) : '\uFF61' <= c && '\uFF9F' >= c
                    ? "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜" [ c - '\uFF61' ] : c );
            }
        }
        return so.ToString ( );
    }

    /// <summary>
    /// UNICODE_LENGTH COUNTS CHARACTERS WITH A SURROGATE PAIR AS ONE. SET_UNICODE_S CUTS LENGTH_II
    /// (-1: THE REST) CHARACTERS FROM START_II (1 IS THE FIRST), COUNTED SO WITH EXT_II 1 AND AS
    /// UTF-16 UNITS WITH EXT_II 0; A PART OUTSIDE THE TEXT IS CUT SHORT.
    /// </summary>
    public int unicode_length ( string s_si ) { int n = 0; for ( int i = 0; i < s_si.Length; i += char.IsSurrogatePair ( s_si, i ) ? 2 : 1 ) n++; return n; }
    public string set_unicode_s ( string s_si, int start_ii, int length_ii, int ext_ii )
    {
        int start_i = Math.Max ( 0, start_ii - 1 );
        int from_i = unicode_at_i ( s_si, start_i, ext_ii );
        return substring3_s ( s_si, from_i, -1 == length_ii ? s_si.Length : unicode_at_i ( s_si, start_i + Math.Max ( 0, length_ii ), ext_ii ) - from_i );
    }
    // THE UTF-16 INDEX OF CHARACTER CHARACTER_II.
    private int unicode_at_i ( string s_si, int character_ii, int ext_ii )
    {
        int i = 0;
        for ( int n = 0; n < character_ii && i < s_si.Length; n++ ) i += 1 == ext_ii && char.IsSurrogatePair ( s_si, i ) ? 2 : 1;
        return Math.Min ( i, s_si.Length );
    }

    /// <summary>
    /// WIDTH ON A FORM: KIND_CODE IS 1 FOR A HALF WIDTH CHARACTER (ASCII, HALF WIDTH KATAKANA) AND 2
    /// FOR ANY OTHER; A SURROGATE PAIR COUNTS 2 IN ALL.
    /// </summary>
    public int kind_code ( char c_ci ) { return c_ci < 0x80 || '\uFF61' <= c_ci && '\uFF9F' >= c_ci ? 1 : char.IsLowSurrogate ( c_ci ) ? 0 : 2; }
    public int form_length ( string s_si ) { int i = 0; foreach ( char c in s_si ) i += kind_code ( c ); return i; }

    /// <summary>
    /// THE NEXT VALUE: THE LAST LETTER OR DIGIT GOES UP ONE, 9 TO 0, Z TO A AND z TO a CARRYING TO
    /// THE ONE BEFORE ("A09" GIVES "A10", "AZ" GIVES "BA"); A CARRY PAST THE FIRST ADDS 1, A OR a IN
    /// FRONT ("99" GIVES "100"). OTHER CHARACTERS STAY.
    /// </summary>
    public string next_s ( string s_si )
    {
        char[] cx = s_si.ToCharArray ( );
        int i = cx.Length - 1;
        for ( ; i >= 0; i-- )
        {
            if ( !char.IsLetterOrDigit ( cx [ i ] ) || cx [ i ] > 'z' ) continue;
            char first_c = char.IsDigit ( cx [ i ] ) ? '0' : char.IsUpper ( cx [ i ] ) ? 'A' : 'a';
            if ( cx [ i ] != ( '0' == first_c ? '9' : ( char ) ( first_c + 25 ) ) )
            {
                cx [ i ]++;
                return new string ( cx );
            }
            cx [ i ] = first_c;
            int j = i - 1;
            while ( j >= 0 && ( !char.IsLetterOrDigit ( cx [ j ] ) || cx [ j ] > 'z' ) ) j--;
            if ( j < 0 ) return s_si.Substring ( 0, i ) + ( '0' == first_c ? '1' : first_c ) + new string ( cx, i, cx.Length - i );
        }
        return s_si;
    }

    /// <summary>
    /// S_SI AS ONE COMMAND LINE ARGUMENT: IN DOUBLE QUOTES, WITH \ BEFORE EACH " AND \ INSIDE.
    /// </summary>
    public string arg_set_s ( string s_si ) { return "\"" + s_si.Replace ( "\\", "\\\\" ).Replace ( "\"", "\\\"" ) + "\""; }

    /// <summary>
    /// RUNS A COMMAND LINE THROUGH THE OS SHELL AND WAITS; GIVES ITS EXIT CODE. COMMAND2 WRITES
    /// INPUT_SI (E.G. A PASSWORD THE COMMAND ASKS FOR) TO ITS STANDARD INPUT. A COMMAND THAT CANNOT
    /// START OR ENDS WITH A NON ZERO CODE SETS ERR_S.
    /// </summary>
    public int command ( string command_si ) { return command2 ( command_si, null ); }
    public int command2 ( string command_si, string input_si )
    {
        try
        {
            using ( Process process_n = Process.Start ( new ProcessStartInfo ( 'W' == os_c ? "cmd.exe" : "/bin/sh",
                'W' == os_c ? "/c " + command_si : "-c " + arg_set_s ( command_si ) ) { UseShellExecute = false, RedirectStandardInput = input_si != null } ) )
            {
                if ( input_si != null )
                {
                    process_n.StandardInput.WriteLine ( input_si );
                    process_n.StandardInput.Close ( );
                }
                process_n.WaitForExit ( );
                if ( process_n.ExitCode != 0 ) err_s = "command exit " + to_i_s ( process_n.ExitCode );
                return process_n.ExitCode;
            }
        }
        catch ( Exception li_exp )
        {
            err_s = "command: " + message_s ( li_exp );
            return -1;
        }
    }

    /// <summary>
    /// STARTS COMMAND_SI WITH ARGUMENTS_SI; WITH WAIT_BI WAITS AND RETURNS ITS EXIT CODE, ELSE 0.
    /// WITHOUT WAIT_BI COMMAND_SI MAY BE A FILE: WINDOWS OPENS IT BY ITS TYPE, LINUX HANDS IT TO THE
    /// DESKTOP'S OPENER XDG-OPEN. A COMMAND THAT CANNOT START SETS ERR_S AND GIVES -1.
    /// </summary>
    public int process ( string command_si, string arguments_si, bool wait_bi )
    {
        try
        {
            if ( !wait_bi && 'L' == os_c )
            {
                arguments_si = arg_set_s ( command_si );
                command_si = "xdg-open";
            }
            using ( Process process_n = Process.Start ( new ProcessStartInfo ( command_si, arguments_si ) { UseShellExecute = !wait_bi && 'W' == os_c } ) )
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
