using Npgsql;
using System.Collections;
using System.Data.Odbc;
using System.Transactions;
using System.Web;

//-------------------------------------------------
// 텍스트(l)
// ii_program_l.cs : ii_program-l 클래스
//-------------------------------------------------
public partial class ii_program_l
{
  //-------------------------------------
  // ㅁ 테이블 검색
  //-------------------------------------
  // table 가져오기 (print : 2023-03-23, 2023-07-25)
  //-------------------------------------
  private bool set_table_b()
  {
    // 객체 비어있으면 'X1'을 기본값으로 사용
    if (z_p.e2s_b(this.table_alias_s, "")) table_alias_s = "X1";

    // 객체 삽입, join 정보 저장
    z_p.add_s(s_join_alias_my_a, table_alias_s);
    // These join lists grow in step, one entry per table, so the same index reads alias, other
    // alias and FROM text.
    z_p.add_s(s_join_alias_other_a, "");
    z_p.add_s(s_join_a, "FROM " + table_s + " " + table_alias_s);

    // keep
    z_p.add_s(s_keep_alias_a, this.table_alias_s);
    z_p.add_s(s_keep_table_a, this.table_s);

    // 검색 쿼리 생성 및 오류 처리
    if (0 != z_mt_p.sql_n.set_table_da_i(da_table_a, "&" + table_alias_s, z_mt_p.edit_s(this.table_s),
        this.z_p.inp_out_s, 0))
    {
      // The join and keep entries added above stay in place when this fails.
      return false;
    }

    // 값이 "0"이면 Z_CANCEL_WHERE 등록.
    if (z_p.e2s_b(z_mt_p.sql_n.z_value_sx[0], "0"))
      z_mt_p.set_name_data_b(z_p.da_sw_a, "Z_CANCEL_WHERE", "-");

    return true;
  }

  //------------------------------------
  // ㅁ 정리 (print : 2023-03-28, 2023-07-28)
  //------------------------------------
  private bool data_set_b(ii_zz_l s_ni)
  {
    return data_set_b(s_ni, 0);
  }

  /// <summary>
  /// sw_ii 0 keeps spaces, 1 removes them with space_cut_s, and 2 trims first and then removes
  /// them.
  /// </summary>
  private bool data_set_b(ii_zz_l s_ni, int sw_ii)
  {
    z_p.t_v(z_p.PR, "data_set_b(");

    z_p.prog_word_b(s_ni, "\t");

    z_mt_p.edit_b(s_ni, s_ni.s);  // @data_t and $data_t

    if (0 != sw_ii)
    {
      if (2 == sw_ii)
      {
        s_ni.s = z_p.trim_s(s_ni.s);
      }
      s_ni.s = z_mt_p.space_cut_s(s_ni.s); // @dd, dd77 tttt, dwrwer _ 11 <= dd77ttttdwrwer_11 변환
    }

    // = ""이면 return true
    if (z_p.e2s_b(s_ni.s, ""))
      return true;

    // @XX, $_요소, ._fun
    if (!z_mt_p.edit_b(s_ni, s_ni.s))
      return false;

    // = ""이면 return true
    if (z_p.e2s_b(s_ni.s, ""))
      return true;

    // $로 시작하면
    if ('$' == z_p.at_s_c(s_ni.s, 0))
    {
      ii_zz_l type_c = new ii_zz_l();
      // s_ni is both the name and the output, so a '$' name is replaced by its resolved value, and
      // that value is then upper-cased below.
      if (!get_data_b(s_ni, type_c, s_ni.s))
        return false;
    }

    // Only reached with a non-empty string. Empty results return true earlier and stay as they
    // are.
    s_ni.s = z_p.upper_s(s_ni.s);

    return true;
  }

