using System;
using bool_S = System.Boolean;
using int_S = System.Int32;
using Spc = System.String;
using Chr = System.Char;

public partial class ii_program_l
{
    // ふり先/呼び先プログラムのデータを取得(1個目のみ)
    public Spc get_data_s(Spc s_si)
    {
        z_p.t_v(z_p.PR, "get_data_s(");

        {
            ii_zz_l wk_s_a_n = new ii_zz_l();
            ii_zz_l wk_type_c_a_n = new ii_zz_l();
            bool_S wk_b;
            wk_b = get_data_b(wk_s_a_n, wk_type_c_a_n, s_si, 0);
            Spc wk_s = wk_s_a_n.s;
            if (wk_b)
            {
                return wk_s;
            }
            return "";
        }
    }

    // ふり先/呼び先プログラムのデータを取得 s_siで指定されたものだけ
    public bool_S get_data_b(ii_zz_l s_ni, ii_zz_l type_c_ni, Spc s_si)
    {
        return get_data_b(s_ni, type_c_ni, s_si, 0);
    }

    // ふり先/呼び先プログラムのデータを取得 s_siで指定されたものだけ[本体]
    public bool_S get_data_b(ii_zz_l s_ni, ii_zz_l type_c_ni, Spc s_si, int_S sw_ii)
    {

        // Try the direct lookup with an empty prefix first; any hit returns true before the
        // fallback rules are considered.
        if (get_data_b(s_ni, type_c_ni, "", s_si, sw_ii))
        {
            return true;
        }

        // No fallback when the program type is 'T' or the key starts with one of these characters.
        if ('T' == z_mt_p.program_c || z_p.e8c_b(z_p.at_s_c(s_si, 0), '%', '_', '#', '!', '@', '^', ' '))
        {
            return false;
        }
        // A key that already starts with '$' never retries; true only when the shared list counts
        // exactly one entry.
        if ('$' == z_p.at_s_c(s_si, 0))
        {
            if (1 == z_p.count_pr_i(z_mt_p.program_list_n.pr_a))
            {
                return true;
            }
            return false;
        }

        // Retry with the "$" prefix only when the shared list holds more than one entry.
        if (1 < z_p.count_pr_i(z_mt_p.program_list_n.pr_a) && get_data_b(s_ni, type_c_ni, "$", s_si, sw_ii))
        {
            return true;
        }

        return false;
    }
}
