/*
 * Holds the interpreter state for a program run: counters, scroll and form sizes, repeat bounds,
 * and the scratch buffers used while parsing. _pmx_s normalises its arguments into a database name
 * that z_mt_p.db_n.db_s builds. repeat_set_b parses a comma list from the current program text
 * into repeat bounds. s_join_after_v turns the pending join settings into one JOIN clause and
 * appends it to s_join_a. The constructor fixes the readonly constants and creates helper objects
 * that each get this instance back.
 */
using System.Collections;
public partial class ii_program_l
{
    public char set_data_type_c;
    public int find_name_i;
    /// <summary>
    /// Scratch array shared by repeat_set_b and s_join_after_v; each call replaces it with the
    /// result of split_sx, so its starting length of C_0 + 1 lasts only until the first split.
    /// </summary>
    private string[] sx = new string[(int)ii_consts_l.ii_size.ii_max_array_s_0 + 1];
    /// <summary>
    /// Loop indices kept as fields, so any method that uses i or j overwrites the values another
    /// method left there.
    /// </summary>
    private int i;
    private int j;
    public bool sw_click_program_b;
    public bool sw_resize_b;
    public bool sw_set_input_b;
    public bool sw_set_key_input_b;
    public bool sw_security_b;
    public int rc;
    public int save_now_cnt;
    public int now_cnt;
    public int exit_cnt;
    public int click_now_cnt;
    public int keyboard_cnt;
    public int keyboard_start_cnt;
    public int sw_program_next;
    public int sw_x_scroll;
    public int scroll_x_offset;
    public int scroll_x_offset_now;
    public int scroll_y_offset;
    public int scroll_y_offset_now;
    public int scroll_cnt;
    public int data_input_end_cnt;
    public int set_input_end_cnt;
    public int set_input_start;
    public int click_set_top;
    public int click_set_bottom;
    public int click_data_top;
    public int click_data_bottom;
    public int form_max;
    public int form_x_max;
    public int form_y_max;
    public int form_right_max;
    public int line_cnt;
    public int click_line_cnt;
    public int line_max;
    public int line_default;
    public int line_start;
    public int line_occurs;
    public int column_cnt;
    public int click_column_cnt;
    public int column_max;
    public int column_occurs;
    public int cancel;
    public int data_key_cnt;
    public int form_column_offset;
    public int column_offset;
    public int scroll_cnt_start;
    public int scroll_cnt_max;
    public int scroll_x_line_top;
    public int scroll_y_line_top;
    public int sw_y_scroll;
    public int page_now;
    public int page_max;
    public int line_now;
    public int record_cnt;
    public int record_start_cnt;
    public int y_maximum;
    public int y_largechange;
    public int file_record_cnt;
    public int file_column_cnt;
    public int sql_limit_org;
    public int order_count;
    public int output_record_cnt;
    public int output_column_cnt;
    public int split_char_count;
    public int split_form_count;
    public string now_kind_s;
    public ii_data_l da_set_data_data_p;
    public ii_data_l da_find_name_data_p;
    ii_zz_l w_name_name_n = new ii_zz_l("_ii_program_name_name", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_name2_name_n = new ii_zz_l("_ii_program_name2_name", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_name_copy_s_n = new ii_zz_l("_ii_program_name_copy_s", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_s_n = new ii_zz_l("_ii_program_s", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_data_dummy_s_n = new ii_zz_l("_ii_program_data_dummy_s", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_compute_s_n = new ii_zz_l("_ii_program_compute_s", (int)ii_consts_l.ii_size.ii_max_s_0);
    ii_zz_l w_compute_type_c_n = new ii_zz_l("_ii_program_compute_type_c", ii_zz_l.ii_TYPE_0);
    ii_zz_l w_sya_n = new ii_zz_l("_ii_program_sya_c");
    ii_zz_l w_at_n = new ii_zz_l("_ii_program_at_c");
    ii_zz_l w_ast_n = new ii_zz_l("_ii_program_asterisk_c");
    ii_zz_l w_amp_n = new ii_zz_l("_ii_program_ampersand_c");
    public ArrayList da_save_now_ap = new ArrayList();
    public ArrayList da_now_ap = new ArrayList();
    public ii_data_l da_data_p;
    public ii_data_l da_now_p;
    public ii_section_l section_n;
    public ii_dir_l dir_n;
    public ii_dir_l dir_dir_n;
    ii_z_l z_p;
    ii_z_mt_l z_mt_p;
    ii_data_l da_work_section_p;
    ii_data_l da_work_data_p;
    public readonly int START_0;
    public readonly int PERSON_0;
    public readonly int BEGIN_0;

    public string _pmx_wp_s()
    {
        // The name is "_WP", together with the run's real/test and input/output modes and the job
        // permission and part.
        return _pmx_s("_WP", z_p.real_test_s, z_p.inp_out_s, job_permission_s, job_part_s);
    }

    public string _pmx_s(string s_si, string real_test_si, string inp_out_si, string permission_si, string part_si)
    {
        // An underscore is added in front unless the name has at least three characters and the
        // character at position 2 passes the 'M'/'W' test.
        if (z_p.length(s_si) < 3 || !z_p.e3c_b(z_p.at_s_c(s_si, 2), 'M', 'W'))
        {
            s_si = "_" + s_si;
        }
        // Any value other than "REAL" is turned into "TEST", so unknown or empty modes fall back
        // to test.
        if (!z_p.e2s_b(real_test_si, "REAL"))
        {
            real_test_si = "TEST";
        }
        // Only "OUT" or "O" is kept as given; every other value becomes "I".
        if (!z_p.e3s_b(inp_out_si, "OUT", "O"))
        {
            inp_out_si = "I";
        }
        return z_mt_p.db_n.db_s(s_si, real_test_si, inp_out_si, permission_si, part_si, z_p.db_c);
    }
    private bool repeat_set_b()
    {
        //// program repeat
        z_mt_p.edit_b(z_p.prog_s_n, z_p.prog_s_n.s);
        // Takes the program text from the current position z_p.prog_n.i onward and removes spaces
        // before splitting on commas.
        string org = z_p.substring2_s(z_p.prog_s_n.s, z_p.prog_n.i);
        org = z_mt_p.space_cut_s(org);
        sx = z_p.split_sx(org, ',');
        // Defaults are set before parsing. If the first compute fails, the maximum stays 0 and the
        // count stays 1.
        repeat_set_max = 0;
        repeat_set_cnt = 1;
        // compute_b evaluates the expression, and its result is read back from the compute field.
        if (!compute_b(z_p.trim_s(sx[0]))) return false;
        repeat_set_max = compute;
        if (1 < z_p.count_sx_i(sx))
        {
            if (!compute_b(z_p.trim_s(sx[1])))
            {
                return false;
            }
            // The optional second value is raised to at least 1. For example, "5,0" gives max 5
            // and cnt 1, and "3" alone gives max 3 and cnt 1.
            repeat_set_cnt = 1 > compute ? 1 : compute;
        }
        return true;
    }


    public ii_program_l()
    {
        START_0 = (int)ii_consts_l.ii_size.ii_START_0;
        PERSON_0 = (int)ii_consts_l.ii_size.ii_PERSON_0;
        BEGIN_0 = (int)ii_consts_l.ii_size.ii_BEGIN_0;
        da_data_p = new ii_data_l(this);
        da_now_p = new ii_data_l(this);
        section_n = new ii_section_l(this);
        dir_n = new ii_dir_l(this);
        dir_dir_n = new ii_dir_l(this);

        da_work_section_p = new ii_data_l(this);
        da_work_data_p = new ii_data_l(this);
        // C_0 is the same size value that sets the length of sx.
        C_0 = (int)ii_consts_l.ii_size.ii_max_array_s_0;
    }
    private readonly int SW_NON_0;
    private int modori_prog;
    public ii_data_l msg_data_n;


    private int sw_data;
    private int sw_comment;
    private int sw_comment2;
    private int name_start;
    private int name2_start;
    private int repeat_start;
    private int repeat_max;
    private int repeat_cnt;
    private int repeat2_start;
    private int repeat2_max;
    private int repeat2_cnt;
    private int repeat0_start;
    private int repeat0_max;
    private int repeat0_cnt;
    private int program_cnt;
    public int column;
    public int line;
    public int record_max;
    private string seq_s;
    public readonly int C_0;
    private int sw_data_save;
    private int repeat_set_max;
    private int compute;
    private void s_join_after_v()
    {
        z_p.t_v(z_p.PR, "s_join_after_v(");
        string join_on = " ON  ";
        sx = z_p.split_sx(join_key_s, ',');
        for (i = 0; i < z_p.count_sx_i(sx); i++)
        {
            // A non-empty key at position i replaces entry i of s_join_key_other_a (remove, then
            // insert at the same index). Empty entries leave the existing key in place.
            if (!z_p.e2s_b(z_p.trim_s(sx[i]), ""))
            {
                z_p.remove_s_v(s_join_key_other_a, i);
                z_p.insert_s_v(s_join_key_other_a, i, z_p.trim_s(sx[i]));
            }
        }
        // Uses the last alias in s_join_alias_my_a. The same index j also picks the other side's
        // alias in the ON terms.
        j = z_p.count_s_i(s_join_alias_my_a) - 1;
        var my_alias_s = z_p.at_s(s_join_alias_my_a, j);
        // A trailing "2" is removed from the command. For example, "LEFT2" becomes "LEFT", which
        // gives "LEFT OUTER JOIN table alias". "INNER" gets no OUTER, and "COMMA" becomes just
        // ",".
        w_s_n.s = z_p.ends_with_b(join_cmd_s, "2") ? z_p.substring3_s(join_cmd_s, 0, z_p.length(join_cmd_s) - 1) : join_cmd_s;
        w_s_n.s = (z_p.e2s_b(join_cmd_s, "COMMA") ? "," : w_s_n.s + (!z_p.e2s_b(w_s_n.s, "INNER") ? " OUTER" : "") + " JOIN ")
             + join_table_s + " " + my_alias_s + z_p.new_line_s();
        if (!z_p.e2s_b(join_cmd_s, "COMMA"))
        {
            for (i = 0; i < z_p.count_s_i(s_join_key_my_a); i++)
            {
                // Each key pair adds an "alias.key=otheralias.key" term. The first term is
                // prefixed with " ON  " and later terms with " AND ".
                w_s_n.s = w_s_n.s + join_on + z_p.at_s(s_join_alias_my_a, j)
                    + "." + z_p.at_s(s_join_key_my_a, i) + "=" + z_p.at_s(s_join_alias_other_a, j) + "."
                    + z_p.at_s(s_join_key_other_a, i) + z_p.new_line_s();
                join_on = " AND ";
            }
            if (!z_p.e2s_b(z_p.trim_s(join_on_s), ""))
            {
                // Extra join text is added in parentheses and joined with the same ON/AND rule.
                w_s_n.s = w_s_n.s + join_on + "(" + join_on_s + ")" + z_p.new_line_s();
                join_on = " AND ";
            }
            // Commands without the trailing "2" also add the condition that the joined alias's
            // Z_CANCEL is a blank.
            if (!z_p.ends_with_b(join_cmd_s, "2"))
            {
                w_s_n.s = w_s_n.s + join_on + my_alias_s + ".Z_CANCEL=' '" + z_p.new_line_s();
            }
        }
        z_p.add_s(s_join_a, w_s_n.s);
        // Clears the command, keys, ON text and key lists so the next join starts empty. The alias
        // lists are not cleared here.
        join_cmd_s = "";
        join_key_s = "";
        join_on_s = "";
        z_p.clear_s_v(s_join_key_my_a);
        z_p.clear_s_v(s_join_key_other_a);
    }
}