  //------------------------------------
  // ii_program_sql_l 클래스, exit_n 변수 초기화
  //------------------------------------
  public bool exit_b(string s_si, string cmd_si)
  {
    z_p.t_v(z_p.PR, "exit_b(");

    if (z_p.e4s_b(now_kind_s, "SET", "DATA", "START"))
    {
      find_name_i = now_cnt + (z_p.e2s_b(cmd_si, "EXIT") ? 0 : 1);
      if (find_name_b(s_si, da_now_ap))
      {
        // A match at now_cnt itself counts only for EXIT. Any other command needs a later entry.
        if (find_name_i != now_cnt || z_p.e2s_b(cmd_si, "EXIT"))
        {
          exit_cnt = find_name_i;
          return true;
        }
      }
    }

    z_p.err_s = "not found (data name) " + cmd_si + "[" + s_si + "]";

    return false;
  }

  //------------------------------------
  // ㅁ $for문에서 이용 (print : 2023-03-28, 2023-07-25)
  //------------------------------------
  public bool find_name_b(string s_si)
  {
    z_p.t_v(z_p.PR, "find_name_b(");

    // The DATA list is searched from index 1, so its entry 0 is never matched here. The other
    // lists start at 0.
    find_name_i = 1;
    // The kind is set before each search, so on success it names the list that matched.
    find_name_kind_s = "DATA";
    if (find_name_b(s_si, da_data_a))
    {
      z_p.t_v(z_p.PR, "find_name_b)1");
      return true;
    }

    find_name_i = 0;
    find_name_kind_s = "SET";
    if (find_name_b(s_si, da_set_a))
    {
      z_p.t_v(z_p.PR, "find_name_b)2");
      return true;
    }

    find_name_i = 0;
    find_name_kind_s = "WORK";
    if (find_name_b(s_si, da_work_a))
    {
      z_p.t_v(z_p.PR, "find_name_b)3");
      return true;
    }

    find_name_i = 0;
    find_name_kind_s = "TABLE";
    if (find_name_b(s_si, da_table_a))
    {
      z_p.t_v(z_p.PR, "find_name_b)4");
      return true;
    }

    z_p.t_v(z_p.PR, "find_name_b)5");

    return false;
  }

  public bool find_name_b(string s_si, ArrayList da_ai)
  {
    // The search name is upper-cased, so only list names stored in upper case can match.
    s_si = z_p.upper_s(s_si);

    // The search resumes at the current find_name_i, so the caller sets the start index. A miss
    // leaves it at -1.
    while (z_p.count_da_i(da_ai) > this.find_name_i)
    {
      if (z_p.e2s_b(z_p.at_da(da_ai, find_name_i).name_s, s_si))
      {
        this.da_find_name_data_p = z_p.at_da(da_ai, find_name_i); // where로 찾은 array 의 data
        return true;
      }

      this.find_name_i++;
    }

    this.find_name_i = -1;
    this.da_find_name_data_p = null; // where로 찾은 array 의 data
    return false;
  }


  //--------------------
  // ㅁ  field출력에서 사용, offset_x 구하기. (print : 2024-01-15)
  //--------------------
  public int offset_x_i(int line_ii)
  {
    // The x offset applies only below click_set_bottom (strictly greater), while the y offset also
    // includes scroll_y_line_top itself.
    if (1 == sw_x_scroll && line_ii > click_set_bottom)
    {
      return scroll_x_offset;
    }

    return 0;
  }

  //--------------------
  // ㅁ  field출력에서 사용, offset_y 구하기. (print : 2024-01-16)
  //--------------------
  public int offset_y_i(int line_ii, int column_ii)
  {
    if (1 == sw_y_scroll && line_ii >= scroll_y_line_top)
    {
      return scroll_y_offset;
    }

    return 0;
  }

