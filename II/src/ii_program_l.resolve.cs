public partial class ii_program_l
{
/// <summary>
/// Resolves one data reference into text in s_ni and a type character in type_c_ni. Quoted literals
/// and numbers return straight away. Any other name goes through a loop that runs once, classifies
/// the name and records the outcome in step_i. A ladder of stages then fills in the value, applies
/// any [start;length] slice and any @ suffix. Several branches read and rewrite instance fields
/// such as where_and_s, order_by_s, group_by_s, cube_rollup_s, continue_s and o_sql_s, so the order
/// in which names are resolved changes their output.
/// </summary>
private bool get_data_b( ii_zz_l s_ni , ii_zz_l type_c_ni ,
    string s1_si , string s2_si , int sw_ii )
/*
method for      : function return data
parameter       : s_ni      = data
parameter       : type_c_ni = data type (' ' / '+' / '-')
parameter       : s1_si     = data name (first part)
parameter       : s2_si     = data name (second part, used in error messages)
parameter       : sw_ii     = error if not found when 1
return code     : true = successful , false = invalid
*/
{
z_p.t_v( z_p.PR , "get_data_b(" );
// s2_si is appended to s1_si to form the full name, and s2_si is also used alone in several error
// messages below.
string input_s = s1_si + s2_si;
// Both outputs are cleared first, so every return, successful or not, leaves empty text and type '
// ' unless a branch sets something else.
s_ni.s = "";
type_c_ni.c = ' ';
// start_i stays -1 when the name has no slice, and the output stage then copies the value
// unchanged. A start of 0 means the slice is counted from the end of the value.
int start_i = -1;
	// start
int length_i = -1;
	// length
int like_i = 0;
// ext_i is passed to set_unicode_s with the slice. A doubled ';;' inside the brackets sets it to
// 0.
int ext_i = 1;
string value_s = "";
	// data
string suffix_s = "";
string key_s;
string like_s = " LIKE ";
	// LIKE string
string quote_s = "'";
string quote_last_s = "";
string escape_no_s = "";
// dot_i is a mode code for comparison names. -5 keeps the column qualified through
// set_alias_column_name_s. 0 asks for the part after the last '.'. -9 leaves the column out of the
// output.
int dot_i = -5;
string check_s = "";
string kind_s = "";
string op_s = "";
	// LIKE/=/>/>=/</<=
string op2_s = "";
	// =/>...=
if ( z_p.e2s_b( input_s , "" ) )
	{
	s_ni.s = "";
	z_p.t_v( z_p.PR , "get_data_b)1" );
	return true;
	}
// A name wrapped in single quotes is a literal. The outer quotes are removed and each doubled ''
// becomes one quote, so 'it''s' yields it's. A lone quote character is not a literal because the
// length must exceed 1.
if ( 1 < z_p.length( input_s ) &&
	'\'' == z_p.at_s_c( input_s , 0 ) &&
	'\'' == z_p.at_s_c( input_s , z_p.length( input_s ) - 1 ) )
	{
	s_ni.s = z_p.replace_s_s( z_p.substring3_s( input_s , 1 , z_p.length( input_s ) - 2 ) , "''" , "'" );
	z_p.t_v( z_p.PR , "get_data_b)2" );
	return true;
	}
// key_s is the uppercased, trimmed name that every later comparison uses. Arguments inside
// call-style names are therefore uppercase too, unless _L( or _P( changes them.
key_s = z_p.trim_s( z_p.upper_s( input_s ) );
int step_i = 0;
ii_zz_l pos_n = new ii_zz_l() , word_n = new ii_zz_l() , sep_n = new ii_zz_l();
// A '[' at index 0 is not treated as a slice, because its index must be greater than bracket_min.
int bracket_min = 0;
ii_data_l data_p;
// Parses NAME[start] or NAME[start;length]. key_s becomes the trimmed part before '[', pos_n moves
// past the bracket, and word_b reads each number up to ';' or ']', reporting the stop character in
// sep_n.
if ( bracket_min < ( pos_n.i = z_p.index2c_i( input_s , '[' ) ) )
	{
	bool ok_b = true;
	key_s = z_p.upper_s( z_p.trim_s( z_p.substring3_s( input_s , 0 , pos_n.i ) ) );
	pos_n.i++;
	// If only blanks come before '[', the whole input is used as the name and no slice is read, so
	// start_i stays -1.
	if ( z_p.e2s_b( key_s , "" ) )
		{
		key_s = z_p.trim_s( z_p.upper_s( input_s ) );
		pos_n.i = 0;
		}
	else if ( ! z_p.word_b( word_n , pos_n , sep_n , input_s , ";]" , 1 ) )
		{
		ok_b = false;
		}
	else
		{
		// After the first ';', characters below space are skipped. A second ';' directly after it
		// sets ext_i to 0, so NAME[2;;3] slices with ext_i 0.
		if ( ';' == sep_n.c )
			{
			while ( true )
				{
				if ( z_p.length( input_s ) <= pos_n.i || ' ' <= z_p.at_s_c( input_s , pos_n.i ) )
					{
					break;
					}
				pos_n.i++;
				}
			if ( z_p.length( input_s ) > pos_n.i && ';' == z_p.at_s_c( input_s , pos_n.i ) )
				{
				ext_i = 0;
				pos_n.i++;
				}
			}
		// compute_b evaluates the word, so start and length may be expressions. Its result is read
		// back from the compute field.
		if ( ! compute_b( word_n.s ) )
			{
			ok_b = false;
			}
		else
			{
			start_i = compute;
			if ( ';' == sep_n.c )
				{
				// The length, when present, is read up to ']' and evaluated the same way. Without
				// it length_i stays -1.
				if ( ! z_p.word_b( word_n , pos_n , sep_n , input_s , "]" , 1 ) )
					{
					ok_b = false;
					}
				else if ( ! compute_b( word_n.s ) )
					{
					ok_b = false;
					}
				else
					{
					length_i = compute;
					}
				}
			if ( ok_b )
				{
				// A slice with both numbers equal to 0 is rejected. A start of 0 on its own is
				// allowed and counts from the end in the output stage.
				if ( start_i == 0 && length_i == 0 )
					{
					z_p.err_s = "bad (position=0 & length=0)";
					ok_b = false;
					}
				else
					{
					// NEXT_1 passes over the literal-number checks below, which run only at step
					// 0, and sends the name to the lookup loop.
					step_i = NEXT_1;
					}
				}
			}
		}
	if ( ! ok_b )
		{
		z_p.t_v( z_p.PR , "get_data_b)3" );
		return false;
		}
	}
// Only names without a slice are tried as literal numbers: first a decimal, then a double, then a
// hex character code.
if ( 0 == step_i )
	{
	int hex_i = 0;
	z_p.t_v( z_p.PR2 , "get_data_b(/for(sw=" + z_p.to_i_s( step_i ) );
	// Success is read from z_p.return_b rather than from a return value. The input text itself,
	// not a parsed form, becomes the result, with numeric type '-'.
	z_p.to_decimal_d( input_s , '-' , z_p.decimal_d( 0 ) , 0 );
	if ( z_p.return_b )
		{
		s_ni.s = input_s;
		type_c_ni.c = '-';
		step_i = OK_8;
		}
	else
		{
		// If the decimal parse fails, a double parse is tried and checked the same way.
		z_p.to_double_o( input_s , '-' , 0 , 0 );
		if ( z_p.return_b )
			{
			s_ni.s = input_s;
			type_c_ni.c = '-';
			step_i = OK_8;
			}
		else
			{
			value_s = z_p.upper_s( input_s );
			// 0X followed by one to four characters becomes a single character. Hex digits are
			// read until the first non-hex character, so 0X41 gives 4*16+1=65 and 0X4G stops after
			// the 4. 0XG gives character 0. The type stays ' '.
			if ( z_p.starts_with_b( value_s , "0X" ) && 3 <= z_p.length( value_s ) && 6 >= z_p.length( value_s ) )
				{
				i = 2;
				while ( z_p.length( value_s ) > i )
					{
					if ( -1 == z_p.hex( z_p.at_s_c( value_s , i ) ) )
						{
						break;
						}
					hex_i = hex_i * 16 + z_p.hex( z_p.at_s_c( value_s , i ) );
					i++;
					}
				s_ni.s = z_p.to_c_s( (char) hex_i );
				step_i = OK_8;
				}
			}
		}
	}
// data_p stays null unless a branch finds a data entry. The @ property suffixes near the end need
// that entry.
data_p = null;
// The body runs at most once, because every path through it ends in break or return. A break here
// acts as a jump to the stage ladder, with step_i recording how the name was classified.
while ( NEXT_1 >= step_i )
{
// A '@' after the first character splits off a suffix, which is applied in the output stage. Names
// ending in ')' keep their '@' as part of the arguments. For #NAME@UPPER, key_s becomes #NAME and
// suffix_s becomes @UPPER.
if ( z_p.length( key_s ) > 2 )
	{
	int not_found_i = -1;
	i = z_p.index3c_i( key_s , '@' , 1 );
	if ( not_found_i != i && ! z_p.ends_with_b( key_s , ")" ) )
		{
		suffix_s = z_p.upper_s( z_p.substring2_s( key_s , i ) );
		key_s = z_p.upper_s( z_p.substring3_s( key_s , 0 , i ) );
		}
	}
int link_i;
// Names starting with '_' are built-in values, matched exactly first. SET_NULL_6 means text with
// no data entry behind it. SET_PLUS_NULL_5 also marks the value numeric with type '+'.
if ( z_p.starts_with_b( key_s , "_" ) )
	{
	string word_s = key_s;
	// Single-symbol escapes: _ gives a space, _$ gives $, _# gives # and _A gives @.
	if ( z_p.e2s_b( word_s , "_" ) )
		{
		value_s = " ";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_$" ) )
		{
		value_s = "$";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_#" ) )
		{
		value_s = "#";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_A" ) )
		{
		value_s = "@";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_AND_SPACE" ) )
		{
		// _AND_SPACE gives empty text when and_space_s is empty, otherwise ' AND(' followed by
		// and_space_s and ')'.
		value_s = z_p.e2s_b( and_space_s , "" ) ? "" : " AND(" + and_space_s + ")";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_ARG" ) )
		{
		value_s = arg_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_BIN" ) )
		{
		// The path is drive, separator, I, separator, BIN followed by iv_s, then a trailing
		// separator.
		value_s = z_p.os_drive_s + z_p.dir_s + "I" + z_p.dir_s + "BIN" + z_p.iv_s + z_p.dir_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_C" ) )
		{
		value_s = z_mt_p.db_n.c_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CGI_INFO" ) )
		{
		value_s = z_p.cgi_info_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CGI_INFO_BEGIN" ) )
		{
		value_s = z_p.cgi_info_begin_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CGI_INFO_JOB" ) )
		{
		value_s = z_p.cgi_info_job_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CGI_INFO_END" ) )
		{
		value_s = z_p.cgi_info_end_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK_TYPE" ) )
		{
		// _CHECK_TYPE and _CHECK1_TYPE return the same text.
		value_s = z_mt_p.db_n.CHECK_TYPE_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK1_TYPE" ) )
		{
		value_s = z_mt_p.db_n.CHECK_TYPE_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1" ) )
		{
		// Joins five type names with commas. The INT name has its own entry below but is not part
		// of this list.
		value_s = z_p.CHECK2_TYPE1_CHAR_S + "," + z_p.CHECK2_TYPE1_NCHAR_S + "," +
			z_p.CHECK2_TYPE1_DECIMAL_S + "," + z_p.CHECK2_TYPE1_DATETIME_S + "," +
			z_p.CHECK2_TYPE1_FLOAT_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_CHAR" ) )
		{
		value_s = z_p.CHECK2_TYPE1_CHAR_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_NCHAR" ) )
		{
		value_s = z_p.CHECK2_TYPE1_NCHAR_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_DECIMAL" ) )
		{
		value_s = z_p.CHECK2_TYPE1_DECIMAL_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_FLOAT" ) )
		{
		value_s = z_p.CHECK2_TYPE1_FLOAT_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_DATETIME" ) )
		{
		value_s = z_p.CHECK2_TYPE1_DATETIME_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE1_INT" ) )
		{
		value_s = z_p.CHECK2_TYPE1_INT_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE2_CHAR" ) )
		{
		value_s = z_p.CHECK2_TYPE2_CHAR_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE2_NCHAR" ) )
		{
		value_s = z_p.CHECK2_TYPE2_NCHAR_S;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CHECK2_TYPE2_DECIMAL" ) )
		{
		value_s = z_p.CHECK2_TYPE2_DECIMAL_S;
		step_i = SET_NULL_6;
		break;
		}
	// e4s_b tests three alternatives, so _(C, _C( and _CL all return cl_s. The closing forms _)C,
	// _C) and _CR below return cr_s.
	if ( z_p.e4s_b( word_s , "_(C" , "_C(" , "_CL" ) )
		{
		value_s = z_mt_p.db_n.cl_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CODE" ) )
		{
		value_s = code_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_CODE39" ) )
		{
		value_s = code39_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_COMPUTER" ) )
		{
		// _COMPUTER uppercases the machine name and turns '-' into '_'. _COMPUTER_NAME below keeps
		// the '-'.
		value_s = z_p.replace_c_s( z_p.upper_s( z_p.machine_name_s() ) , '-' , '_' );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_COMPUTER_NAME" ) )
		{
		value_s = z_p.upper_s( z_p.machine_name_s() );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_COUNTER" ) )
		{
		// _COUNTER reads element 0 of da_common_a and takes the type from the first character of
		// that element's type1_s.
		value_s = z_p.at_da( z_p.da_common_a , 0 ).data_s;
		type_c_ni.c = z_p.at_s_c( z_p.at_da( z_p.da_common_a , 0 ).type1_s , 0 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e4s_b( word_s , "_)C" , "_C)" , "_CR" ) )
		{
		value_s = z_mt_p.db_n.cr_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DATE" ) )
		{
		value_s = date_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DATE_GOOD" ) )
		{
		value_s = date_good_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DATETIME" ) )
		{
		value_s = date_time_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DATETIME_GOOD" ) )
		{
		value_s = date_time_good_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DIGIT11" ) )
		{
		value_s = digit11_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DB" ) )
		{
		value_s = z_p.to_c_s( z_p.db_c );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DB_ERROR" ) )
		{
		value_s = z_p.db_error_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DB_HEADER" ) )
		{
		// With db_c 'D' only the first character of real_test_s remains. Otherwise the result is
		// I, separator, system_s, separator, then that character. db_c 'I' uses '_' as the
		// separator and 'P' lowercases the whole result. For db_c 'I', system_s AB and real_test_s
		// REAL the result is I_AB_R.
		value_s = ( 'D' == z_p.db_c ? "" : "I" + ( 'I' == z_p.db_c ? "_" : z_mt_p.db_n.user_sep_s ) + z_p.system_s + ( 'I' == z_p.db_c ? "_" : z_mt_p.db_n.user_sep_s ) ) + z_p.substring3_s( z_p.real_test_s , 0 , 1 );
		if ( 'P' == z_p.db_c )
			{
			value_s = z_p.lower_s( value_s );
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DB_I_ERROR" ) )
		{
		value_s = z_p.db_i_error_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DB_SOFT" ) )
		{
		value_s = z_p.db_soft_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DRIVES" ) )
		{
		value_s = z_p.drives_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_E" ) )
		{
		value_s = z_mt_p.db_n.e_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EC" ) )
		{
		value_s = z_mt_p.db_n.ec_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EDIT" ) )
		{
		value_s = edit_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EDIT_ERROR" ) )
		{
		value_s = edit_error_s;
		step_i = SET_NULL_6;
		break;
		}
	// These locals are assigned before use in the function-name handling further below.
	string func_left_s , func_right_s;
	int func_ix , func_start , format_i , raw_i , case_i , paren_ix;
	if ( z_p.e2s_b( word_s , "_ENCODE" ) )
		{
		value_s = "";
		// _ENCODE lists, comma-separated, the web name of every code page from 0 to 65534 that
		// GetEncoding accepts. Code pages that throw are skipped, so each resolution makes 65535
		// lookups.
		for ( int code_page = 0 ; 65535 > code_page ; code_page++ )
			{
			try
				{
				string web_name_s = System.Text.Encoding.GetEncoding( code_page ).WebName;
				value_s = value_s + ( "" == value_s ? "" : "," ) + web_name_s;
				}
			catch {}
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_ENVIRONMENT" ) )
		{
		value_s = environment_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_ERROR" ) )
		{
		value_s = z_p.err_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EXE_NAME" ) )
		{
		value_s = z_p.exe_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EXE_OPTION" ) )
		{
		value_s = z_p.exe_option_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EXE_PARAM" ) )
		{
		value_s = z_p.exe_param_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_EXE_PATH" ) )
		{
		value_s = z_p.exe_path_s;
		step_i = SET_NULL_6;
		break;
		}
	// The _FIND_* values, like the counts further down, are marked numeric with SET_PLUS_NULL_5.
	if ( z_p.e2s_b( word_s , "_FIND_CHAR" ) )
		{
		value_s = find_char_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_CHAR_NOT" ) )
		{
		value_s = find_char_not_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_CHAR_LAST" ) )
		{
		value_s = find_char_last_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_CHAR_LAST_NOT" ) )
		{
		value_s = find_char_last_not_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_COUNT" ) )
		{
		value_s = find_count_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_REPEAT" ) )
		{
		value_s = find_repeat_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_STRING" ) )
		{
		value_s = find_string_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_STRING_NOT" ) )
		{
		value_s = find_string_not_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_STRING_LAST" ) )
		{
		value_s = find_string_last_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FIND_STRING_LAST_NOT" ) )
		{
		value_s = find_string_last_not_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FOR" ) )
		{
		value_s = z_mt_p.db_n.for_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FOREIGN" ) )
		{
		value_s = foreign_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FOREIGN_TABLE" ) )
		{
		// _FOREIGN_TABLE edits table_s and keeps the text after the last '.', so DBO.ITEM gives
		// ITEM. A name without a dot is kept whole, because dot_ix ends at -1.
		z_mt_p.edit_b( word_n , table_s );
		int dot_ix = z_p.length( word_n.s ) - 1;
		for ( ; dot_ix >= 0 && '.' != z_p.at_s_c( word_n.s , dot_ix ) ; dot_ix-- )
			{
			}
		value_s = z_p.substring2_s( word_n.s , dot_ix + 1 );
		step_i = SET_NULL_6;
		break;
		}
	// Only the exact name _FROM lands here. _FROM1, _FROM## and similar names fall through to the
	// numbered _FROM handling later.
	if ( z_p.e2s_b( word_s , "_FROM" ) )
		{
		value_s = z_mt_p.db_n.from_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PART" ) )
		{
		value_s = z_p.part_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PI" ) )
		{
		value_s = "3.14159265358979";
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SETUP" ) )
		{
		value_s = z_p.setup_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SPACE" ) )
		{
		value_s = space_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SPACE_ERASE" ) )
		{
		value_s = space_erase_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL" ) )
		{
		value_s = z_p.sql_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_FILE" ) )
		{
		// _SQL_FILE joins job_s, hh_s and mm_s with no separators.
		value_s = z_p.job_s + z_p.hh_s + z_p.mm_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_FILE_COUNT" ) )
		{
		value_s = z_p.to_i_s( file_record_cnt );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_FILE_COLUMN" ) )
		{
		value_s = z_p.to_i_s( file_column_cnt );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_OLD" ) )
		{
		value_s = z_p.sql_old_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FRAMEWORK" ) )
		{
		value_s = z_p.to_c_s( z_p.FRAMEWORK_C );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FROM_WORK" ) )
		{
		value_s = "";
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FROM_COUNT" ) )
		{
		// _FROM_COUNT is the number of join texts in s_join_a, which also bounds the numbered
		// _FROM names.
		value_s = z_p.to_i_s( z_p.count_s_i( s_join_a ) );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FROM_DUAL" ) )
		{
		// Each '*' in from_dual_s is replaced by system_s followed by the first character of
		// real_test_s.
		value_s = z_p.replace_s_s( z_mt_p.db_n.from_dual_s , "*" , z_p.system_s +
			z_p.substring3_s( z_p.real_test_s , 0 , 1 ) );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FULL_SIZE" ) )
		{
		value_s = full_size_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FUNC_BEGIN" ) )
		{
		value_s = z_mt_p.db_n.func_begin_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FUNC_END" ) )
		{
		value_s = z_mt_p.db_n.func_end_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_FUNC_RETURNS" ) )
		{
		value_s = z_mt_p.db_n.func_returns_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_HAVING" ) )
		{
		value_s = having_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_HHMM" ) )
		{
		value_s = z_p.hh_s + z_p.mm_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_ICHART" , "_IPRINT" ) )
		{
		// The executable name is the key without its leading '_', then os_c, then FRAMEWORK_C,
		// then .EXE. _ICHART with os_c W and FRAMEWORK_C X gives bin_path_s followed by
		// ICHARTWX.EXE.
		value_s = z_p.bin_path_s + z_p.substring2_s( key_s , 1 ) + z_p.to_c_s( z_p.os_c ) + z_p.to_c_s( z_p.FRAMEWORK_C ) +
			".EXE";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_ICHART2" , "_IPRINT2" ) )
		{
		value_s = "";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_INP_OUT" ) )
		{
		value_s = z_p.inp_out_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_INSTANCE" ) )
		{
		value_s = z_p.instance_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_I" ) )
		{
		value_s = z_p.bin_path_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_IDB_L" ) )
		{
		// _IDB_L lowercases I_, system_s, _ and real_test_s joined together.
		value_s = z_p.lower_s( "I_" + z_p.system_s + "_" + z_p.real_test_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_IV" ) )
		{
		value_s = z_p.iv_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JAN" ) )
		{
		value_s = jan_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JOB" ) )
		{
		value_s = z_p.job_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JOB_CGI" ) )
		{
		value_s = z_p.job_cgi_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JOB_NAME" ) )
		{
		value_s = z_p.job_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JOB_PART" ) )
		{
		value_s = job_part_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JOB_PERMISSION" ) )
		{
		value_s = job_permission_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_JSON" ) )
		{
		// _JSON gives 0 when xm_json_a is empty, otherwise the xml_json number of its last entry.
		// _XML does the same with xm_xml_a.
		value_s = z_p.count_xm_i( xm_json_a ) == 0 ? "0" : z_p.to_i_s(
			z_p.at_xm( xm_json_a , z_p.count_xm_i( xm_json_a ) - 1 ).xml_json );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_PERMISSION" ) )
		{
		value_s = sql_permission_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_L" ) )
		{
		value_s = "{";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LANG" ) )
		{
		value_s = z_p.lang_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LANG_SYSTEM" ) )
		{
		value_s = z_p.lang_system_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LOCK1" ) )
		{
		value_s = z_mt_p.db_n.lock1_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LOCK2" ) )
		{
		value_s = z_mt_p.db_n.lock2_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LOGIN_ID" ) )
		{
		value_s = login_id_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LOGIN_ID_ADMIN" ) )
		{
		value_s = z_mt_p.db_n.admin_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_LOWER" ) )
		{
		value_s = lower_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e4s_b( word_s , "_M" , "_MM" , "_MX" ) )
		{
		// _M, _MM and _MX pass the whole key to _pmx_s together with real_test_s and an empty
		// input/output part.
		value_s = _pmx_s( key_s , z_p.real_test_s , "" , job_permission_s , job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_M_REAL" , "_M_TEST" ) )
		{
		// The four characters from index 3 carry REAL or TEST, so _M_TEST passes TEST. The _MM_
		// forms take them from index 4.
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 3 , 4 ) , "" , job_permission_s ,
			job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_MM_REAL" , "_MM_TEST" ) )
		{
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , "" , job_permission_s , job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_MENU_KIND" ) )
		{
		value_s = z_p.menu_kind_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_MENU_PERMISSION" ) )
		{
		value_s = z_p.menu_permission_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_MENU_SECURITY" ) )
		{
		value_s = z_p.menu_security_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_N" ) )
		{
		value_s = z_mt_p.db_n.n_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NEXT" ) )
		{
		value_s = next_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NEW_LINE" ) )
		{
		value_s = z_p.new_line_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NOW_DATE" ) )
		{
		value_s = z_mt_p.db_n.now_date_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NOW0" ) )
		{
		value_s = z_mt_p.db_n.now0_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NOW8" ) )
		{
		value_s = z_mt_p.db_n.now8_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_NOW17" ) )
		{
		value_s = z_mt_p.db_n.now17_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O" ) )
		{
		value_s = o_o_s;
		step_i = SET_NULL_6;
		break;
		}
	// All eight insert and update spellings are passed to o_insert_update_s with the key
	// unchanged. Their call forms further below hand over arguments as well.
	if ( z_p.e9s_b( word_s , "_O_INSERT" , "_O_INSERT2" , "_O_UPDATE_ADD" ,
		"_O_UPDATE_ADD2" , "_O_UPDATE_CHANGE" , "_O_UPD_CHA" , "_O_UPDATE_CHANGE2" , "_O_UPD_CHA2" ) )
		{
		value_s = o_insert_update_s( key_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_DATA" ) )
		{
		value_s = z_mt_p.db_n.o_data_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_DATA_SQL" ) )
		{
		value_s = z_mt_p.db_n.o_data_sql_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_DEFAULT" ) )
		{
		value_s = z_mt_p.db_n.o_default_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_ELSE" ) )
		{
		// _O_ELSE is o_end_s followed by '  ELSE BEGIN '.
		value_s = z_mt_p.db_n.o_end_s + "  ELSE BEGIN ";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_END" ) )
		{
		value_s = z_mt_p.db_n.o_end_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_END_IF" ) )
		{
		value_s = z_mt_p.db_n.o_end_if_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_EQUAL" ) )
		{
		value_s = z_mt_p.db_n.o_e_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_FD" ) )
		{
		value_s = z_mt_p.db_n.o_fd_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_FROM" ) )
		{
		value_s = z_mt_p.db_n.o_from_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_FS" ) )
		{
		value_s = z_mt_p.db_n.o_fs_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_IF" ) )
		{
		value_s = z_mt_p.db_n.o_if_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_IF_END" ) )
		{
		// _O_IF_END is o_end_s and o_end_if_s separated by a space.
		value_s = z_mt_p.db_n.o_end_s + " " + z_mt_p.db_n.o_end_if_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_IN1" ) )
		{
		value_s = z_mt_p.db_n.o_in1_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_IN2" ) )
		{
		value_s = z_mt_p.db_n.o_in2_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_INTO" ) )
		{
		value_s = o_into_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_NEW" ) )
		{
		value_s = z_mt_p.db_n.o_new_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_OLD" ) )
		{
		value_s = z_mt_p.db_n.o_old_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_DECLARE" ) )
		{
		value_s = z_mt_p.db_n.o_declare_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_SET" ) )
		{
		value_s = z_mt_p.db_n.o_set_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_SQL" ) )
		{
		value_s = o_sql_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_THEN" ) )
		{
		value_s = z_mt_p.db_n.o_then_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_WD" ) )
		{
		value_s = z_mt_p.db_n.o_wd_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_WHERE" ) )
		{
		// _O_WHERE appends the Z_CANCEL=' ' filter to o_where_s. _O_WHERE2 returns o_where_s
		// without it.
		value_s = o_where_s + " AND Z_CANCEL=' '";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_WHERE2" ) )
		{
		value_s = o_where_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_O_WS" ) )
		{
		value_s = z_mt_p.db_n.o_ws_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OBJECT_AS" ) )
		{
		value_s = z_mt_p.db_n.object_as_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OBJECT_BEGIN" ) )
		{
		value_s = z_mt_p.db_n.object_begin_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OBJECT_END" ) )
		{
		value_s = z_mt_p.db_n.object_end_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OBJECT_MAIN" ) )
		{
		value_s = z_mt_p.db_n.object_main_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_ORDER_COUNT" ) )
		{
		// When order_count is 0, the count of da_data_a minus one is used. This matches the
		// numbered names, which use indices 1 up to that count minus one.
		value_s = z_p.to_i_s( order_count == 0 ? z_p.count_da_i( da_data_a ) - 1 : order_count );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OS" ) )
		{
		value_s = z_p.to_c_s( z_p.os_c );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OS_DRIVE" ) )
		{
		value_s = z_p.os_drive_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_OS_VERSION" ) )
		{
		value_s = z_p.os_ver_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_P" ) )
		{
		value_s = z_p.dir_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PASS_DAY" ) )
		{
		// _PASS_DAY takes the two characters at index 6 and 7 of pass_date_s, or empty text when
		// pass_date_s is empty.
		value_s = z_p.e2s_b( z_mt_p.pass_date_s , "" ) ? "" :
			z_p.substring3_s( z_mt_p.pass_date_s , 6 , 2 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PASSWORD" ) )
		{
		value_s = z_p.password_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PASSWORD64_CHECK" ) )
		{
		value_s = z_p.password64_check_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PASSWORD_LINK" ) )
		{
		value_s = z_p.password_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PAGE_SW" ) )
		{
		value_s = z_p.page_sw_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PATH" ) )
		{
		value_s = z_p.get_tmp_path_s( "" );
		step_i = SET_NULL_6;
		break;
		}
	// The person and permission names fail with a not-ready error until sw_security_b is set.
	if ( z_p.e2s_b( word_s , "_PERMISSION" ) )
		{
		if ( ! sw_security_b )
			{
			z_p.err_s = "not ready (" + key_s + ")";
			z_p.t_v( z_p.PR , "get_data_b)5" );
			return false;
			}
		value_s = z_p.person_permission_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PERSON" ) )
		{
		if ( ! sw_security_b )
			{
			z_p.err_s = "not ready (" + key_s + ")";
			z_p.t_v( z_p.PR , "get_data_b)6" );
			return false;
			}
		value_s = z_p.person_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SECURITY" ) )
		{
		if ( ! sw_security_b )
			{
			z_p.err_s = "not ready (" + key_s + ")";
			z_p.t_v( z_p.PR , "get_data_b)7" );
			return false;
			}
		value_s = z_p.person_security_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PERSON_NAME" ) )
		{
		if ( ! sw_security_b )
			{
			z_p.err_s = "not ready (" + key_s + ")";
			z_p.t_v( z_p.PR , "get_data_b)8" );
			return false;
			}
		value_s = z_p.person_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PP" ) )
		{
		value_s = z_p.menu_permission_s + z_p.part_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PP1" ) )
		{
		value_s = z_p.menu_permission_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PP2" ) )
		{
		value_s = z_p.part_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PROC" ) )
		{
		value_s = z_mt_p.db_n.proc_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PROC_L" ) )
		{
		value_s = z_mt_p.db_n.proc_l_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PROC_R" ) )
		{
		value_s = z_mt_p.db_n.proc_r_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PROGRAM_COUNT" ) )
		{
		// The count arrays are read by slot: 0 for _SQL, 1 and 2 for _SQL1 and _SQL2, 3 for
		// _PROGRAM_COUNT, 4 for _SQL_SET and 5 for _SQL_REPEAT.
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 3 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PROGRAM_NO" ) )
		{
		value_s = z_p.to_i_s( z_p.count_pr_i( z_mt_p.program_list_n.pr_a ) );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Q" ) )
		{
		value_s = "?";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_R" ) )
		{
		value_s = "}";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RAND()" ) )
		{
		value_s = z_mt_p.db_n.cast_oracle1_s + z_mt_p.db_n.rand_s + z_mt_p.db_n.cast_oracle2_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RANDOM" ) )
		{
		value_s = z_mt_p.random_s( random_i );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_READ_DATA" ) )
		{
		value_s = program_read_data_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_READ1_DATA" ) )
		{
		// _READ1_DATA and _READ2_DATA read entries 0 and 1 of read_nx.
		value_s = read_nx[ 0 ].read_data_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_READ2_DATA" ) )
		{
		value_s = read_nx[ 1 ].read_data_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_REAL_TEST" ) )
		{
		value_s = z_p.real_test_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_REAL_TEST_L" ) )
		{
		value_s = z_p.lower_s( z_p.real_test_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_LANG" ) )
		{
		value_s = z_p.receive_lang_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_SYSTEM" ) )
		{
		value_s = z_p.receive_system_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_JOB" ) )
		{
		value_s = z_p.receive_job_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_PERSON" ) )
		{
		value_s = z_p.receive_person_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_COMPUTER_NAME" ) )
		{
		value_s = z_p.receive_computer_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE" ) )
		{
		value_s = z_p.receive_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_RECEIVE_SW" ) )
		{
		value_s = z_p.receive_sw_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_REGISTRY" ) )
		{
		value_s = z_p.registry_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_REPEAT" ) )
		{
		value_s = z_mt_p.db_n.repeat_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_S" ) )
		{
		value_s = "#";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_PERSON_ADMIN" ) )
		{
		if ( ! sw_security_b )
			{
			z_p.err_s = "not ready (" + key_s + ")";
			z_p.t_v( z_p.PR , "get_data_b)9" );
			return false;
			}
		// && binds before ||. The security text is returned when it is PERSON or ADMIN and
		// menu_permission_s is ZZZZ or equals person_permission_s, or whenever it is GUEST.
		// Otherwise the result is empty.
		if ( z_p.e3s_b( z_p.person_security_s , "PERSON" , "ADMIN" ) &&
			z_p.e3s_b( z_p.menu_permission_s , "ZZZZ" , z_p.person_permission_s ) ||
			z_p.e2s_b( z_p.person_security_s , "GUEST" ) )
			{
			value_s = z_p.person_security_s;
			}
		else
			{
			value_s = "";
			}
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SERVER" ) )
		{
		// _SERVER turns '-' into '_' in server_name_s. _SERVER_NAME returns the name unchanged.
		value_s = z_p.replace_c_s( z_p.server_name_s , '-' , '_' );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SERVER_NAME" ) )
		{
		value_s = z_p.server_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SET" ) )
		{
		value_s = z_p.set_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SET1" ) )
		{
		value_s = z_mt_p.db_n.set1_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SET2" ) )
		{
		value_s = z_mt_p.db_n.set2_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SPLIT_COUNT" ) )
		{
		value_s = z_p.to_i_s( z_p.split_count );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SPLIT_CHAR_COUNT" ) )
		{
		value_s = z_p.to_i_s( split_char_count );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SPLIT_FORM_COUNT" ) )
		{
		value_s = z_p.to_i_s( split_form_count );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_1_UPDATE" ) )
		{
		value_s = z_p.to_i_s( z_p.db_record_cnt );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_CHAR" ) )
		{
		value_s = "CHAR";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_CHAR_SET" ) )
		{
		value_s = z_mt_p.db_n.sql_char_set_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_COUNT" ) )
		{
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 0 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_COUNT_123" ) )
		{
		value_s = z_p.to_i_s( z_p.sql_count_123 );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_COLUMN" ) )
		{
		value_s = z_p.to_i_s( sql_column_cnt_ix[ 0 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_DECIMAL" ) )
		{
		value_s = "DECIMAL";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_DATE" ) )
		{
		value_s = "DATE";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_DATETIME" ) )
		{
		value_s = z_mt_p.db_n.sql_date_time_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_FLOAT" ) )
		{
		value_s = "FLOAT";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_INT" ) )
		{
		value_s = "INT";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_LENGTH" ) )
		{
		value_s = z_mt_p.db_n.sql_length_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_NCHAR" ) )
		{
		value_s = z_mt_p.db_n.sql_nchar_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_NULL" ) )
		{
		value_s = z_mt_p.db_n.sql_null_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_NVARCHAR" ) )
		{
		value_s = z_mt_p.db_n.sql_nvarchar_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_REPEAT_COUNT" ) )
		{
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 5 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_REPEAT_COLUMN" ) )
		{
		value_s = z_p.to_i_s( sql_column_cnt_ix[ 5 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_SET_COUNT" ) )
		{
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 4 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_SET_COLUMN" ) )
		{
		value_s = z_p.to_i_s( sql_column_cnt_ix[ 4 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL_VARCHAR" ) )
		{
		value_s = z_mt_p.db_n.sql_varchar_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL1_COUNT" ) )
		{
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 1 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL1_COLUMN" ) )
		{
		value_s = z_p.to_i_s( sql_column_cnt_ix[ 1 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL2_COUNT" ) )
		{
		value_s = z_p.to_i_s( sql_record_cnt_ix[ 2 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SQL2_COLUMN" ) )
		{
		value_s = z_p.to_i_s( sql_column_cnt_ix[ 2 ] );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_START" ) )
		{
		value_s = z_p.at_da( da_data_a , 0 ).data_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_STRING_0_9" ) )
		{
		value_s = "0123456789";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_STRING_A_Z" ) )
		{
		value_s = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SUBSTR" ) )
		{
		value_s = z_mt_p.db_n.substr_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SYSTEM" ) )
		{
		value_s = z_p.system_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SYSTEM_L" ) )
		{
		value_s = z_p.lower_s( z_p.system_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_SYSTEM_NAME" ) )
		{
		value_s = z_p.system_name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_T" ) )
		{
		value_s = table_alias_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TABLE" ) )
		{
		// _TABLE fails through set_data_err_b when table_s is empty. Otherwise table_s is run
		// through edit_b before use.
		if ( z_p.e2s_b( table_s , "" ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)10" );
			return set_data_err_b( s2_si );
			}
		z_mt_p.edit_b( word_n , table_s );
		value_s = word_n.s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TIMEOUT_CONNECT" ) )
		{
		value_s = z_p.to_i_s( z_p.timeout_connect );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TIMEOUT_SQL" ) )
		{
		value_s = z_p.to_i_s( z_p.timeout_sql );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TMP" ) )
		{
		value_s = z_p.get_tmp_path_s( z_p.dir_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TODAY" ) )
		{
		value_s = z_mt_p.sql_n.sql_date_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TODAY_CLIENT" ) )
		{
		// Client date and time come from date_time_s: the first 8 characters for _TODAY_CLIENT and
		// the first 17 for _TODAY_TIME_CLIENT. _TODAY and _TODAY_TIME ask sql_n instead.
		value_s = z_p.substring3_s( z_p.date_time_s( z_p.date_time_now_s() , 0 ) , 0 , 8 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TODAY_TIME" ) )
		{
		value_s = z_mt_p.sql_n.sql_time_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TODAY_TIME_CLIENT" ) )
		{
		value_s = z_p.substring3_s( z_p.date_time_s( z_p.date_time_now_s() , 0 ) , 0 , 17 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_TRIM" ) )
		{
		value_s = z_p.trim_trim_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_UPPER" ) )
		{
		value_s = upper_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_URL" ) )
		{
		value_s = url_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_URL_DECODE" ) )
		{
		value_s = url_decode_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_URL_ENCODE" ) )
		{
		value_s = url_encode_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_USER" ) )
		{
		value_s = z_p.user_name_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_USER_DOMAIN" ) )
		{
		value_s = System.Environment.UserDomainName;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_UTF8_GET" ) )
		{
		value_s = z_p.to1_i_s( z_mt_p.db_n.utf8_get );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_UTF8_SET" ) )
		{
		value_s = z_p.to1_i_s( z_mt_p.db_n.utf8_set );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_VARIABLE" ) )
		{
		value_s = variable_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_VERSION1" ) )
		{
		value_s = z_p.to_i_s( z_p.version_n.VERSION1 );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_VERSION2" ) )
		{
		value_s = z_p.to_i_s( z_p.version_n.VERSION2 );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e4s_b( word_s , "_W" , "_WW" , "_WX" ) )
		{
		value_s = _pmx_s( key_s , z_p.real_test_s , z_p.inp_out_s , job_permission_s , job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e5s_b( word_s , "_W_I" , "_W_INP" , "_W_O" , "_W_OUT" ) )
		{
		value_s = _pmx_s( key_s , z_p.real_test_s , z_p.substring3_s( key_s , 3 , 1 ) , job_permission_s ,
			job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_W_REAL" , "_W_TEST" ) )
		{
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 3 , 4 ) , z_p.inp_out_s , job_permission_s ,
			job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e9s_b( word_s , "_W_REAL_I" , "_W_REAL_INP" , "_W_REAL_O" , "_W_REAL_OUT" ,
		"_W_TEST_I" , "_W_TEST_INP" , "_W_TEST_O" , "_W_TEST_OUT" ) )
		{
		// For _W_REAL_INP, index 3 to 6 holds REAL and index 8 holds I. The _WW_ forms below shift
		// both positions by one.
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 3 , 4 ) , z_p.substring3_s( key_s , 8 , 1 ) ,
			job_permission_s , job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e5s_b( word_s , "_WW_I" , "_WW_INP" , "_WW_O" , "_WW_OUT" ) )
		{
		value_s = _pmx_s( key_s , z_p.real_test_s , z_p.substring3_s( key_s , 4 , 1 ) , job_permission_s ,
			job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( word_s , "_WW_REAL" , "_WW_TEST" ) )
		{
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , z_p.inp_out_s , job_permission_s ,
			job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e9s_b( word_s , "_WW_REAL_I" , "_WW_REAL_INP" , "_WW_REAL_O" , "_WW_REAL_OUT" ,
		"_WW_TEST_I" , "_WW_TEST_INP" , "_WW_TEST_O" , "_WW_TEST_OUT" ) )
		{
		value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , z_p.substring3_s( key_s , 9 , 1 ) ,
			job_permission_s , job_part_s );
		step_i = SET_NULL_6;
		break;
		}
	// _WHERE_AND returns the current joiner and then sets it to AND. After _WHERE## or _WHERE1
	// reset it, the first use gives WHERE and later uses give AND.
	if ( z_p.e2s_b( word_s , "_WHERE_AND" ) )
		{
		value_s = where_and_s;
		where_and_s = "AND";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_WINDOW" ) )
		{
		value_s = z_mt_p.window_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DRIVE_FREE" ) )
		{
		value_s = drive_free_s;
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_DRIVE_TYPE" ) )
		{
		value_s = drive_type_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_WMI" ) )
		{
		value_s = wmi_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_WORK" ) )
		{
		value_s = z_mt_p.work_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_WORK_TABLE" ) )
		{
		value_s = z_mt_p.work_table_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_X" ) )
		{
		value_s = z_p.x_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_XML" ) )
		{
		value_s = z_p.count_xm_i( xm_xml_a ) == 0 ? "0" : z_p.to_i_s(
			z_p.at_xm( xm_xml_a , z_p.count_xm_i( xm_xml_a ) - 1 ).xml_json );
		step_i = SET_PLUS_NULL_5;
		break;
		}
	if ( z_p.e2s_b( word_s , "_YEN" ) )
		{
		value_s = "\\";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_ALL_NAME" ) )
		{
		value_s = z_mt_p.z_all_name_s( "" );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_ALL_NAME_VALUE" ) )
		{
		value_s = z_mt_p.z_all_name_s( "'" );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_CREATE" ) )
		{
		value_s = z_mt_p.z_create_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_INSERT_NAME" ) )
		{
		value_s = z_mt_p.z_insert_name_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_INSERT_VALUE" ) )
		{
		value_s = z_mt_p.z_insert_value_s();
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_UPDATE_ADD" ) )
		{
		value_s = z_mt_p.z_update_s( "ADD" , "" , "" );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_UPDATE_CANCEL" ) )
		{
		value_s = z_mt_p.z_update_s( "CANCEL" , "" , "" );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_Z_UPDATE_CHANGE" ) )
		{
		value_s = z_mt_p.z_update_s( "CHANGE" , "" , "" );
		step_i = SET_NULL_6;
		break;
		}
	// _(SUBSTR and _)SUBSTR give the opening and closing pieces of a substring call, to be placed
	// around arguments written between them.
	if ( z_p.e2s_b( word_s , "_(SUBSTR" ) )
		{
		value_s = z_mt_p.db_n.substr_s + "(";
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e2s_b( word_s , "_)SUBSTR" ) )
		{
		value_s = ")";
		step_i = SET_NULL_6;
		break;
		}
	// Database function names come next. The text after '_' up to the first '(' at or after index
	// 2 is looked up in s_k_a. Starting at index 2 keeps the '(' of _(NAME from being taken as a
	// call parenthesis.
	func_left_s = "";
	func_right_s = "";
	func_ix = -1;
	func_start = 1;
	format_i = 0;
	raw_i = 0;
	case_i = 0;
	paren_ix = z_p.index3c_i( key_s , '(' , 2 );
	if ( -1 == paren_ix )
		{
		// _(NAME and _)NAME have no call parenthesis. The name runs from index 2 to the end, and
		// only the opening or closing piece is returned.
		if ( z_p.starts_with_b( key_s , "_(" ) || z_p.starts_with_b( key_s , "_)" ) )
			{
			func_start = 2;
			paren_ix = z_p.length( key_s );
			}
		}
	if ( -1 != paren_ix )
		{
		func_ix = z_p.index2as_i( z_mt_p.db_n.s_k_a , z_p.substring3_s( key_s , func_start , paren_ix - func_start ) );
		}
	if ( -1 != func_ix )
		{
		func_left_s = z_p.at_s( z_mt_p.db_n.s_s1_a , func_ix );
		func_right_s = z_p.at_s( z_mt_p.db_n.s_s2_a , func_ix );
		// When s_s1_a and s_s2_a are both empty, the keyword itself is the opening piece. An empty
		// closing piece turns the call into NAME( ... ), so a bare ABS entry gives ABS( and ).
		if ( z_p.e2s_b( func_left_s + func_right_s , "" ) )
			{
			func_left_s = z_p.at_s( z_mt_p.db_n.s_k_a , func_ix );
			}
		if ( z_p.e2s_b( func_right_s , "" ) )
			{
			func_left_s += "(";
			func_right_s = ")";
			}
		// Entries flagged 1 in i_oracle_a are wrapped in cast_oracle1_s and cast_oracle2_s.
		if ( 1 == z_p.at_i( z_mt_p.db_n.i_oracle_a , func_ix ) )
			{
			func_left_s = z_mt_p.db_n.cast_oracle1_s + func_left_s;
			func_right_s += z_mt_p.db_n.cast_oracle2_s;
			}
		if ( 2 == func_start )
			{
			if ( z_p.starts_with_b( key_s , "_(" ) )
				{
				value_s = func_left_s;
				step_i = SET_NULL_6;
				break;
				}
			value_s = func_right_s;
			step_i = SET_NULL_6;
			break;
			}
		}
	// A name ending in ')' is a call. Each prefix sets arg_start to its own length (_CONCAT( is 8)
	// and arg_cnt to the minimum number of ';'-separated arguments. It also sets flags for date
	// handling, XML or JSON output, raw values, tag case and insert/update routing. Later branches
	// choose by arg_start, so prefixes of equal length are told apart by these flags.
	if ( z_p.ends_with_b( key_s , ")" ) )
		{
		int arg_start = 0;
		int date_i = 0;
		int arg_cnt = 1;
		int plain_i = 0;
		int o_update_i = 0;
		// A database function's argument start follows its '(' and its minimum count comes from
		// i_cnt_a.
		if ( -1 != func_ix )
			{
			arg_start = paren_ix + 1;
			arg_cnt = z_p.at_i( z_mt_p.db_n.i_cnt_a , func_ix );
			}
		else if ( z_p.starts_with_b( key_s , "_CONCAT(" ) )
			{
			arg_start = 8;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_CONTINUE(" ) )
			{
			// _CONTINUE( is marked with date_i -1: its argument is stored for the next call
			// instead of producing output.
			arg_start = 10;
			date_i = -1;
			}
		else if ( z_p.starts_with_b( key_s , "_DATE(" ) )
			{
			arg_start = 6;
			date_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_DAY_CHAR(" ) )
			{
			arg_start = 10;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_DAY_DATE(" ) )
			{
			arg_start = 10;
			arg_cnt = 2;
			date_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_DIV(" ) )
			{
			arg_start = 5;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_FIND(" ) )
			{
			arg_start = 6;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_FUNC(" ) )
			{
			arg_start = 6;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON(" ) )
			{
			arg_start = 6;
			// format_i 1 is XML and 2 is JSON. case_i 1 lowercases tags and 2 capitalises only
			// their first letter. raw_i 1 leaves values unescaped.
			format_i = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON_L(" ) )
			{
			arg_start = 8;
			format_i = 2;
			case_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON_P(" ) )
			{
			arg_start = 8;
			format_i = 2;
			case_i = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON2(" ) )
			{
			arg_start = 7;
			format_i = 2;
			raw_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON2_L(" ) )
			{
			arg_start = 9;
			format_i = 2;
			raw_i = 1;
			case_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_JSON2_P(" ) )
			{
			arg_start = 9;
			format_i = 2;
			raw_i = 1;
			case_i = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_INPUT(" ) )
			{
			arg_start = 7;
			arg_cnt = 3;
			}
		else if ( z_p.starts_with_b( key_s , "_L(" ) )
			{
			arg_start = 3;
			}
		else if ( z_p.starts_with_b( key_s , "_MOD(" ) )
			{
			arg_start = 5;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_O_IF(" ) )
			{
			arg_start = 6;
			// Negative counts select the statement rewriting below: -1 for _O_IF, -2 for _O_SET,
			// -5 for _O_SQL.
			arg_cnt = -1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_INSERT(" ) )
			{
			// o_update_i routes the arguments to o_insert_update_s instead of building text here.
			arg_start = 10;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_INSERT2(" ) )
			{
			arg_start = 11;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_INTO(" ) )
			{
			arg_start = 8;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_O_SET(" ) )
			{
			arg_start = 7;
			arg_cnt = -2;
			}
		else if ( z_p.starts_with_b( key_s , "_O_SQL(" ) )
			{
			arg_start = 7;
			arg_cnt = -5;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPDATE_ADD(" ) )
			{
			arg_start = 14;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPDATE_ADD2(" ) )
			{
			arg_start = 15;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPDATE_CHANGE(" ) )
			{
			arg_start = 17;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPD_CHA(" ) )
			{
			arg_start = 11;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPDATE_CHANGE2(" ) )
			{
			arg_start = 18;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_O_UPD_CHA2(" ) )
			{
			arg_start = 12;
			arg_cnt = 1;
			o_update_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_P(" ) )
			{
			arg_start = 3;
			}
		else if ( z_p.starts_with_b( key_s , "_R(" ) )
			{
			arg_start = 3;
			arg_cnt = 3;
			}
		else if ( z_p.starts_with_b( key_s , "_REPEAT(" ) )
			{
			arg_start = 8;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_ROUNDUP(" ) )
			{
			arg_start = 9;
			arg_cnt = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_SUBSTR(" ) )
			{
			arg_start = 8;
			arg_cnt = 3;
			}
		else if ( z_p.starts_with_b( key_s , "_WEEK_CHAR(" ) )
			{
			arg_start = 11;
			}
		else if ( z_p.starts_with_b( key_s , "_WEEK_DATE(" ) )
			{
			arg_start = 11;
			date_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_XML(" ) )
			{
			arg_start = 5;
			format_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_XML_L(" ) )
			{
			arg_start = 7;
			format_i = 1;
			case_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_XML_P(" ) )
			{
			arg_start = 7;
			format_i = 1;
			case_i = 2;
			}
		else if ( z_p.starts_with_b( key_s , "_XML2(" ) )
			{
			arg_start = 6;
			format_i = 1;
			raw_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_XML2_L(" ) )
			{
			arg_start = 8;
			format_i = 1;
			raw_i = 1;
			case_i = 1;
			}
		else if ( z_p.starts_with_b( key_s , "_XML2_P(" ) )
			{
			arg_start = 8;
			format_i = 1;
			raw_i = 1;
			case_i = 2;
			}
		else if ( 0 != ( arg_start = z_p.index2c_i( key_s , '(' ) + 1 ) )
			{
			plain_i = 1;
			}
		else
			{
			arg_start = -1;
			}
		if ( arg_start > -1 )
			{
			// args_s is the text between the prefix and the final ')'.
			string args_s = z_p.substring3_s( key_s , arg_start , z_p.length( key_s ) - arg_start - 1 );
			// _L( and _P( work on the raw argument text. Since key_s is uppercase, _L(ABC) gives
			// abc and _P(ABC) gives Abc.
			if ( plain_i == 0 && 3 == arg_start )
				{
				if ( z_p.starts_with_b( key_s , "_L(" ) )
					{
					value_s = z_p.lower_s( args_s );
					step_i = SET_NULL_6;
					break;
					}
				if ( z_p.starts_with_b( key_s , "_P(" ) )
					{
					value_s = z_p.upper_s( z_p.substring3_s( args_s , 0 , 1 ) ) + z_p.lower_s( z_p.substring2_s( args_s , 1 ) );
					step_i = SET_NULL_6;
					break;
					}
				}
			string[] parts_sx;
			int part_cnt;
			string[] values_sx;
			// If the whole argument text has the form (NAME) with no ';' or space, NAME is
			// resolved first. An empty result becomes 0 for numeric types '+' and '-', and a space
			// otherwise.
			if ( z_p.starts_with_b( args_s , "(" ) && z_p.ends_with_b( args_s , ")" ) &&
				-1 == z_p.index2c_i( args_s , ';' ) && -1 == z_p.index2c_i( args_s , ' ' ) )
				{
				ii_zz_l sub_n = new ii_zz_l() , sub_type_n = new ii_zz_l();
				if ( get_data_b( sub_n , sub_type_n , z_p.substring3_s( args_s , 1 , z_p.length( args_s ) - 2 ) ) )
					{
					args_s = sub_n.s;
					if ( z_p.e2s_b( args_s , "" ) )
						{
						if ( z_p.e3c_b( sub_type_n.c , '+' , '-' ) )
							{
							args_s = "0";
							}
						else
							{
							args_s = " ";
							}
						}
					}
				else
					{
					z_p.err_s = "not found (data name) " + args_s + " (" + key_s + ")";
					z_p.t_v( z_p.PR , "get_data_b)11" );
					return false;
					}
				}
			// _CONTINUE( pieces build up in continue_s. The next call puts them in front of its
			// own arguments and clears them, so one long argument list can be spread over several
			// names.
			if ( -1 == date_i )
				{
				continue_s += args_s;
				value_s = "";
				step_i = SET_NULL_6;
				break;
				}
			args_s = continue_s + args_s;
			continue_s = "";
			if ( arg_cnt < 0 )
				{
				string last_name_s = "";
				string out_s = "";
				string prefix_s = "";
				string stop_chars_s = " ()+-*/%=<>!,;:";
				int from_ix = 0;
				int skip_i = 0;
				// _O_SQL starts o_sql_s afresh, so after the call it holds only a space and this
				// call's output.
				if ( -5 == arg_cnt )
					{
					o_sql_s = "";
					}
				if ( -2 == arg_cnt )
					{
					// _O_SET turns each (=) into o_from_s before the scan.
					args_s = z_p.replace_s_s( args_s , "(=)" , z_mt_p.db_n.o_from_s );
					}
				// Scans for a '.' after C, F or W where that letter is at the start or follows a
				// stop character. Letter and dot are replaced by a prefix: F gives o_fd_s and W
				// gives o_wd_s, or o_fs_s and o_ws_s for _O_SQL. C gives no prefix.
				for ( int ix = 1 ; ix < z_p.length( args_s ) ; ix++ )
					{
					if ( '.' == z_p.at_s_c( args_s , ix ) )
						{
						skip_i = 0;
						prefix_s = "";
						if ( z_p.e4c_b( z_p.to_upper_c( z_p.at_s_c( args_s , ix - 1 ) ) , 'C' , 'F' , 'W' ) )
							{
							if ( 1 == ix || -1 != z_p.index2c_i( stop_chars_s , z_p.at_s_c( args_s , ix - 2 ) ) )
								{
								skip_i = 1;
								if ( 'F' == z_p.to_upper_c( z_p.at_s_c( args_s , ix - 1 ) ) )
									{
									prefix_s = -5 < arg_cnt ? z_mt_p.db_n.o_fd_s : z_mt_p.db_n.o_fs_s;
									}
								else if ( 'W' == z_p.to_upper_c( z_p.at_s_c( args_s , ix - 1 ) ) )
									{
									prefix_s = -5 < arg_cnt ? z_mt_p.db_n.o_wd_s : z_mt_p.db_n.o_ws_s;
									}
								out_s = out_s + z_p.substring3_s( args_s , from_ix , ix - skip_i - from_ix ) + prefix_s;
								from_ix = ix + 1;
								// A bare prefix at the end or before a stop character repeats the
								// last name seen. Otherwise the name after the dot is remembered.
								// For _O_IF, F.QTY+W. becomes o_fd_s QTY+ o_wd_s QTY.
								if ( ix + 1 == z_p.length( args_s ) || -1 != z_p.index2c_i( stop_chars_s , z_p.at_s_c( args_s , ix + 1 ) ) )
									{
									out_s += last_name_s;
									}
								else
									{
									int end_ix = from_ix;
									for ( ; end_ix < z_p.length( args_s ) ; end_ix++ )
										{
										if ( -1 != z_p.index2c_i( stop_chars_s , z_p.at_s_c( args_s , end_ix ) ) )
											{
											break;
											}
										}
									last_name_s = z_p.substring3_s( args_s , from_ix , end_ix - from_ix );
									}
								}
							}
						}
					}
				out_s += z_p.substring2_s( args_s , from_ix );
				// The rewritten text becomes an IF ... THEN BEGIN for _O_IF, an o_set_s statement
				// ending in ';' for _O_SET, or for _O_SQL is returned and also kept in o_sql_s.
				if ( -1 == arg_cnt )
					{
					value_s = z_mt_p.db_n.o_if_s + out_s + z_mt_p.db_n.o_then_s + " BEGIN";
					}
				else if ( -2 == arg_cnt )
					{
					value_s = z_mt_p.db_n.o_set_s + out_s + ";";
					}
				else
					{
					value_s = out_s;
					o_sql_s += " " + out_s;
					}
				step_i = SET_NULL_6;
				break;
				}
			// Ordinary calls split their arguments on ';'.
			parts_sx = z_p.split_sx( args_s , ';' );
			part_cnt = z_p.count_sx_i( parts_sx );
			if ( format_i != 0 )
				{
				// These constants name the flag values set by the prefixes above.
				int xml_i = 1;
				int json_i = 2;
				int lower_i = 1;
				int proper_i = 2;
				value_s = "";
				ii_zz_l item_n = new ii_zz_l() , item_type_n = new ii_zz_l();
				string open_s = "" , close_s = "" , quote2_s = "";
				if ( json_i == format_i )
					{
					open_s = "{";
					close_s = "}";
					}
				for ( int ix = 0 ; ix < part_cnt ; ix++ )
					{
					// Each part is resolved with sw set to 0. A part that cannot be resolved fails
					// the whole call.
					if ( ! get_data_b( item_n , item_type_n , parts_sx[ ix ] , 0 ) )
						{
						z_p.err_s = "not found (data name) " + parts_sx[ ix ] + " (" + key_s + ")";
						z_p.t_v( z_p.PR , "get_data_b)12" );
						return false;
						}
					// The tag is the text after the first '.', or the whole part when it has no
					// dot.
					string tag_s = z_p.substring2_s( parts_sx[ ix ] , z_p.index2c_i( parts_sx[ ix ] , '.' ) + 1 );
					if ( lower_i == case_i )
						{
						tag_s = z_p.lower_s( tag_s );
						}
					else if ( proper_i == case_i )
						{
						tag_s = z_p.substring3_s( tag_s , 0 , 1 ) + z_p.lower_s( z_p.substring2_s( tag_s , 1 ) );
						}
					// Unless the raw form is used, values are escaped. JSON escapes backslash
					// first, so the added backslashes are not doubled again. XML escapes & first,
					// for the same reason. The '"' to &quot; step skips the first item because
					// that value is element content, not an attribute.
					if ( raw_i == 0 )
						{
						if ( json_i == format_i )
							{
							item_n.s = z_p.replace_s_s( z_p.replace_s_s( z_p.replace_s_s( item_n.s , "\\" ,
								"\\\\" ) , "\"" , "\\\"" ) , "/" , "\\/" );
							}
						else
							{
							item_n.s = z_p.replace_s_s( z_p.replace_s_s( z_p.replace_s_s( item_n.s , "&" ,
								"&amp;" ) , "<" , "&lt;" ) , ">" , "&gt;" );
							if ( ix != 0 )
								{
								item_n.s = z_p.replace_s_s( item_n.s , "\"" , "&quot;" );
								}
							}
						}
					quote2_s = "";
					// XML values are always quoted. JSON values are quoted unless the type is '+',
					// '-' or 'E'. In raw mode a JSON value wrapped in braces is also left
					// unquoted, so nested objects pass through.
					if ( xml_i == format_i || json_i == format_i && ! z_p.e4c_b( item_type_n.c , '+' , '-' , 'E' ) )
						{
						if ( raw_i == 0 || xml_i == format_i || z_p.length( item_n.s ) == 0 || ! z_p.e2s_b( z_p.substring3_s( item_n.s , 0 , 1 ) , "{" ) || ! z_p.e2s_b( z_p.substring3_s( item_n.s , z_p.length( item_n.s ) - 1 , 1 ) , "}" ) )
							{
							quote2_s = "\"";
							}
						}
					// For XML the first item becomes the element: its tag opens the element and
					// its value is kept in close_s as content. T.ROW;T.ID with values x and 7
					// gives <ROW ID="7">x</ROW>.
					if ( ix == 0 && xml_i == format_i )
						{
						value_s = value_s + "<" + tag_s;
						close_s = ">" + item_n.s + "</" + tag_s + ">";
						}
					else
						{
						value_s = value_s + open_s + ( xml_i == format_i ? " " : "\"" ) + tag_s + ( xml_i == format_i ? "=" : "\":" ) + quote2_s + item_n.s + quote2_s;
						}
					// After the first JSON item open_s becomes ',', so items join as
					// {"ID":7,"NAME":"x"}, with close_s supplying the final brace.
					if ( json_i == format_i )
						{
						open_s = ",";
						}
					}
				value_s += close_s;
				step_i = SET_NULL_6;
				break;
				}
			// Fewer arguments than the prefix requires is an error. Extra arguments are accepted.
			if ( part_cnt < arg_cnt )
				{
				z_p.err_s = "under (parameter count) (" + z_p.to_i_s( part_cnt ) + "<" + z_p.to_i_s( arg_cnt ) +
					")(" + key_s + ")";
				z_p.t_v( z_p.PR , "get_data_b)13" );
				return false;
				}
			values_sx = new string[ part_cnt ];
			for ( int ix = 0 ; ix < part_cnt ; ix++ )
				{
				parts_sx[ ix ] = z_p.trim_s( parts_sx[ ix ] );
				// Each argument is trimmed. (NAME) is replaced by its resolved value. "NAME" is
				// resolved too and then quoted as an SQL string through sql_string_s. A value
				// equal to '' becomes ' '. Anything else is used literally.
				if ( z_p.starts_with_b( parts_sx[ ix ] , "(" ) && z_p.ends_with_b( parts_sx[ ix ] , ")" ) ||
					z_p.starts_with_b( parts_sx[ ix ] , "\"" ) && z_p.ends_with_b( parts_sx[ ix ] , "\"" ) )
					{
					ii_zz_l sub_n = new ii_zz_l() , sub_type_n = new ii_zz_l();
					bool found_b = get_data_b( sub_n , sub_type_n , z_p.substring3_s( parts_sx[ ix ] , 1 , z_p.length( parts_sx[ ix ] ) - 2 ) );
					if ( found_b )
						{
						values_sx[ ix ] = sub_n.s;
						}
					else
						{
						z_p.err_s = "not found (data name) " + parts_sx[ ix ] + " (" + key_s + ")";
						z_p.t_v( z_p.PR , "get_data_b)14" );
						return false;
						}
					if ( z_p.starts_with_b( parts_sx[ ix ] , "\"" ) && z_p.ends_with_b( parts_sx[ ix ] , "\"" ) )
						{
						values_sx[ ix ] = "'" + z_mt_p.sql_string_s( values_sx[ ix ] ) + "'";
						}
					if ( z_p.e2s_b( values_sx[ ix ] , "''" ) )
						{
						values_sx[ ix ] = "' '";
						}
					}
				else
					{
					values_sx[ ix ] = parts_sx[ ix ];
					}
				// Except in _R(, an argument starting with '.' gets table_alias_s in front, so
				// .QTY becomes T.QTY when the alias is T.
				if ( ! z_p.starts_with_b( key_s , "_R(" ) && z_p.starts_with_b( values_sx[ ix ] , "." ) )
					{
					values_sx[ ix ] = table_alias_s + values_sx[ ix ];
					}
				}
			if ( o_update_i != 0 )
				{
				// The arguments are handed over through the o_insert_update_sx field. The name
				// passed is the prefix without '(', such as _O_INSERT.
				o_insert_update_sx = values_sx;
				value_s = o_insert_update_s( z_p.substring3_s( key_s , 0 , arg_start - 1 ) );
				step_i = SET_NULL_6;
				break;
				}
			if ( 1 == plain_i )
				{
				// A plain call keeps its name without the '_' and joins the values with commas, so
				// _XYZ(A;B) gives XYZ(A,B).
				value_s = z_p.substring3_s( key_s , 1 , arg_start - 1 ) + values_sx[ 0 ];
				for ( int ix = 1 ; ix < part_cnt ; ix++ )
					{
					value_s = value_s + "," + values_sx[ ix ];
					}
				value_s += ")";
				step_i = SET_NULL_6;
				break;
				}
			if ( -1 != func_ix )
				{
				if ( z_p.starts_with_b( key_s , "_ATAN2" ) )
					{
					// _ATAN2 swaps its two arguments when db_c is 'I'.
					value_s = func_left_s + values_sx[ 'I' == z_p.db_c ? 1 : 0 ] + "," + values_sx[ 'I' == z_p.db_c ? 0 : 1 ] + func_right_s;
					step_i = SET_NULL_6;
					break;
					}
				value_s = func_left_s + values_sx[ 0 ];
				for ( int ix = 1 ; ix < part_cnt ; ix++ )
					{
					value_s = value_s + "," + values_sx[ ix ];
					}
				value_s += func_right_s;
				step_i = SET_NULL_6;
				break;
				}
			// The remaining calls are chosen by prefix length: 3 for _R(, 5 for _DIV( or _MOD(, 6
			// for _FUNC(, _FIND( or _DATE(, and 7 for _INPUT(. 8 covers _REPEAT(, _SUBSTR(,
			// _CONCAT( or _O_INTO(, 9 is _ROUNDUP( and 10 is the day functions. Anything else
			// takes the week branch.
			if ( 3 == arg_start )
				{
				// _R(TEXT;OLD;NEW) replaces OLD with NEW in TEXT.
				value_s = z_p.replace_s_s( values_sx[ 0 ] , values_sx[ 1 ] , values_sx[ 2 ] );
				}
			else if ( 5 == arg_start )
				{
				if ( z_p.starts_with_b( key_s , "_DIV(" ) )
					{
					// _DIV( and _MOD( wrap both arguments in database-specific pieces: div1_s and
					// div2_s, or mod1_s, mod2_s and mod3_s.
					value_s = z_mt_p.db_n.div1_s + values_sx[ 0 ] + "/" + values_sx[ 1 ] + z_mt_p.db_n.div2_s;
					}
				else
					{
					value_s = z_mt_p.db_n.mod1_s + values_sx[ 0 ] + z_mt_p.db_n.mod2_s + values_sx[ 1 ] + z_mt_p.db_n.mod3_s;
					}
				}
			else if ( 6 == arg_start )
				{
				if ( date_i == 0 )
					{
					// _FUNC(F;A;B) builds F(A,B), taking the first argument as the function name.
					if ( 1 == arg_cnt )
						{
						value_s = values_sx[ 0 ] + "(";
						for ( int ix = 1 ; ix < part_cnt ; ix++ )
							{
							value_s = value_s + ( 1 == ix ? "" : "," ) + values_sx[ ix ];
							}
						value_s += ")";
						}
					else
						{
						// _FIND( places its two arguments between find1_s, find2_s and find3_s,
						// swapping their order for db_c D, M and P.
						value_s = z_mt_p.db_n.find1_s +
							( ! z_p.e4c_b( z_p.db_c , 'D' , 'M' , 'P' ) ? values_sx[ 0 ] : values_sx[ 1 ] ) + z_mt_p.db_n.find2_s +
							( z_p.e4c_b( z_p.db_c , 'D' , 'M' , 'P' ) ? values_sx[ 0 ] : values_sx[ 1 ] ) + z_mt_p.db_n.find3_s;
						}
					}
				else
					{
					// _DATE( converts its first argument with func_date_s in mode 0.
					value_s = func_date_s( values_sx[ 0 ] , 0 );
					}
				}
			else if ( 7 == arg_start )
				{
				// _INPUT(NAME;SIZE;LABEL) emits the label and an HTML text input named in
				// lowercase. Its value comes from #NAME, and SIZE sets both size and maxlength.
				value_s = values_sx[ 2 ] + " <input type=\"text\" name=\"" + z_p.lower_s( values_sx[ 0 ] ) +
					"\" value=\"" + get_data_s( "#" + values_sx[ 0 ] ) + "\" size=\"" + values_sx[ 1 ] + "\" maxlength=\"" +
					values_sx[ 1 ] + "\">";
				}
			else if ( 8 == arg_start )
				{
				if ( z_p.starts_with_b( key_s , "_REPEAT(" ) )
					{
					// _REPEAT(X;N) becomes RPAD(X,LENGTH(X)*N,X) for db_c 'O'. Other databases get
					// REPLICATE for 'M' or REPEAT, followed by DUMMY_S and (X,N).
					value_s = ( 'O' == z_p.db_c ? "RPAD(" + values_sx[ 0 ] + ",LENGTH(" + values_sx[ 0 ] + ")*" +
						values_sx[ 1 ] + "," : ( 'M' == z_p.db_c ? "REPLICATE" : "REPEAT" ) + z_p.DUMMY_S + "(" ) + values_sx[ 0 ] +
						( 'O' == z_p.db_c ? "" : "," + values_sx[ 1 ] ) + ")";
					}
				else if ( 3 == arg_cnt )
					{
					// _SUBSTR(X;A;B) is recognised here by arg_cnt 3 and puts from_s and for_s
					// between the arguments inside substr_s(...).
					value_s = z_mt_p.db_n.substr_s + "(" + values_sx[ 0 ] + z_mt_p.db_n.from_s + values_sx[ 1 ] + z_mt_p.db_n.for_s + values_sx[ 2 ] + ")";
					}
				else if ( z_p.starts_with_b( key_s , "_CONCAT(" ) )
					{
					// _CONCAT( joins all its arguments with c_s, between cl_s and cr_s.
					value_s = z_mt_p.db_n.cl_s + values_sx[ 0 ];
					for ( int ix = 1 ; ix < part_cnt ; ix++ )
						{
						value_s = value_s + z_mt_p.db_n.c_s + values_sx[ ix ];
						}
					value_s += z_mt_p.db_n.cr_s;
					}
				else
					{
					// _O_INTO(NAME;VALUE;...) reads pairs. A W. or F. before a name is dropped and
					// chooses o_ws_s or o_fs_s as the target. For db_c M each pair becomes target
					// NAME=VALUE. Otherwise the values are listed and an INTO list of targets is
					// built in o_into_s. An empty or missing value falls back to the name.
					o_into_s = "";
					value_s = "";
					for ( int ix = 0 ; ix < part_cnt ; ix += 2 )
						{
						string target_s = z_mt_p.db_n.o_ws_s;
						if ( z_p.starts_with_b( z_p.upper_s( values_sx[ ix ] ) , "W." ) )
							{
							values_sx[ ix ] = z_p.substring2_s( values_sx[ ix ] , 2 );
							}
						else if ( z_p.starts_with_b( z_p.upper_s( values_sx[ ix ] ) , "F." ) )
							{
							values_sx[ ix ] = z_p.substring2_s( values_sx[ ix ] , 2 );
							target_s = z_mt_p.db_n.o_fs_s;
							}
						value_s = value_s + ( z_p.e2s_b( value_s , "" ) ? "" : "," ) + ( 'M' == z_p.db_c ? target_s + values_sx[ ix ] + "=" : "" ) +
							( ix + 1 >= part_cnt || z_p.e2s_b( values_sx[ ix + 1 ] , "" ) ? values_sx[ ix ] : values_sx[ ix + 1 ] );
						if ( 'M' != z_p.db_c )
							{
							o_into_s = o_into_s + ( z_p.e2s_b( o_into_s , "" ) ? "INTO " : "," ) + target_s + values_sx[ ix ];
							}
						}
					// Except for db_c D and M, the INTO list is appended here and o_into_s is
					// cleared. For D it stays in o_into_s, which the _O_INTO name returns.
					if ( 'D' != z_p.db_c && 'M' != z_p.db_c )
						{
						value_s = value_s + " " + o_into_s;
						o_into_s = "";
						}
					}
				}
			else if ( 9 == arg_start )
				{
				// _ROUNDUP(X;N) rounds up to N decimals with ceil_s. N=2 gives ceil(X*100)/100,
				// and N=-1 takes the negative branch, giving ceil(X/10)*10.
				value_s = "CASE WHEN " + values_sx[ 1 ] + "<0 THEN " + z_mt_p.db_n.ceil_s + "((" + values_sx[ 0 ] +
					")/POWER(10,0-(" + values_sx[ 1 ] + ")))*POWER(10,0-(" + values_sx[ 1 ] + ")) ELSE " + z_mt_p.db_n.ceil_s +
					"((" + values_sx[ 0 ] + ")*POWER(10," + values_sx[ 1 ] + "))/POWER(10," + values_sx[ 1 ] + ") END";
				}
			else if ( 10 == arg_start )
				{
				// _DAY_CHAR( and _DAY_DATE( place the date, converted by func_date_s with date_i,
				// and the second argument between day1_s, day2_s and day3_s. The date comes first
				// except for db_c D and M.
				value_s = z_mt_p.db_n.day1_s +
					( ! z_p.e3c_b( z_p.db_c , 'D' , 'M' ) ? func_date_s( values_sx[ 0 ] , date_i ) : values_sx[ 1 ] ) + z_mt_p.db_n.day2_s +
					( z_p.e3c_b( z_p.db_c , 'D' , 'M' ) ? func_date_s( values_sx[ 0 ] , date_i ) : values_sx[ 1 ] ) + z_mt_p.db_n.day3_s;
				}
			else
				{
				// _WEEK_CHAR( and _WEEK_DATE( wrap the converted date in week1_s and week2_s.
				value_s = z_mt_p.db_n.week1_s +
					func_date_s( values_sx[ 0 ] , date_i ) + z_mt_p.db_n.week2_s;
				}
			step_i = SET_NULL_6;
			break;
			}
		}
	i = 1;
	if ( 0 < z_p.index2c_i( key_s , '&' ) )
		{
		dot_i = -5;
		if ( i >= z_p.length( key_s ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)15" );
			return set_data_err_b( s2_si );
			}
		if ( z_p.e4c_b( z_p.at_s_c( key_s , i ) , 'L' , 'I' , 'E' ) )
			{
			check_s = "?";
			op_s = " LIKE ";
			kind_s = z_p.to_c_s( z_p.at_s_c( key_s , i ) );
			}
		else if ( 'N' == z_p.at_s_c( key_s , i ) )
			{
			dot_i = 0;
			}
		else if ( 'V' == z_p.at_s_c( key_s , i ) )
			{
			check_s = "?";
			}
		else
			{
			z_p.t_v( z_p.PR , "get_data_b)16" );
			return set_data_err_b( s2_si );
			}
		i++;
		if ( i >= z_p.length( key_s ) )
			{
			return set_data_err_b( s2_si );
			}
		// R is accepted only if N has not already set dot_i to 0. Like N, it keeps only the part
		// after the last '.', but the lookup mode is kept.
		if ( 'R' == z_p.at_s_c( key_s , i ) )
			{
			if ( -5 == dot_i )
				{
				dot_i = 0;
				i++;
				}
			else
				{
				z_p.t_v( z_p.PR , "get_data_b)17" );
				return set_data_err_b( s2_si );
				}
			}
		// C sets dot_i to -9, so the output starts at the operator and the column is left out.
		if ( 'C' == z_p.at_s_c( key_s , i ) )
			{
			dot_i = -9;
			i++;
			}
		if ( i > z_p.length( key_s ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)18" );
			return set_data_err_b( s2_si );
			}
		// Operator letters are read only when the mode is not LIKE: E gives =, G gives > (GE gives
		// >=), and L gives < (LE gives <=, LG gives <>).
		if ( z_p.e2s_b( op_s , "" ) )
			{
			if ( 'E' == z_p.at_s_c( key_s , i ) )
				{
				op_s = "=";
				i++;
				}
			else if ( 'G' == z_p.at_s_c( key_s , i ) )
				{
				op_s = ">";
				i++;
				if ( i < z_p.length( key_s ) && 'E' == z_p.at_s_c( key_s , i ) )
					{
					op2_s = "=";
					i++;
					}
				}
			else if ( 'L' == z_p.at_s_c( key_s , i ) )
				{
				op_s = "<";
				i++;
				if ( i < z_p.length( key_s ) )
					{
					if ( 'E' == z_p.at_s_c( key_s , i ) )
						{
						op2_s = "=";
						i++;
						}
					else if ( 'G' == z_p.at_s_c( key_s , i ) )
						{
						op2_s = ">";
						i++;
						}
					}
				}
			}
		if ( i >= z_p.length( key_s ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)19" );
			return set_data_err_b( s2_si );
			}
		// The mode and operator part must end at '&'. The rest of the key is the column.
		if ( '&' != z_p.at_s_c( key_s , i ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)20" );
			return set_data_err_b( s2_si );
			}
		i++;
		string column_s = z_p.substring2_s( key_s , i );
		string value2_s = z_p.substring2_s( key_s , i );
		// dot_i 0 becomes the index of the last '.' in the column, or -1 when there is none. The
		// later substring then keeps the text after the dot, or the whole column.
		if ( dot_i == 0 )
			{
			dot_i = z_p.last_index2c_i( column_s , '.' );
			}
		int found_i = 0;
		// In V and LIKE modes the column is looked up: a $ name in old data first, then da_data_a,
		// da_set_a, da_work_a and old data. If none matches, the call fails. The right side then
		// becomes sql_data_s of the found entry with kind_s, and that entry's type is returned.
		if ( z_p.e2s_b( check_s , "?" ) )
			{
			if ( z_p.starts_with_b( column_s , "$" ) && set_old_data_data_b( z_p.substring2_s( column_s , 1 ) ) )
				{
				found_i = 1;
				}
			if ( found_i == 0 )
				{
				if ( set_data_data_b( column_s , da_data_a ) )
					{
					found_i = 1;
					}
				else if ( set_data_data_b( column_s , da_set_a ) )
					{
					found_i = 1;
					}
				else if ( set_data_data_b( column_s , da_work_a ) )
					{
					found_i = 1;
					}
				else if ( set_old_data_data_b( column_s ) )
					{
					found_i = 1;
					}
				else
					{
					z_p.t_v( z_p.PR , "get_data_b)21" );
					return set_data_err_b( s2_si );
					}
				}
			}
		else
			{
			// Without a value lookup, the right side is the column text passed through
			// set_alias_column_name_s.
			value2_s = z_mt_p.set_alias_column_name_s( value2_s );
			}
		if ( 1 == found_i )
			{
			data_p = da_set_data_data_p;
			type_c_ni.c = set_data_type_c;
			value2_s = z_mt_p.sql_data_s( data_p , kind_s );
			}
		if ( -5 == dot_i )
			{
			column_s = z_mt_p.set_alias_column_name_s( column_s );
			}
		// The result is the column part, the operator and the right side. With C the column is
		// dropped. With N or R only the text after the last '.' remains. In the default mode the
		// column qualified above is used.
		value_s = ( -9 == dot_i ? "" : z_p.substring2_s( column_s , -1 <= dot_i ? dot_i + 1 : 0 ) ) + op_s + op2_s + value2_s;
		step_i = SET_OK_7;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_A_" ) )
		{
		value_s = "";
		// _A_C gives the letter's position, 3, as a numeric value. Anything other than one letter
		// from A to Z after _A_ fails.
		if ( z_p.length( key_s ) == 4 && 'A' <= z_p.at_s_c( key_s , 3 ) && 'Z' >= z_p.at_s_c( key_s , 3 ) )
			{
			value_s = z_p.to1_i_s( z_p.to_c_i( z_p.at_s_c( key_s , 3 ) ) - z_p.to_c_i( 'A' ) + 1 );
			step_i = SET_PLUS_NULL_5;
			break;
			}
		z_p.t_v( z_p.PR , "get_data_b)22" );
		return set_data_err_b( s2_si );
		}
	if ( z_p.starts_with_b( key_s , "_A" ) && 2 < z_p.length( key_s ) )
		{
		value_s = "";
		// _A3 gives C. Numbers 1 to 26 map to A to Z, and anything else fails. _A_ is tested first
		// because it also starts with _A.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 2 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 2 && z_p.return_b && 0 < i && 27 > i )
			{
			value_s = z_p.to_c_s( (char) ( z_p.to_c_i( 'A' ) + i - 1 ) );
			step_i = SET_NULL_6;
			break;
			}
		z_p.t_v( z_p.PR , "get_data_b)23" );
		return set_data_err_b( s2_si );
		}
	if ( z_p.starts_with_b( key_s , "_NAME" ) )
		{
		if ( z_p.e3s_b( key_s , "_NAME##" , "_NAME$$" ) )
			{
			value_s = "";
			step_i = SET_NULL_6;
			break;
			}
		// _NAME<n> needs 1 <= n < count of da_data_a and returns that entry's name_s. _NAME## and
		// _NAME$$ give empty text.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 5 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 5 && z_p.return_b )
			{
			if ( 1 > i || z_p.count_da_i( da_data_a ) <= i )
				{
				z_p.err_s = "bad number count[" + z_p.to_i_s( i ) + "]";
				z_p.t_v( z_p.PR , "get_data_b)24" );
				return false;
				}
			}
		else
			{
			z_p.t_v( z_p.PR , "get_data_b)25" );
			return set_data_err_b( s2_si );
			}
		value_s = z_p.at_da( da_data_a , i ).name_s;
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_SELECT" ) )
		{
		if ( z_p.e3s_b( key_s , "_SELECT##" , "_SELECT$$" ) )
			{
			value_s = "SELECT ' '";
			step_i = SET_NULL_6;
			break;
			}
		i = z_p.to_int_check( z_p.substring2_s( key_s , 7 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 7 && z_p.return_b )
			{
			if ( 1 > i || z_p.count_da_i( da_data_a ) <= i )
				{
				z_p.err_s = "bad number count[" + z_p.to_i_s( i ) + "]";
				z_p.t_v( z_p.PR , "get_data_b)26" );
				return false;
				}
			}
		else
			{
			z_p.t_v( z_p.PR , "get_data_b)27" );
			return set_data_err_b( s2_si );
			}
		// _SELECT1 starts the list with SELECT, followed by the edited sql_select_s when that is
		// set. Every other number adds a comma, so _SELECT1 and _SELECT2 give SELECT and then a
		// comma before each select_s text.
		value_s = ( z_p.e2s_b( key_s , "_SELECT1" ) ? "SELECT " + ( z_p.e2s_b( sql_select_s , "" ) ? "" :
			z_mt_p.edit_s( sql_select_s ) + " " ) : "," ) + select_s( z_p.at_da( da_data_a , i ) );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_O_TABLE" ) )
		{
		// _O_TABLE<n> is a 1-based index into o_table_sx. An index outside the array yields ?????
		// rather than an error.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 8 ) , '-' , 0 , 1 ) - 1;
		if ( 0 > i || z_p.count_sx_i( o_table_sx ) <= i )
			{
			value_s = "?????";
			}
		else
			{
			value_s = o_table_sx[ i ];
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_EXE_PARAMETER" ) )
		{
		value_s = "";
		// _EXE_PARAMETER<n> is a 1-based index into parameter_sx. A null array or an index out of
		// range gives empty text.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 14 ) , '-' , 0 , 1 );
		if ( z_p.return_b && 0 < i && z_p.parameter_sx != null && i - 1 < z_p.count_sx_i( z_p.parameter_sx ) )
			{
			value_s = z_p.parameter_sx[ i - 1 ];
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_ORDER_BY" ) )
		{
		// This is checked before _ORDER, which it also starts with. _ORDER_BY1 gives ORDER BY 1,
		// the ## and $$ forms give a space, and _ORDER_BYx gives a comma and x.
		value_s = z_p.e2s_b( key_s , "_ORDER_BY1" ) ? "ORDER BY 1" :
			z_p.e3s_b( key_s , "_ORDER_BY##" , "_ORDER_BY$$" ) ? " " : "," + z_p.substring2_s( key_s , 9 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_ORDER" ) )
		{
		// _ORDER## and _ORDER$$ reset the prefix to ORDER BY before the numbered names are
		// resolved.
		if ( z_p.e3s_b( key_s , "_ORDER##" , "_ORDER$$" ) )
			{
			value_s = " ";
			order_by_s = "ORDER BY ";
			step_i = SET_NULL_6;
			break;
			}
		i = z_p.to_int_check( z_p.substring2_s( key_s , 6 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 6 && z_p.return_b )
			{
			// _ORDER<n> emits the prefix, the number, and DESC when the column's mark3_s is D,
			// then switches the prefix to ','. _ORDER1 and _ORDER3 give ORDER BY 1 and ,3 DESC. A
			// column marked C is left out without using up the prefix.
			if ( z_p.e2s_b( cube_rollup_s , "" ) )
				{
				if ( 1 == i )
					{
					order_by_s = "ORDER BY ";
					}
				string desc_s = "";
				if ( z_p.count_da_i( da_data_a ) > i )
					{
					if ( z_p.e2s_b( z_p.at_da( da_data_a , i ).mark3_s , "C" ) )
						{
						value_s = "";
						step_i = SET_NULL_6;
						break;
						}
					if ( z_p.e2s_b( z_p.at_da( da_data_a , i ).mark3_s , "D" ) )
						{
						desc_s = " DESC";
						}
					}
				value_s = order_by_s + z_p.substring2_s( key_s , 6 ) + desc_s;
				order_by_s = ",";
				}
			else
				{
				// While _GROUP1 has set cube_rollup_s, _ORDER1 returns that closing text and other
				// numbers give nothing, so the _GROUP names need to be resolved before the _ORDER
				// names.
				value_s = 1 == i ? cube_rollup_s : "";
				}
			step_i = SET_NULL_6;
			break;
			}
		}
	if ( z_p.starts_with_b( key_s , "_GROUP" ) )
		{
		if ( z_p.e3s_b( key_s , "_GROUP##" , "_GROUP$$" ) )
			{
			value_s = " ";
			group_by_s = "GROUP BY ";
			step_i = SET_NULL_6;
			break;
			}
		i = z_p.to_int_check( z_p.substring2_s( key_s , 6 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 6 && z_p.return_b )
			{
			// _GROUP1 resets the prefix to GROUP BY. Under the cube or rollup control it opens
			// cube1_s( or rollup1_s( when that text is set. cube_rollup_s keeps the matching
			// closing text, which is ')' when cube2_s or rollup2_s is empty.
			if ( 1 == i )
				{
				cube_rollup_s = "";
				group_by_s = "GROUP BY ";
				if ( 1 == CONTROL_IX[ C_CUBE_31 ] )
					{
					group_by_s += z_p.e2s_b( z_mt_p.db_n.cube1_s , "" ) ? "" :
						z_mt_p.db_n.cube1_s + "(";
					cube_rollup_s = z_p.e2s_b( z_mt_p.db_n.cube2_s , "" ) ? ")" : z_mt_p.db_n.cube2_s + " ";
					}
				else if ( 1 == CONTROL_IX[ C_ROLLUP_30 ] )
					{
					group_by_s += z_p.e2s_b( z_mt_p.db_n.rollup1_s , "" ) ? "" :
						z_mt_p.db_n.rollup1_s + "(";
					cube_rollup_s = z_p.e2s_b( z_mt_p.db_n.rollup2_s , "" ) ? ")" : z_mt_p.db_n.rollup2_s + " ";
					}
				}
			// A column within da_data_a whose mark4_s is not G is skipped without using up the
			// prefix. Otherwise the prefix and select_s are emitted and the prefix becomes ','.
			if ( z_p.count_da_i( da_data_a ) > i && ! z_p.e2s_b( z_p.at_da( da_data_a , i ).mark4_s , "G" ) )
				{
				value_s = "";
				step_i = SET_NULL_6;
				break;
				}
			value_s = group_by_s + select_s( z_p.at_da( da_data_a , i ) );
			group_by_s = ",";
			step_i = SET_NULL_6;
			break;
			}
		}
	if ( z_p.starts_with_b( key_s , "_SQL_VALUE_" ) )
		{
		// _SQL_VALUE_<n> must be at least 1. A number past the stored values gives empty text.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 11 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 11 && z_p.return_b )
			{
			if ( 1 > i )
				{
				z_p.err_s = "bad _SQL_VALUE_[" + z_p.to_i_s( i ) + "]";
				z_p.t_v( z_p.PR , "get_data_b)28" );
				return false;
				}
			}
		else
			{
			z_p.t_v( z_p.PR , "get_data_b)29" );
			return set_data_err_b( s2_si );
			}
		if ( z_p.count_s_i( s_sql0_a ) < i )
			{
			value_s = "";
			}
		else
			{
			value_s = z_p.at_s( s_sql0_a , --i );
			}
		// Maps the 1-based value number to its column in the row. With 3 columns, _SQL_VALUE_5
		// gives index 4 after the decrement, and 1+4%3 gives column 2. Before any query there are
		// no columns and no type.
		if ( 0 < sql_column_cnt_ix[ 0 ] )
			{
			i = 1 + i % sql_column_cnt_ix[ 0 ];
			if ( z_p.count_da_i( da_data_a ) > i )
				{
				type_c_ni.c = z_p.at_s_c( z_p.at_da( da_data_a , i ).type1_s , 0 );
				}
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_MP_" ) || z_p.starts_with_b( key_s , "_MX_" ) ||
		z_p.starts_with_b( key_s , "_WP_" ) || z_p.starts_with_b( key_s , "_WX_" ) )
		{
		// The key length picks the layout: _MP_ABCD (8) takes the permission from index 4.
		// _MP_REAL_ABCD (13) adds the REAL or TEST part. _WP_I_ABCD (10), _WP_INP_ABCD (12),
		// _WP_REAL_I_ABCD (15) and _WP_REAL_INP_ABCD (17) also carry the input/output part.
		if ( 8 == z_p.length( key_s ) )
			{
			value_s = _pmx_s( key_s , z_p.real_test_s , z_p.inp_out_s , z_p.substring3_s( key_s , 4 , 4 ) ,
				job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		if ( 13 == z_p.length( key_s ) && '_' == z_p.at_s_c( key_s , 8 ) )
			{
			value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , z_p.inp_out_s , z_p.substring3_s( key_s , 9 , 4 ) ,
				job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		if ( 'M' == z_p.at_s_c( key_s , 2 ) )
			{
			z_p.t_v( z_p.PR , "get_data_b)30" );
			return set_data_err_b( s2_si );
			}
		if ( 10 == z_p.length( key_s ) && '_' == z_p.at_s_c( key_s , 5 ) )
			{
			value_s = _pmx_s( key_s , z_p.real_test_s , z_p.substring3_s( key_s , 4 , 1 ) ,
				z_p.substring3_s( key_s , 6 , 4 ) , job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		if ( 12 == z_p.length( key_s ) && '_' == z_p.at_s_c( key_s , 7 ) )
			{
			value_s = _pmx_s( key_s , z_p.real_test_s , z_p.substring3_s( key_s , 4 , 3 ) ,
				z_p.substring3_s( key_s , 8 , 4 ) , job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		if ( 15 == z_p.length( key_s ) && '_' == z_p.at_s_c( key_s , 8 ) && '_' == z_p.at_s_c( key_s , 10 ) )
			{
			value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , z_p.substring3_s( key_s , 9 , 1 ) ,
				z_p.substring3_s( key_s , 11 , 4 ) , job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		if ( 17 == z_p.length( key_s ) && '_' == z_p.at_s_c( key_s , 8 ) && '_' == z_p.at_s_c( key_s , 12 ) )
			{
			value_s = _pmx_s( key_s , z_p.substring3_s( key_s , 4 , 4 ) , z_p.substring3_s( key_s , 9 , 3 ) ,
				z_p.substring3_s( key_s , 13 , 4 ) , job_part_s );
			step_i = SET_NULL_6;
			break;
			}
		z_p.t_v( z_p.PR , "get_data_b)31" );
		return set_data_err_b( s2_si );
		}
	if ( z_p.starts_with_b( key_s , "_MA_" ) )
		{
		// _MA_KEY reads SYSTEM_ETC for key ZZZZZZ_PART2: plus menu_permission_s and part_s, and
		// for KEY, with both passed through sql_string_s. A non-zero result or no rows is an
		// error. The first four characters of the first row become the permission for _pmx_s, and
		// characters 4 and 5 are appended.
		rc = z_mt_p.sql_n.sql_dbo_zzzz1( "SELECT SYSTEM_ETC FROM " + z_mt_p.sql_n.m_real_dbo_zzzzzz_s() +
			"_ETC_TABLE WHERE SYSTEM_KEY1='ZZZZZZ_PART2:" + z_mt_p.sql_string_s( z_p.menu_permission_s + z_p.part_s ) +
			"' AND SYSTEM_KEY2='" + z_mt_p.sql_string_s( z_p.substring2_s( key_s , 4 ) ) + "' AND Z_CANCEL=' '" );
		if ( rc != 0 || z_p.count_s_i( z_mt_p.sql_n.s_sql_a ) == 0 )
			{
			z_p.err_s = "(" + key_s + ") not found ZZZZZZ_ETC_TABLE/ZZZZZZ_PART2:" + z_p.menu_permission_s +
				z_p.part_s + "/" + z_p.substring2_s( key_s , 4 );
			z_p.t_v( z_p.PR , "get_data_b)32" );
			return false;
			}
		string etc_s = z_p.at_s( z_mt_p.sql_n.s_sql_a , 0 );
		value_s = _pmx_s( "_MP" , z_p.real_test_s , "" , z_p.substring3_s( etc_s , 0 , 4 ) , job_part_s ) +
			z_p.substring3_s( etc_s , 4 , 2 );
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_UNION_ALL" ) )
		{
		// _UNION_ALL is checked before _UNION because they share a prefix. The 1, ## and $$ forms
		// give empty text, so the first query of a union carries no keyword.
		if ( z_p.e4s_b( key_s , "_UNION_ALL1" , "_UNION_ALL##" , "_UNION_ALL$$" ) )
			{
			value_s = "";
			}
		else
			{
			value_s = "UNION ALL";
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_UNION" ) )
		{
		if ( z_p.e4s_b( key_s , "_UNION1" , "_UNION##" , "_UNION$$" ) )
			{
			value_s = "";
			}
		else
			{
			value_s = "UNION";
			}
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.starts_with_b( key_s , "_FROM" ) )
		{
		if ( z_p.e3s_b( key_s , "_FROM##" , "_FROM$$" ) )
			{
			value_s = " ";
			step_i = SET_NULL_6;
			break;
			}
		// _FROM<n> takes entry n (1-based) of s_join_a and runs it through edit_b. As a side
		// effect it stores in z_p.x_s the alias of the matching s_join_alias_my_a entry, which the
		// _X name returns.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 5 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 5 && z_p.return_b )
			{
			if ( 1 > i || z_p.count_s_i( s_join_a ) < i )
				{
				z_p.err_s = "over (_FROM" + z_p.to_i_s( i ) + " > _FROM_COUNT(" + z_p.to_i_s(
					z_p.count_s_i( s_join_a ) ) + "))";
				z_p.t_v( z_p.PR , "get_data_b)33" );
				return false;
				}
			z_p.x_s = z_mt_p.alias_s( z_p.at_s( s_join_alias_my_a , i - 1 ) );
			ii_zz_l edit_n = new ii_zz_l();
			value_s = z_p.at_s( s_join_a , i - 1 );
			z_mt_p.edit_b( edit_n , value_s );
			value_s = edit_n.s;
			step_i = SET_NULL_6;
			break;
			}
		}
	if ( z_p.starts_with_b( key_s , "_WHERE" ) )
		{
		if ( z_p.e3s_b( key_s , "_WHERE##" , "_WHERE$$" ) )
			{
			value_s = " ";
			where_and_s = "WHERE";
			step_i = SET_NULL_6;
			break;
			}
		// _WHERE<n> needs 1 <= n < count of da_set_a, and _WHERE1 resets the joiner. Each
		// non-blank condition is wrapped and joined, so conditions A=1 and B=2 give ' WHERE(A=1)'
		// and ' AND  (B=2)'. Blank conditions add nothing and keep the joiner.
		i = z_p.to_int_check( z_p.substring2_s( key_s , 6 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 6 && z_p.return_b )
			{
			if ( 1 > i || z_p.count_da_i( da_set_a ) <= i )
				{
				z_p.err_s = "over (_WHERE" + z_p.to_i_s( i ) + " > _SET_COUNT(" + z_p.to_i_s(
					z_p.count_da_i( da_set_a ) - 1 ) + "))";
				z_p.t_v( z_p.PR , "get_data_b)34" );
				return false;
				}
			if ( 1 == i )
				{
				where_and_s = "WHERE";
				}
			if ( z_p.e2s_b( z_p.trim_s( z_p.at_da( da_set_a , i ).where_s ) , "" ) )
				{
				value_s = "";
				}
			else
				{
				value_s = " " + where_and_s + ( z_p.e2s_b( where_and_s , "AND" ) ? "  " : "" ) + "(" +
					z_p.trim_s( z_p.at_da( da_set_a , i ).where_s ) + ")";
				where_and_s = "AND";
				}
			step_i = SET_NULL_6;
			break;
			}
		}
	if ( z_p.starts_with_b( key_s , "_LEFT" ) )
		{
		if ( z_p.e3s_b( key_s , "_LEFT##" , "_LEFT$$" ) )
			{
			value_s = " ";
			step_i = SET_NULL_6;
			break;
			}
		i = z_p.to_int_check( z_p.substring2_s( key_s , 5 ) , '-' , 0 , 1 );
		if ( z_p.length( key_s ) > 5 && z_p.return_b )
			{
			if ( 1 > i || z_p.count_da_i( da_data_a ) <= i )
				{
				z_p.err_s = "over (_LEFT" + z_p.to_i_s( i ) + " > _DATA_COUNT(" + z_p.to_i_s(
					z_p.count_da_i( da_data_a ) - 1 ) + "))";
				z_p.t_v( z_p.PR , "get_data_b)35" );
				return false;
				}
			// alias_s sets z_p.x_s and fills the four flag holders. A join is emitted only when
			// w_amp_n is set and the other three are 0.
			z_p.x_s = z_mt_p.alias_s( w_sya_n , w_at_n , w_ast_n , w_amp_n ,
				z_p.at_da( da_data_a , i ) );
			if ( w_ast_n.i != 0 || w_amp_n.i == 0 || w_at_n.i != 0 || w_sya_n.i != 0 )
				{
				value_s = "";
				step_i = SET_NULL_6;
				break;
				}
			// The column must also have a dictionary check starting with SECTION2, SELECT2 or
			// LISTBOX2.
			if ( ! z_p.starts_with_b( z_p.at_da( da_data_a , i ).dictionary_check_s , "SECTION2" ) &&
				! z_p.starts_with_b( z_p.at_da( da_data_a , i ).dictionary_check_s , "SELECT2" ) &&
				! z_p.starts_with_b( z_p.at_da( da_data_a , i ).dictionary_check_s , "LISTBOX2" ) )
				{
				value_s = "";
				step_i = SET_NULL_6;
				break;
				}
			// The join names the dictionary table with the ?_X? marker and matches the column,
			// qualified through set_alias_s, against dictionary_left_s. The text then passes
			// through edit_b.
			value_s = "LEFT OUTER JOIN " + z_p.at_da( da_data_a , i ).dictionary_table_s + " ?_X?" + z_p.new_line_s() +
				" ON  " + z_mt_p.set_alias_s( z_p.trim_s( z_p.at_da( da_data_a , i ).name_s ) ) + "." +
				z_p.dot_string_s( z_p.at_da( da_data_a , i ).name_s ) + "=?_X?." +
				z_p.at_da( da_data_a , i ).dictionary_left_s;
			ii_zz_l edit_n = new ii_zz_l();
			z_mt_p.edit_b( edit_n , value_s );
			value_s = edit_n.s;
			step_i = SET_NULL_6;
			break;
			}
		}
	// _<n> with n from 1 to the count of da_data_a minus 1 gives that column's qualified name, and
	// an out-of-range number fails. A non-numeric remainder leaves the underscore block, and the
	// name is finally searched as an ordinary data name.
	i = z_p.to_int_check( z_p.substring2_s( key_s , 1 ) , '-' , 0 , 1 );
	if ( z_p.length( key_s ) > 1 && z_p.return_b )
		{
		if ( 1 > i || z_p.count_da_i( da_data_a ) <= i )
			{
			z_p.err_s = "bad (data count[" + z_p.to_i_s( i ) + "])";
			z_p.t_v( z_p.PR , "get_data_b)36" );
			return false;
			}
		value_s = z_mt_p.set_alias_column_name_s( z_p.at_da( da_data_a , i ).name_s );
		step_i = SET_NULL_6;
		break;
		}
	}
i = 0;
// Keys shorter than two characters skip the prefix checks and go straight to the data array
// search.
if ( z_p.length( key_s ) < 2 )
	{
	step_i = SKIP_2;
	break;
	}
link_i = 0;
if ( z_p.starts_with_b( key_s , "^" ) )
	{
	link_i = 1;
	// ^ITEM becomes @ZZZZZZ_LINK_ITEM_ plus the first character of real_test_s, '_' and
	// job_permission_s. ^ITEM_ABCD, with '_' at index 2 or later and not last, uses ABCD instead,
	// giving @ZZZZZZ_LINK_ITEM_R_ABCD when real_test_s starts with R.
	int sep_ix = z_p.index2c_i( key_s , '_' );
	if ( 2 > sep_ix || sep_ix + 1 == z_p.length( key_s ) )
		{
		key_s = "@ZZZZZZ_LINK_" + z_p.substring2_s( key_s , 1 ) + "_" + z_p.substring3_s( z_p.real_test_s ,
			0 , 1 ) + "_" + job_permission_s;
		}
	else
		{
		key_s = "@ZZZZZZ_LINK_" + z_p.substring3_s( key_s , 1 , sep_ix - 1 ) + "_" + z_p.substring3_s(
			z_p.real_test_s , 0 , 1 ) + "_" + z_p.substring2_s( key_s , sep_ix + 1 );
		}
	}
if ( z_p.starts_with_b( key_s , "@" ) )
	{
	// @NAME is searched in da_fix_a and is rejected when program_c is F.
	if ( 'F' == z_mt_p.program_c )
		{
		z_p.err_s = "bad (data name file-job @..) (" + s2_si + ")";
		z_p.t_v( z_p.PR , "get_data_b)37" );
		return false;
		}
	// find_name_i is loaded from i before the call and copied back afterwards. The entry found is
	// read from da_find_name_data_p.
	find_name_i = i;
	bool found_b = find_name_b( z_p.substring2_s( key_s , 1 ) , z_p.da_fix_a );
	i = find_name_i;
	data_p = da_find_name_data_p;
	if ( found_b )
		{
		// A link found this way returns I_, system_s, _ and the entry's data, instead of the data
		// alone.
		if ( 1 == link_i )
			{
			value_s = "I_" + z_p.system_s + "_" + data_p.data_s;
			step_i = SET_NULL_6;
			break;
			}
		step_i = SET_DATA_4;
		break;
		}
	// A missing @ name gives empty text when the C_ERROR_5 control is on, and fails otherwise.
	if ( CONTROL_IX[ C_ERROR_5 ] != 0 )
		{
		value_s = "";
		step_i = SET_NULL_6;
		break;
		}
	z_p.t_v( z_p.PR , "get_data_b)38" );
	return set_data_err_b( s2_si );
	}
if ( z_p.starts_with_b( key_s , "&" ) )
	{
	find_name_i = i;
	// &NAME is searched in da_table_a. &.COL gets table_alias_s inserted after '&', so with alias
	// T it looks up &T.COL.
	bool found_b = find_name_b( z_p.starts_with_b( key_s , "&." ) ? "&" + table_alias_s + z_p.substring2_s( key_s , 1 ) : key_s , da_table_a );
	i = find_name_i;
	data_p = da_find_name_data_p;
	if ( found_b )
		{
		step_i = SET_DATA_4;
		break;
		}
	z_p.t_v( z_p.PR , "get_data_b)39" );
	return set_data_err_b( s2_si );
	}
if ( z_p.starts_with_b( key_s , "$" ) )
	{
	// $NAME reads old data through set_old_data_data_b and is rejected when program_c is T.
	if ( 'T' == z_mt_p.program_c )
		{
		z_p.err_s = "bad (data name time-job $..) (" + s2_si + ")";
		z_p.t_v( z_p.PR , "get_data_b)40" );
		return false;
		}
	bool found_b = set_old_data_data_b( z_p.substring2_s( key_s , 1 ) );
	value_s = set_data_data_s;
	type_c_ni.c = set_data_type_c;
	if ( found_b )
		{
		step_i = SET_NULL_6;
		break;
		}
	if ( z_p.e3s_b( key_s , "$_SQL_COUNT" , "$_SQL_COLUMN" ) || z_p.starts_with_b( key_s , "$_SQL_VALUE_" ) )
		{
		if ( z_p.e3s_b( key_s , "$_SQL_COUNT" , "$_SQL_COLUMN" ) )
			{
			value_s = "0";
			step_i = SET_PLUS_NULL_5;
			}
		else
			{
			value_s = "";
			step_i = SET_NULL_6;
			}
		// If the old-data lookup misses, $_SQL_COUNT, $_SQL_COLUMN and $_SQL_VALUE_<n> read from
		// the program list instead. The walk starts at the second-to-last entry, skips entries
		// whose program_s is NOT, and uses the first other one. If none qualifies, the defaults 0
		// or empty text remain.
		for ( int pr_ix = z_p.count_pr_i( z_mt_p.program_list_n.pr_a ) - 2 ; 0 <= pr_ix ; pr_ix-- )
			{
			if ( ! z_p.e2s_b( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).program_s , "NOT" ) )
				{
				if ( z_p.starts_with_b( key_s , "$_SQL_VALUE_" ) )
					{
					i = z_p.to_int_check( z_p.substring2_s( key_s , 12 ) , '-' , 0 , 1 );
					if ( z_p.length( key_s ) > 12 && z_p.return_b )
						{
						if ( 1 > i )
							{
							z_p.t_v( z_p.PR , "get_data_b)41" );
							return set_data_err_b( s2_si );
							}
						}
					else
						{
						z_p.t_v( z_p.PR , "get_data_b)42" );
						return set_data_err_b( s2_si );
						}
					if ( z_p.count_s_i( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).s_sql0_a ) >= i )
						{
						// The same 1-based index and column mapping as _SQL_VALUE_ is applied to
						// that program entry's values and columns.
						value_s = z_p.at_s( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).s_sql0_a , --i );
						}
					if ( 0 < z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).sql_column_cnt_ix[ 0 ] )
						{
						i = 1 + i % z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).sql_column_cnt_ix[ 0 ];
						if ( z_p.count_da_i( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).da_data_a ) > i )
							{
							type_c_ni.c = z_p.at_s_c( z_p.at_da( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).da_data_a , i ).type1_s , 0 );
							}
						}
					// This break leaves only the for loop. The break after the loop then leaves
					// the resolution loop.
					break;
					}
				if ( z_p.e2s_b( key_s , "$_SQL_COUNT" ) )
					{
					value_s = z_p.to_i_s( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).sql_record_cnt_ix[ 0 ] );
					step_i = SET_PLUS_NULL_5;
					break;
					}
				if ( z_p.e2s_b( key_s , "$_SQL_COLUMN" ) )
					{
					value_s = z_p.to_i_s( z_p.at_pr( z_mt_p.program_list_n.pr_a , pr_ix ).sql_column_cnt_ix[ 0 ] );
					step_i = SET_PLUS_NULL_5;
					break;
					}
				}
			}
		break;
		}
	z_p.t_v( z_p.PR , "get_data_b)43" );
	return set_data_err_b( s2_si );
	}
if ( z_p.starts_with_b( key_s , "#" ) )
	{
	// #NAME is searched in da_common_a. A time job, program_c T, may use it only when sw_cgi is
	// not 0.
	if ( 'T' == z_mt_p.program_c && z_p.sw_cgi == 0 )
		{
		z_p.err_s = "bad (data name time-job #..) (" + s2_si + ")";
		z_p.t_v( z_p.PR , "get_data_b)44" );
		return false;
		}
	find_name_i = i;
	bool found_b = find_name_b( key_s , z_p.da_common_a );
	i = find_name_i;
	data_p = da_find_name_data_p;
	if ( found_b )
		{
		step_i = SET_DATA_4;
		break;
		}
	// A missing # name fails when sw_ii is 1 and otherwise gives empty text.
	if ( 1 == sw_ii )
		{
		z_p.err_s = "not found (data name) (#" + s2_si + ")";
		z_p.t_v( z_p.PR , "get_data_b)45" );
		return false;
		}
	value_s = "";
	step_i = SET_NULL_6;
	break;
	}
// Any other name leaves the loop with step_i unchanged and is searched in the data arrays below.
if ( ! z_p.starts_with_b( key_s , "!" ) )
	{
	break;
	}
// ! names are rejected in time jobs and while now_kind_s starts with STOP.
if ( 'T' == z_mt_p.program_c )
	{
	z_p.err_s = "bad (data name time-job !..) (" + s2_si + ")";
	z_p.t_v( z_p.PR , "get_data_b)46" );
	return false;
	}
if ( z_p.starts_with_b( now_kind_s , "STOP" ) )
	{
	z_p.err_s = "bad (data name STOP.. !..) (" + s2_si + ")";
	z_p.t_v( z_p.PR , "get_data_b)47" );
	return false;
	}
step_i = SET_NULL_6;
break;
}
// The stages run in sequence, each only when step_i is at or below its constant. A name that needs
// the array search therefore also passes through the value, type and output stages after it.
if ( SKIP_2 >= step_i )
	{
	// A plain name is searched in da_data_a, then da_set_a, then da_work_a, and the first match
	// wins. set_data_data_b leaves its result in da_set_data_data_p, set_data_data_s and
	// set_data_type_c.
	if ( set_data_data_b( key_s , da_data_a ) )
		{
		step_i = SET_DATA_DATA_OK_3;
		}
	else if ( set_data_data_b( key_s , da_set_a ) )
		{
		step_i = SET_DATA_DATA_OK_3;
		}
	else if ( set_data_data_b( key_s , da_work_a ) )
		{
		step_i = SET_DATA_DATA_OK_3;
		}
	else
		{
		z_p.t_v( z_p.PR , "get_data_b)48" );
		return set_data_err_b( s2_si );
		}
	}
if ( SET_DATA_DATA_OK_3 >= step_i )
	{
	data_p = da_set_data_data_p;
	value_s = set_data_data_s;
	type_c_ni.c = set_data_type_c;
	step_i = SET_OK_7;
	}
if ( SET_DATA_4 >= step_i )
	{
	// A data entry found by name supplies its data_s. The type is the first character of type1_s,
	// or ' ' when type1_s is empty.
	value_s = data_p.data_s;
	type_c_ni.c = 1 > z_p.length( data_p.type1_s ) ? ' ' :
		z_p.at_s_c( data_p.type1_s , 0 );
	step_i = SET_OK_7;
	}
if ( SET_PLUS_NULL_5 >= step_i )
	{
	type_c_ni.c = '+';
	}
if ( SET_NULL_6 >= step_i )
	{
	// Built-in values have no data entry, so the property suffixes further down fail for them.
	data_p = null;
	}
if ( SET_OK_7 >= step_i )
	{
	// The slice is applied after the value is chosen. Start 0 counts from the end, so a
	// 5-character value with [0;2] passes start 5-2+1=4 and length 2 to set_unicode_s.
	if ( -1 == start_i )
		{
		s_ni.s = value_s;
		}
	else if ( start_i == 0 )
		{
		s_ni.s = z_p.set_unicode_s( value_s , z_p.length( value_s ) - length_i + 1 , length_i , ext_i );
		}
	else
		{
		s_ni.s = z_p.set_unicode_s( value_s , start_i , length_i , ext_i );
		}
	// Value suffixes transform the sliced text and set the type: counts and lengths give '+', and
	// text changes give ' '.
	if ( ! z_p.e2s_b( suffix_s , "" ) )
		{
		if ( z_p.e2s_b( suffix_s , "@COUNT" ) )
			{
			s_ni.s = z_p.to1_i_s( z_p.unicode_length( s_ni.s ) );
			type_c_ni.c = '+';
			}
		else if ( z_p.e2s_b( suffix_s , "@FORM_LENGTH" ) )
			{
			s_ni.s = z_p.to1_i_s( z_p.form_length( s_ni.s ) );
			type_c_ni.c = '+';
			}
		else if ( z_p.e2s_b( suffix_s , "@LENGTH" ) )
			{
			s_ni.s = z_p.to1_i_s( z_p.length( s_ni.s ) );
			type_c_ni.c = '+';
			}
		else if ( z_p.e2s_b( suffix_s , "@LOWER" ) )
			{
			s_ni.s = z_p.lower_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@UPPER" ) )
			{
			s_ni.s = z_p.upper_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@ARG" ) )
			{
			s_ni.s = z_p.arg_set_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@CODE" ) )
			{
			// @CODE gives 1 for empty text, otherwise the kind_code of the first character.
			s_ni.s = z_p.e2s_b( s_ni.s , "" ) ? "1" :
				z_p.kind_code( z_p.at_s_c( s_ni.s , 0 ) ).ToString();
			type_c_ni.c = '+';
			}
		else if ( z_p.e2s_b( suffix_s , "@CODE39" ) )
			{
			s_ni.s = z_p.code39_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@DATE_GOOD" ) )
			{
			s_ni.s = z_p.date_good_s( s_ni.s , 0 );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@DATETIME" ) )
			{
			s_ni.s = z_p.date_time_edit_s( s_ni.s , 2 );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@DATETIME_GOOD" ) )
			{
			s_ni.s = z_p.date_time_good_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@DIGIT11" ) )
			{
			s_ni.s = z_p.digit11_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@EDIT_ERROR" ) )
			{
			z_mt_p.edit_b( s_ni , s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@FULL_SIZE" ) )
			{
			s_ni.s = z_p.full_size_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@JAN" ) )
			{
			s_ni.s = z_p.jan_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@NEXT" ) )
			{
			s_ni.s = z_p.next_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@SPACE" ) )
			{
			// @SPACE replaces every character below space with a space and keeps the current type.
			string space_src_s = s_ni.s;
			s_ni.s = "";
			i = 0;
			while ( i < z_p.length( space_src_s ) )
				{
				s_ni.s += ( ' ' > z_p.at_s_c( space_src_s , i ) ? ' ' : z_p.at_s_c( space_src_s , i ) ).ToString();
				i++;
				}
			}
		else if ( z_p.e2s_b( suffix_s , "@SPACE_ERASE" ) )
			{
			s_ni.s = z_p.replace_s_s( s_ni.s , " " , "" );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@TRIM" ) )
			{
			s_ni.s = z_p.trim_s( s_ni.s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@URL_DECODE" ) )
			{
			s_ni.s = z_p.url_decode_s( s_ni.s , url_encode_decode_s );
			type_c_ni.c = ' ';
			}
		else if ( z_p.e2s_b( suffix_s , "@URL_ENCODE" ) )
			{
			s_ni.s = z_p.url_encode_s( s_ni.s , url_encode_decode_s );
			type_c_ni.c = ' ';
			}
		else
			{
			// Property suffixes read fields of the data entry. They fail through set_data_err2_b
			// when no entry was found or the suffix is not known.
			if ( data_p == null )
				{
				z_p.t_v( z_p.PR , "get_data_b)49" );
				return set_data_err2_b( suffix_s );
				}
			if ( z_p.e2s_b( suffix_s , "@LENGTH0" ) )
				{
				s_ni.s = z_p.to1_i_s( data_p.length0 );
				type_c_ni.c = '+';
				}
			else if ( z_p.e2s_b( suffix_s , "@LENGTH1" ) )
				{
				s_ni.s = z_p.to1_i_s( data_p.length1 );
				type_c_ni.c = '+';
				}
			else if ( z_p.e2s_b( suffix_s , "@LENGTH2" ) )
				{
				s_ni.s = z_p.to1_i_s( data_p.length2 );
				type_c_ni.c = '+';
				}
			else if ( z_p.e2s_b( suffix_s , "@MARK1" ) )
				{
				s_ni.s = z_p.to_c_s( data_p.mark1_c );
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@MARK2" ) )
				{
				s_ni.s = z_p.to_c_s( data_p.mark2_c );
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@MARK3" ) )
				{
				s_ni.s = data_p.mark3_s;
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@MARK4" ) )
				{
				s_ni.s = data_p.mark4_s;
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@OLD" ) )
				{
				// @OLD returns data_save_s and takes the type from the entry's type1_s, like the
				// plain value does.
				s_ni.s = data_p.data_save_s;
				type_c_ni.c = 1 > z_p.length( data_p.type1_s ) ? ' ' :
					z_p.at_s_c( data_p.type1_s , 0 );
				}
			else if ( z_p.e2s_b( suffix_s , "@SELECT" ) )
				{
				s_ni.s = data_p.select_s;
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@TITLE" ) )
				{
				s_ni.s = data_p.title_s;
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@TYPE1" ) )
				{
				s_ni.s = data_p.type1_s;
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@TYPE2" ) )
				{
				s_ni.s = z_p.to_c_s( data_p.type2_c );
				type_c_ni.c = ' ';
				}
			else if ( z_p.e2s_b( suffix_s , "@WHERE" ) )
				{
				s_ni.s = data_p.where_s;
				type_c_ni.c = ' ';
				}
			else
				{
				z_p.t_v( z_p.PR , "get_data_b)50" );
				return set_data_err2_b( suffix_s );
				}
			}
		}
	}
if ( like_i == 0 )
	{
	z_p.t_v( z_p.PR , "get_data_b)51" );
	return true;
	}
s_ni.s = input_s + like_s + ( z_p.e2s_b( quote_s , "'" ) ? z_mt_p.db_n.n_s : "" ) + quote_s + escape_no_s +
	( z_p.e2s_b( quote_s , "" ) && z_p.e2s_b( s_ni.s , "" ) ? "0" : "" ) + s_ni.s + quote_last_s + quote_s;
z_p.t_v( z_p.PR , "get_data_b)52" );
return true;
}
}