  //------------------------------------
  // ㅁ $set, $data, $work에서 항목이름에서 찾아 $data 내용과 항목이름 넘겨주기(print: 2023-09-22)
  //------------------------------------
  public bool set_data_data_b(string name_si, ArrayList da_ai)
  {
    z_p.t_v(z_p.PR, "set_data_data_b(");

    for (int i = 0; z_p.count_da_i(da_ai) > i; i++)
    {
      // Unlike find_name_b, the name is compared as given, without upper-casing.
      if (z_p.e2s_b(z_p.at_da(da_ai, i).name_s, name_si)) // 이름이 같으면
      {
        this.da_set_data_data_p = z_p.at_da(da_ai, i); // 자료
        this.set_data_data_s = this.da_set_data_data_p.data_s;
        // An empty type1_s gives ' '.
        this.set_data_type_c = 1 > z_p.length(this.da_set_data_data_p.type1_s) ? ' ' : z_p.at_s_c(da_set_data_data_p.type1_s, 0); // data in type1 
        z_p.t_v(z_p.PR, "set_data_data_b)1");
        return true;
      }
    }

    this.da_set_data_data_p = null; // 자료
    this.set_data_data_s = "";
    this.set_data_type_c = ' ';
    z_p.t_v(z_p.PR, "set_data_data_b)2");
    return false;
  }

  //------------------------------------
  /// <summary>
  /// db종류식에 따라 date1 date2 date3 date4 적용하여 날짜 표현식 변환
  /// </summary>
  /// <param name="si">날짜 표현식</param>
  /// <param name="sw_date">1이면 변환 않고 바로 return</param>
  /// <returns>변환된 날짜 표현식</returns>
  public string func_date_s(string si, int sw_date)
  {
    if (1 == sw_date)
      return si;

    // Empty date2 or date3 drop both the part and its repeat of si. For example, with date1 "F(",
    // date4 ")" and both middle parts empty, si "d" gives "F(d)".
    return z_mt_p.db_n.date1_s + si
      + (z_p.e2s_b(z_mt_p.db_n.date2_s, "") ? "" : z_mt_p.db_n.date2_s + si)
      + (z_p.e2s_b(z_mt_p.db_n.date3_s, "") ? "" : z_mt_p.db_n.date3_s + si)
      + z_mt_p.db_n.date4_s;
  }

  //------------------------------------
  /// <summary>
  /// $헤몽지 여부에 관계없이 data 내용만 구함(print : 2023-07-27)
  /// </summary>
  //------------------------------------
  public string get_data_s(string s_si)
  {
    z_p.t_v(z_p.PR, "get_data_s(");
    ii_zz_l s = new ii_zz_l();
    ii_zz_l type_c = new ii_zz_l();
    return get_data_b(s, type_c, s_si, 0) ? s.s : "";
  }

  //------------------------------------
  /// <summary>
  /// $헤몽지 여부에 관계없이 data 내용만 구함
  /// </summary>
  /// <param name="s_ni">s내용과 type1 한글자를 구함. 2023-05-29 추가</param>
  /// <param name="s_si">대상 이름</param>
  public bool get_data_b(ii_zz_l s_ni, ii_zz_l type_c_ni, string s_si)
  {
    return get_data_b(s_ni, type_c_ni, s_si, 0);
  }

  //------------------------------------
  /// <summary>
  ///  $헤몽지 여부에 관계없이 data 내용만 구함(print : 2023-03-01)
  /// </summary>
  public bool get_data_b(ii_zz_l s_ni, ii_zz_l type_c_ni, string s_si, int sw_ii)
  {
    // The bare name is tried first. The "$"-prefixed retry happens only when more than one program
    // is listed.
    if (get_data_b(s_ni, type_c_ni, "", s_si, sw_ii)) return true;

    if ('T' == z_mt_p.program_c || z_p.e8c_b(z_p.at_s_c(s_si, 0), '%', '_', '#', '!', '@', '^', ' '))
      return false;

    if ('$' == z_p.at_s_c(s_si, 0))
    {
      // A '$' name that is not found still returns true when exactly one program is listed.
      if (1 == z_p.count_pr_i(z_mt_p.program_list_n.pr_a))
        return true;

      return false;
    }

    if (1 < z_p.count_pr_i(z_mt_p.program_list_n.pr_a))
      return get_data_b(s_ni, type_c_ni, "$", s_si, sw_ii);

    return false;
  }
}
