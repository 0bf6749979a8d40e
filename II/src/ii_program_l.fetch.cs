public partial class ii_program_l {

/// <summary>
/// Reads the program listing in s_program_a three entries at a time (key, sequence number, text)
/// and turns each text line into state on this object: switches, table and join lists, named
/// ranges, and ii_data_l items for WORK, DATA and SET. One for loop drives everything, and
/// ll_stage_i picks the block that runs on each pass. It returns true once the listing is used up
/// and no repeat loop has rounds left. On an error it puts a message in err_s and the failing line
/// in err2_s, sets sw_err to abort and returns false.
/// </summary>
public bool fetch_b ( ) {
z_p.t_v(z_p.PR, "fetch_b(");
// Stage numbers for ll_stage_i. Each block below runs when ll_stage_i is at or below its number. Setting
// ll_stage_i to a stage and continuing therefore skips every earlier block and falls through the later
// ones, so the order of these values is the control flow. All error values sit above end_u, so a
// single error_v<= test catches every one of them.
const int BEGIN_a=1;
const int PROGRAM_b=2;
const int PROGRAM_c=3;
const int COMMENT_d=4;
const int COMMENT_e=5;
const int LEFT_f=6;
const int from_g=7;
const int WORK_h=8;
const int DATA_i=9;
const int LOOP_l=10;
const int LOOP_m=11;
const int LOOP_n=12;
const int LOOP_o=13;
const int LOOP_p=14;
const int LOOP_q=15;
const int LOOP_r=16;
const int LOOP_s=17;
const int LOOP_t=18;
// end_u returns true only after all three repeat counters have no rounds left; otherwise it sends
// control back through loop_t, loop_r or loop_s.
const int end_u=19;
const int error_v=21;
const int error_w=22;
const int error_x=23;
const int error_y=24;
const int error_z=25;
const int error_aa=26;
// ll_column_s holds the dotted form of the current data name; it feeds the title, the key and data
// name lists, and the Z_ test in loop_o.
var ll_column_s=""; 
// ll_cnt_i tracks a '|' between conditions: 0 for none pending, 1 for a false condition followed
// by '|', 2 for a true condition followed by '|'. begin_a resets it for each line, and the error
// report reuses it.
var ll_cnt_i=0; 
var ll_key_s=""; 
var ll_sign_s=""; 
var ll_n1_i=0; 
var ll_n2_i=0;
// Index into CONTROL_SX and CONTROL_IX of the CONTROL= word being checked.
var ll_control_i=0;

// ----------
z_p.prog_save_s=""; // to edit_i(prog_c) 
// The assignments from here to the start of the loop reset the object's parse and screen state, so
// every call begins from the same values; line starts at begin_line and both scroll tops at
// max_value().
sw_data=SW_NON_0; 
sw_comment=0; 
sw_comment2=0; 
column=0; 
line=begin_line; 
name_start=0; 
name2_start=0; 
repeat_start=0; 
repeat_max=0; 
repeat_cnt=0; 
repeat2_start=0; 
repeat2_max=0; 
repeat2_cnt=0; 
repeat0_start=0; 
repeat0_max=0; 
repeat0_cnt=0; 
program_cnt=0; 
set_input_start=0; 
// -1 marks counters that stay unset until a matching item appears; data_key_cnt and the two
// input_end counts are filled in at loop_o from the list sizes.
keyboard_start_cnt=-1; 
keyboard_cnt=-1; 
now_cnt=0; 
sw_program_next=0; 
data_input_end_cnt=-1; 
set_input_end_cnt=-1; 
data_key_cnt=-1; 
set_input_start=0; 
click_set_top=-1; 
click_set_bottom=-1; 
click_data_top=-1; 
click_data_bottom=-1; 
sw_x_scroll=0; 
line_start=4; 
line_occurs=0; 
line_offset=1; 
column_max=0; 
column_occurs=0; 
form_column_offset=0; 
column_offset=0; 
scroll_cnt_start=0; 
scroll_x_line_top=z_p.max_value(); 
scroll_y_line_top=z_p.max_value(); 
scroll_cnt_max=z_p.X_MAX; 
form_y_max=z_p.Y_MAX; 
record_max=0; 
sw_y_scroll=0; 
record_cnt=1; 
record_start_cnt=1; 
sw_set_input_b=false; 
sw_set_key_input_b=false; 
page_now=0; 
page_max=0; 
line_now=1; 
form_x_max=z_p.X_MAX; 
form_right_max=z_p.X_MAX; 
line_max=form_y_max; 
column_max=form_x_max; 
program_s=""; 
w_data_dummy_s_n.s=""; 
wmi_s=""; 
drive_free_s=""; 
drive_type_s=""; 
code39_s=""; 
digit11_s=""; 
jan_s=""; 
full_size_s=""; 
page_s="";
//
z_p.sw_program=-1; 
ll_n1_i=0; 
ll_n2_i=0; 
// A program_c of 'T' starts as if PROGRAM=NOT had been read: menu permission and part, the ETC
// BEGIN section, and a non-empty program_s, so lines that wait for PROGRAM= are handled from the
// first line. PROGRAM= itself is refused for 'T' at its own check.
if(z_mt_p.program_c=='T'){
job_permission_default_s=z_p.menu_permission_s; 
job_permission_s=job_permission_default_s; 
sql_permission_s=job_permission_s;
job_part_s=z_p.part_s;
sw_data=SW_ETC_9; 
da_work_section_p=z_p.at_da(da_etc_a,BEGIN_0); 
da_work_data_p=da_work_section_p; 
program_s="NOT";
}
// 0 is at or below every stage number, so the first pass starts at begin_a.
var ll_stage_i=0; 
for(;;){ // for()
z_p.t_v(z_p.PR2,"pr/fetch_b(for sw="+z_p.to_i_s(ll_stage_i));
// begin_a fetches the triple at program_cnt and prepares it for parsing.
if(BEGIN_a>=ll_stage_i){
// begin_a ---------- 
ll_cnt_i=0; 
// The end test uses program_a_max rather than the list length, and only while no COPY range is
// open; inside a COPY range reading goes on up to the full list length checked below.
if(z_p.count_i_i(i_copy_end_a)==0&&program_cnt>=z_p.program_a_max){
// A join left open by the last join line is completed before the listing ends.
if(!z_p.e2s_b(join_cmd_s,"")){
s_join_after_v();
}//if
z_p.prog_s_n.s=""; 
seq_s=""; 
ll_key_s=""; 
// This is not yet the return: end_u still loops back while a repeat has rounds left.
ll_stage_i=end_u; 
continue;
}//if
// Past the last entry the line is skipped; loop_p still adds 3 and loop_q can close an open COPY
// range.
if(program_cnt>=z_p.count_s_i(z_p.s_program_a)){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
ll_key_s=z_p.at_s(z_p.s_program_a,program_cnt); 
// The sequence number is kept for error reports, where it is padded with zeros to six digits.
seq_s=z_p.trim_s(z_p.at_s(z_p.s_program_a,program_cnt+1)); 
z_p.prog_s_n.s=z_p.trim_s(z_p.at_s(z_p.s_program_a,program_cnt+2)); 
// Counter placeholders are replaced before parsing. With repeat0_cnt (or, when that is 0,
// repeat2_cnt) at 3, '$$' becomes 3, '$-' becomes 2 and '$+' becomes 4; '##', '#-' and '#+' do the
// same with repeat_cnt. A counter of 0 leaves the placeholders as written.
if(repeat0_cnt!=0){
z_p.prog_s_n.s=z_p.replace_s_s(z_p.replace_s_s(z_p.replace_s_s(z_p.prog_s_n.s,"$$",z_p.to_i_s(repeat0_cnt)),"$-",z_p.to_i_s(repeat0_cnt-1)),"$+",z_p.to_i_s(repeat0_cnt+1));
}
else if(repeat2_cnt!=0){
z_p.prog_s_n.s=z_p.replace_s_s(z_p.replace_s_s(z_p.replace_s_s(z_p.prog_s_n.s,"$$",z_p.to_i_s(repeat2_cnt)),"$-",z_p.to_i_s(repeat2_cnt-1)),"$+",z_p.to_i_s(repeat2_cnt+1));
}
if(repeat_cnt!=0){
z_p.prog_s_n.s=z_p.replace_s_s(z_p.replace_s_s(z_p.replace_s_s(z_p.prog_s_n.s,"##",z_p.to_i_s(repeat_cnt)),"#-",z_p.to_i_s(repeat_cnt-1)),"#+",z_p.to_i_s(repeat_cnt+1));
}
// prog_n.i is the read position in the line, and every prog_left_b and prog_word_b call below
// works from it.
z_p.prog_n.i=0;
}//if
// program_b is entered again after each condition that lets the line go on, so these tests apply
// to whatever follows the conditions. A line starting with '*' is skipped.
if(PROGRAM_b>=ll_stage_i){
// program_b ---------- 
if(z_p.prog_left_b("*")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.prog_left_b("COMMENT_BEGIN")){
sw_comment=1; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.prog_left_b("COMMENT2_BEGIN")){
sw_comment2=1; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// COMMENT_END closes both kinds of comment, while COMMENT2_END closes only the second.
if(z_p.prog_left_b("COMMENT_END")){
sw_comment=0; 
sw_comment2=0; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.prog_left_b("COMMENT2_END")){
sw_comment2=0; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// Inside a comment block the line still goes through program_c, so conditions in front of a
// COMMENT_END decide whether it closes the block; any other line is dropped at the end of
// program_c.
if(1==sw_comment||1==sw_comment2){
ll_stage_i=PROGRAM_c; // ---------- 
continue;
}//if
// An '=' line appends its text after the '=', plus a line break, to section2_s of the current
// section. It is ignored before PROGRAM= and is an error while sw_data is still SW_NON_0.
if(z_p.prog_left_b("=")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(SW_NON_0==sw_data){
z_p.err_s="not after (DATA=,SET=,SQL=,START,STOP_BEFORE,STOP_AFTER,BEGIN_END,END)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_section_p.section2_s+=z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i)+z_p.new_line_s(); 
// A BEGIN_END section also copies the same text into the END section.
if(SW_BEGIN_END_8==sw_data){
z_p.at_da(da_etc_a,END_3).section2_s+=z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i)+z_p.new_line_s(); 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
}//if
// program_c, comment_d and comment_e form an else-if chain, with all later stages inside its final
// else. Setting ll_stage_i without continue therefore still ends this pass, and the next pass
// starts at the chosen stage.
if(PROGRAM_c>=ll_stage_i){
// program_c --------- :
if(z_p.prog_left_b("%")){
// '%name+' or '%name-' tests a switch in da_sw_a. A stored '-' counts as '-', while any other
// stored value, or a missing name, counts as '+'. The condition holds when the written sign
// matches, so '%X-' is true only while X holds '-'. No sign at all, or no name before the sign, is
// an error.
ll_n2_i=z_p.index3sc_i(z_p.prog_s_n.s,PM_S,z_p.prog_n.i); //"+-" 
if(z_p.e3i_b(ll_n2_i,-1,z_p.prog_n.i)){
ll_stage_i=error_v; // ---------- 
break;
}//if
ll_sign_s=z_p.substring3_s(z_p.prog_s_n.s,z_p.prog_n.i,ll_n2_i-z_p.prog_n.i); 
if(z_mt_p.get_name_b(z_p.da_sw_a,ll_sign_s)){
ll_sign_s=z_mt_p.get_name_data_n.data_s; 
if(!z_p.e2s_b(ll_sign_s,"-")){
ll_sign_s="+";
}//if
}
else{
ll_sign_s="+";
}//if
// The read position moves past the sign whichever way the test goes.
z_p.prog_n.i=ll_n2_i+1; 
if(z_p.at_s_c(z_p.prog_s_n.s,ll_n2_i)==z_p.at_s_c(ll_sign_s,0)){
ll_stage_i=COMMENT_d; // ---------- 
}
else{
ll_stage_i=COMMENT_e; // ---------- 
}//if
}
else{
ll_n2_i=z_p.prog_n.i; 
// Collects the run of digits that starts at the read position.
for(;;){ 
if(z_p.length(z_p.prog_s_n.s)<=ll_n2_i){
break;
}//if
if('0'<=z_p.at_s_c(z_p.prog_s_n.s,ll_n2_i)&&'9'>=z_p.at_s_c(z_p.prog_s_n.s,ll_n2_i)){
}
else{
break;
}//if
ll_n2_i+=1; 
}//for
if(ll_n2_i!=z_p.prog_n.i){
// A leading digit run is a condition on repeat_cnt: sw_check_i gets the run length and repeat_cnt
// through to2_i_s. Return 2 means true, 1 means false, and anything else falls on to the next
// test.
if(2==(ll_n2_i=sw_check_i(ll_n2_i-z_p.prog_n.i,z_p.to2_i_s(repeat_cnt,ll_n2_i-z_p.prog_n.i),""))){
ll_stage_i=COMMENT_d; // ---------- 
continue;
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
continue;
}//if
}//if
// '$' followed by digits is the same test, made against repeat0_cnt when that is non-zero and
// against repeat2_cnt otherwise.
if(z_p.prog_left_b("$")){
ll_n2_i=z_p.prog_n.i; 
for(;;){ 
if(z_p.length(z_p.prog_s_n.s)<=ll_n2_i){
break;
}//if
if('0'<=z_p.at_s_c(z_p.prog_s_n.s,ll_n2_i)&&'9'>=z_p.at_s_c(z_p.prog_s_n.s,ll_n2_i)){
}
else{
break;
}//if
ll_n2_i+=1; 
}//for
if(ll_n2_i!=z_p.prog_n.i){
if(repeat0_cnt!=0){
if(2==(ll_n2_i=sw_check_i(ll_n2_i-z_p.prog_n.i,z_p.to2_i_s(repeat0_cnt,ll_n2_i-z_p.prog_n.i),""))){
ll_stage_i=COMMENT_d; // ---------- 
continue;
}//if
}
else if(2==(ll_n2_i=sw_check_i(ll_n2_i-z_p.prog_n.i,z_p.to2_i_s(repeat2_cnt,ll_n2_i-z_p.prog_n.i),""))){
ll_stage_i=COMMENT_d; // ---------- 
continue;
}//if
if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
continue;
}//if
}//if
}//if
// The other condition kinds are tried in a fixed order: os_c with db_c, lang_s, program_s, test_s,
// program_s twice more, and 'MENU_' plus menu_kind_s twice. The first call that returns 2 chooses
// comment_d, and the first that returns 1 chooses comment_e.
if(2==(ll_n2_i=sw_check_i(1,z_p.to_c_s(z_p.os_c),z_p.to_c_s(z_p.db_c)))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(2,z_p.lang_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(3,program_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(4,z_p.test_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(5,program_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(6,program_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(10,"MENU_"+z_p.menu_kind_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(2==(ll_n2_i=sw_check_i(11,"MENU_"+z_p.menu_kind_s,""))){
ll_stage_i=COMMENT_d; // ---------- 
}
else if(1==ll_n2_i){
ll_stage_i=COMMENT_e; // ---------- 
}
else if(1==sw_comment||1==sw_comment2||1==ll_cnt_i){
// No condition matched. Inside a comment, or after a false condition followed by '|', the line is
// skipped; otherwise its command is parsed at left_f.
ll_stage_i=LOOP_p; // ---------- 
}
else{
ll_stage_i=LEFT_f; // left_f ---------- 
}//if
}
}
else if(COMMENT_d>=ll_stage_i){
// comment_d ---------- 格納
if(z_p.prog_left_b("|")){
// A true condition followed by '|' sets ll_cnt_i to 2, so a false alternative after it cannot drop
// the line. Spaces are skipped and program_b handles the rest.
ll_cnt_i=2; 
}
else{
ll_cnt_i=0; 
}//if
for(;;){ // 格納 
if(z_p.prog_n.i>=z_p.length(z_p.prog_s_n.s)){
break;
}//if
if(' '!=z_p.at_s_c(z_p.prog_s_n.s,z_p.prog_n.i)){
break;
}//if
z_p.prog_n.i+=1; 
}//for
ll_stage_i=PROGRAM_b; // ---------- 
}
else if(COMMENT_e>=ll_stage_i){
// comment_e ---------- 格納
if(z_p.prog_left_b("|")){
// A false condition followed by '|' hands the decision to the next alternative; ll_cnt_i becomes 1
// unless an earlier true alternative already set it to 2. So 'A|B text' keeps the text when either
// A or B holds, while 'A B text' needs both.
if(ll_cnt_i==0){
ll_cnt_i=1; 
}//if
for(;;){
if(z_p.prog_n.i>=z_p.length(z_p.prog_s_n.s)){
break;
}//if
if(' '!=z_p.at_s_c(z_p.prog_s_n.s,z_p.prog_n.i)){
break;
}//if
z_p.prog_n.i+=1; 
}//for
ll_stage_i=PROGRAM_b; // ---------- 
}
else if(2==ll_cnt_i){
// The last alternative is false but an earlier one was true, so the line is kept and ll_cnt_i
// cleared.
ll_cnt_i=0; 
for(;z_p.prog_n.i<z_p.length(z_p.prog_s_n.s)&&' '==z_p.at_s_c(z_p.prog_s_n.s,z_p.prog_n.i);z_p.prog_n.i+=1){}
ll_stage_i=PROGRAM_b; // ---------- 
}
else{
// A false condition without '|' drops the line.
ll_stage_i=LOOP_p; // ---------- 
}//if
}
else{
// left_f reads the command word up to '='. A line without '=' is ignored before PROGRAM= and
// otherwise goes to from_g.
if(LEFT_f>=ll_stage_i){
// left_f --------- ~ ;
var ll_word_b=z_p.prog_word_b(w_s_n,"=");
cmd_s=w_s_n.s; 
if(!ll_word_b){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
ll_stage_i=from_g; // from_g ---------- 
continue;
}//if
// Commands are matched without regard to case by upper-casing the word first.
cmd_s=z_p.upper_s(cmd_s); 
// JOIN_KEY adds key columns to the join opened by a preceding INNER=, LEFT=, RIGHT= or FULL= line.
// It is refused when no join is open or the open one is COMMA, and when the comma-separated keys
// outnumber the index columns gathered in s_join_key_my_a.
if(z_p.e2s_b(cmd_s,"JOIN_KEY")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.e3s_b(join_cmd_s,"","COMMA")){
z_p.err_s="not after (INNER=,LEFT=,RIGHT=,FULL=)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
join_key_s+=z_p.trim_s(z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i)); 
sx=z_p.split_sx(join_key_s,','); 
if(z_p.count_sx_i(sx)>z_p.count_s_i(s_join_key_my_a)){
z_p.err_s="over (index) ("+z_p.to_i_s(z_p.count_sx_i(sx))+">"+z_p.to_i_s(z_p.count_s_i(s_join_key_my_a))+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
else if(z_p.e3s_b(cmd_s,"JOIN_ON","JOIN_WHERE")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.e3s_b(join_cmd_s,"","COMMA")){
z_p.err_s="not after (INNER=,LEFT=,RIGHT=,FULL=)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
// JOIN_ON and JOIN_WHERE share one text, and each line is added on a new line.
join_on_s+=(z_p.e2s_b(join_on_s,"")?"":z_p.new_line_s())+z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i); 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// Any other command first completes an open join through s_join_after_v, the same step begin_a
// runs at the end of the listing.
if(!z_p.e2s_b(join_cmd_s,"")){
s_join_after_v();
}//if
// If no command below matches, ll_stage_i stays here and from_g reports a bad command.
ll_stage_i=LEFT_f; // ---------- 
// COPY= ---------- 
if(z_p.e2s_b(cmd_s,"COPY")){
// COPY= runs a named range and then resumes at the line after the COPY. A name set by NAME= or
// NAME2= is found in s_name_a. A name starting with '@' is otherwise looked up in a cache; on
// first use it is read from the ETC table, its rows are appended to s_program_a, and the appended
// span becomes the range. Any other unknown name is an error.
if(!data_set_b(w_name_copy_s_n,2)){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(z_p.e2s_b(w_name_copy_s_n.s,"")){
z_p.err_s="COPY is null"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(-1==(ll_n2_i=z_p.index2as_i(s_name_a,w_name_copy_s_n.s))){
if(z_p.starts_with_b(w_name_copy_s_n.s,"@")){
if(-1==(ll_n2_i=z_p.index2as_i(z_p.s_copy_etc_name_a,w_name_copy_s_n.s))){
// The query selects three columns per row, matching the key, sequence and text layout that begin_a
// reads. It matches the name after '@' with single quotes doubled, using TRIM when db_c is 'F' and
// RTRIM otherwise. A non-zero return is an error, and so is an empty result.
if(z_mt_p.sql_n.sql_dbo_zzzz1("SELECT '9',"+z_mt_p.db_n.substr_s+"(SYSTEM_KEY2"+z_mt_p.db_n.from_s+"26"+z_mt_p.db_n.for_s+"5),SYSTEM_ETC"+" FROM "+z_mt_p.sql_n.m_real_dbo_zzzzzz_s()+"_ETC_TABLE WHERE SYSTEM_KEY1='ZZZZZZ_COPY' AND "+('F'==z_p.db_c?"":"R")+"TRIM("+z_mt_p.db_n.substr_s+"(SYSTEM_KEY2"+z_mt_p.db_n.from_s+"1"+z_mt_p.db_n.for_s+"25))='"+z_p.replace_s_s(z_p.substring2_s(w_name_copy_s_n.s,1),"'","''")+"' AND Z_CANCEL=' ' ORDER BY 2")!=0){
z_p.err_s="bad (program) ZZZZZZ_ETC_TABLE/ZZZZZZ_COPY("+z_p.substring2_s(w_name_copy_s_n.s,1)+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(z_p.count_s_i(z_mt_p.sql_n.s_sql_a)==0){
z_p.err_s="not found ZZZZZZ_ETC_TABLE/ZZZZZZ_COPY("+z_p.substring2_s(w_name_copy_s_n.s,1)+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
z_p.add_s(z_p.s_copy_etc_name_a,w_name_copy_s_n.s); 
// The range starts at the list length before the rows are added and ends at the length after, so
// end minus start is the number of appended entries.
z_p.add_i(z_p.i_copy_etc_start_a,z_p.count_s_i(z_p.s_program_a)); 
for(ll_n2_i=0;ll_n2_i<z_p.count_s_i(z_mt_p.sql_n.s_sql_a);ll_n2_i+=1){
z_p.add_s(z_p.s_program_a,z_p.at_s(z_mt_p.sql_n.s_sql_a,ll_n2_i)); 
}//for
z_p.clear_s_v(z_mt_p.sql_n.s_sql_a); 
z_p.add_i(z_p.i_copy_etc_end_a,z_p.count_s_i(z_p.s_program_a)); 
// ll_n2_i now points at the new cache entry, so the lines below treat fresh and cached names
// alike.
ll_n2_i=z_p.count_i_i(z_p.i_copy_etc_end_a)-1; 
}//if
// The '@' name is also entered in s_name_a, so the next COPY of it is found at the first lookup.
z_p.add_s(s_name_a,z_p.at_s(z_p.s_copy_etc_name_a,ll_n2_i)); 
z_p.add_i(i_name_start_a,z_p.at_i(z_p.i_copy_etc_start_a,ll_n2_i)); 
z_p.add_i(i_name_end_a,z_p.at_i(z_p.i_copy_etc_end_a,ll_n2_i)); 
ll_n2_i=z_p.count_i_i(i_name_end_a)-1; 
}
else{
z_p.err_s="not found (NAME? ="+w_name_copy_s_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
// A range whose end is not past its start is skipped as if the COPY line were absent.
if(z_p.at_i(i_name_end_a,ll_n2_i)<=z_p.at_i(i_name_start_a,ll_n2_i)){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// Pushes the return point (the entry after this COPY line) and the range end; loop_q pops both
// when program_cnt reaches that end, so nested COPY lines stack.
z_p.add_i(i_copy_save_a,program_cnt+3); 
z_p.add_i(i_copy_end_a,z_p.at_i(i_name_end_a,ll_n2_i)); 
program_cnt=z_p.at_i(i_name_start_a,ll_n2_i); 
// begin_a reads program_cnt as it stands, so the range's first line is the next one processed.
ll_stage_i=BEGIN_a; // ---------- 
continue;
}//if
// dictionary= ---------- 
if(z_p.e2s_b(cmd_s,"DICTIONARY")){
// DICTIONARY= loads the dictionary for the named value into da_table_a; like many commands it is
// ignored before PROGRAM=.
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(!data_set_b(w_s_n)){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(z_mt_p.sql_n.set_dictionary_da_i(da_table_a,w_s_n.s,z_p.inp_out_s,job_permission_s)!=0){ // SQL.SET_DIC_DA_i,DA,name,inp/out,permission
ll_stage_i=error_v; // ---------- 
break;
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// name= name2= ---------- 
if(z_p.e2s_b(cmd_s,"NAME")){
// NAME= closes any open NAME2 range and then any open NAME range at this line; each covers the
// entries from its start up to, but not including, this line. It then opens a new range at the
// next line unless the name is empty. A range with no lines is an error: after NAME=A at
// program_cnt 30, a NAME= at 33 finds name_start equal to 33.
if(name2_start!=0){
if(name2_start==program_cnt){
z_p.err_s="program is null(NAME2="+w_name2_name_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
z_p.add_s(s_name_a,w_name2_name_n.s); 
z_p.add_i(i_name_start_a,name2_start); 
z_p.add_i(i_name_end_a,program_cnt); 
name2_start=0; 
}//if
if(name_start!=0){
if(name_start==program_cnt){
z_p.err_s="program is null(NAME="+w_name_name_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
z_p.add_s(s_name_a,w_name_name_n.s); 
z_p.add_i(i_name_start_a,name_start); 
z_p.add_i(i_name_end_a,program_cnt); 
name_start=0; 
}//if
if(!data_set_b(w_name_name_n,1)){
ll_stage_i=error_v; // ---------- 
break;
}//if
// Names must be unique across NAME and NAME2.
if(-1!=z_p.index2as_i(s_name_a,w_name_name_n.s)){
z_p.err_s="same (NAME) (NAME?="+w_name_name_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!z_p.e2s_b(w_name_name_n.s,"")){
name_start=program_cnt+3; 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// name2= ---------- 
if(z_p.e2s_b(cmd_s,"NAME2")){
// NAME2= works like NAME= but closes only an open NAME2 range. It is ignored while a COPY range is
// running, and it may not reuse the current NAME name.
if(z_p.count_i_i(i_copy_save_a)>0){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(name2_start!=0){
if(name2_start==program_cnt){
z_p.err_s="program is null(NAME2="+w_name2_name_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
z_p.add_s(s_name_a,w_name2_name_n.s); 
z_p.add_i(i_name_start_a,name2_start); 
z_p.add_i(i_name_end_a,program_cnt); 
name2_start=0; 
}//if
if(!data_set_b(w_name2_name_n,1)){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(-1!=z_p.index2as_i(s_name_a,w_name2_name_n.s)||(!z_p.e2s_b(w_name2_name_n.s,"")&&z_p.e2s_b(w_name_name_n.s,w_name2_name_n.s))){
z_p.err_s="find (same name) (NAME?="+w_name2_name_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!z_p.e2s_b(w_name2_name_n.s,"")){
name2_start=program_cnt+3; 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// part= ---------- 
if(z_p.e2s_b(cmd_s,"JOB_PART")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// JOB_PART= and PERMISSION= are refused for program_c 'M' and 'T'. Their value must pass
// check_part_b or check_permission_b before it replaces the defaults set by PROGRAM=.
if('M'==z_mt_p.program_c){
z_p.err_s="not use (i?_menu.txt)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if('T'==z_mt_p.program_c){
z_p.err_s="not use (time-job)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!data_set_b(w_s_n,2)){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!z_mt_p.check_part_b(w_s_n.s,cmd_s+"=")){
ll_stage_i=error_v;break; // ---------- 
}//if
job_part_s=w_s_n.s; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// permission= ---------- 
if(z_p.e3s_b(cmd_s,"PERMISSION","JOB_PERMISSION")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if('M'==z_mt_p.program_c){
z_p.err_s="not use (i?_menu.txt)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if('T'==z_mt_p.program_c){
z_p.err_s="not use (time-job)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!data_set_b(w_s_n,2)){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!z_mt_p.check_permission_b(w_s_n.s,cmd_s+"=")){
ll_stage_i=error_v; // ---------- 
break;
}//if
// All three permission strings take the new value, the same way PROGRAM= resets them.
job_permission_default_s=w_s_n.s; 
job_permission_s=job_permission_default_s; 
sql_permission_s=job_permission_s; 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// from= ---------- 
if(z_p.e2s_b(cmd_s,"FROM")){
// FROM= takes 'alias, table' and sets the main table once. Any alias already kept in
// s_keep_alias_a, whether from FROM= or a join or TABLE line, makes it an error. With fewer than
// two fields it does nothing.
if('M'==z_mt_p.program_c){
z_p.err_s="not use (i?_menu.txt)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if('J'==z_mt_p.program_c){
z_p.err_s="not use (MENU)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(0<z_p.count_s_i(s_keep_alias_a)){
z_p.err_s="only one (FROM)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
sx=z_p.split_sx(z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i),','); 
if(1<z_p.count_sx_i(sx)){
table_alias_s=z_mt_p.alias_s(z_p.trim_s(sx[0])); 
table_s=z_p.trim_s(sx[1]); 
if(!set_table_b()){
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// program= ---------- 
if(z_p.e2s_b(cmd_s,"PROGRAM")){
if('M'==z_mt_p.program_c){
z_p.err_s="not use (i?_menu.txt)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if('T'==z_mt_p.program_c){
z_p.err_s="not use (time-job)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
// PROGRAM= starts the program proper. Permissions and part go back to the menu defaults. The first
// field, upper-cased and read as menu_kind_s when empty, must be OUTPUT, INPUT or NOT. The ETC
// BEGIN section becomes the current one.
job_permission_default_s=z_p.menu_permission_s; 
job_permission_s=job_permission_default_s; 
sql_permission_s=job_permission_s;
job_part_s=z_p.part_s; 
sx=z_p.split_sx(z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i),','); 
program_s=z_p.upper_s(z_p.trim_s(sx[0])); 
if(z_p.e2s_b(program_s,"")){
program_s=z_p.menu_kind_s; 
}//if
if(!z_p.e4s_b(program_s,"OUTPUT","INPUT","NOT")){
z_p.err_s=z_p.e_err_s; 
ll_stage_i=error_v;break; // ---------- 
}//if
sw_data=SW_ETC_9; 
da_work_section_p=z_p.at_da(da_etc_a,BEGIN_0); 
da_work_data_p=da_work_section_p; 
sel_s=z_p.inp_out_s; 
// These are the switches that '%name+' and '%name-' conditions read. OUTPUT sets Z_CANCEL_SELECT
// to '-' and Z_CANCEL_WHERE to '+', INPUT and NOT the reverse, and every ZZZZZZ_SQL_ switch starts
// at '+'.
z_mt_p.set_name_data_b(z_p.da_sw_a,"Z_CANCEL_SELECT",z_p.e2s_b(program_s,"OUTPUT")?"-":"+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"Z_CANCEL_WHERE",z_p.e2s_b(program_s,"OUTPUT")?"+":"-"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_SELECT","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_FROM","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_LEFT","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_WHERE","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_GROUP","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_HAVING","+"); 
z_mt_p.set_name_data_b(z_p.da_sw_a,"ZZZZZZ_SQL_ORDER","+"); 
// Optional second and third fields give the main table's alias and name.
if(2<z_p.count_sx_i(sx)){
table_alias_s=z_mt_p.alias_s(z_p.trim_s(sx[1])); 
table_s=z_p.trim_s(sx[2]); 
if(!set_table_b()){
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// repeat= ---------- 
if(z_p.e2s_b(cmd_s,"REPEAT")){
// REPEAT= both closes and opens a loop. Reached with rounds left, it first lets an inner REPEAT2
// loop go round, then its own loop. When none are left it clears its counters and reads new bounds
// from this line. With cnt 1 and max 3, the body runs with repeat_cnt 1, 2 and 3, and the third
// arrival at REPEAT= passes through.
if(repeat2_cnt<repeat2_max){
ll_stage_i=LOOP_t; // ---------- 
continue;
}//if
repeat2_cnt=0; 
repeat2_max=0; 
repeat2_start=0; 
if(repeat_cnt<repeat_max){
ll_stage_i=LOOP_r; // ---------- 
continue;
}//if
repeat_cnt=0; 
repeat_max=0; 
repeat_start=0; 
if(!repeat_set_b()){
ll_stage_i=error_v; // ---------- 
break;
}//if
// With max below cnt no loop is opened, so the following lines run once with repeat_cnt at 0 and
// '##' left unreplaced.
if(repeat_set_max>=repeat_set_cnt){
repeat_max=repeat_set_max; 
repeat_cnt=repeat_set_cnt; 
repeat_start=program_cnt+3; 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// repeat0= ---------- 
if(z_p.e2s_b(cmd_s,"REPEAT0")){
// REPEAT0= is the outermost loop: pending REPEAT2 and REPEAT loops are served first, in that
// order, before its own.
if(repeat2_cnt<repeat2_max){
ll_stage_i=LOOP_t; // ---------- 
continue;
}//if
repeat2_cnt=0; 
repeat2_max=0; 
repeat2_start=0; 
if(repeat_cnt<repeat_max){
ll_stage_i=LOOP_r; // ---------- 
continue;
}//if
repeat_cnt=0; 
repeat_max=0; 
repeat_start=0; 
if(repeat0_cnt<repeat0_max){
ll_stage_i=LOOP_s; // ---------- 
continue;
}//if
repeat0_cnt=0; 
repeat0_max=0; 
repeat0_start=0; 
if(!repeat_set_b()){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(repeat_set_max>=repeat_set_cnt){
repeat0_max=repeat_set_max; 
repeat0_cnt=repeat_set_cnt; 
repeat0_start=program_cnt+3; 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// repeat2= ---------- 
if(z_p.e2s_b(cmd_s,"REPEAT2")){
// REPEAT2= is the innermost loop and checks only its own counter.
if(repeat2_cnt<repeat2_max){
ll_stage_i=LOOP_t; // ---------- 
continue;
}//if
repeat2_cnt=0; 
repeat2_max=0; 
repeat2_start=0; 
if(!repeat_set_b()){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(repeat_set_max>=repeat_set_cnt){
repeat2_max=repeat_set_max; 
repeat2_cnt=repeat_set_cnt; 
repeat2_start=program_cnt+3; 
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// full,full2,left,left2,right,right2,inner2,inner,comma,table= ---------- 
if(z_p.e10s_b(cmd_s,"FULL","FULL2","LEFT","LEFT2","RIGHT","RIGHT2","INNER2","INNER","COMMA")||z_p.e2s_b(cmd_s,"TABLE")){
// Join commands and TABLE= take 'alias, table[, other alias[, index]]'. Join commands also need a
// main table alias from PROGRAM= or FROM=. Each alias must be new among the kept aliases, and its
// table is registered under '&' plus the alias.
if(!z_p.e2s_b(cmd_s,"TABLE")){
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
join_cmd_s=cmd_s; 
if(z_p.e2s_b(table_alias_s,"")){
z_p.err_s="not after(PROGRAM=...TABLE)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
sx=z_p.split_sx(z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i),','); 
if(2>z_p.count_sx_i(sx)){
z_p.err_s="not found (,)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
w_s_n.s=z_mt_p.alias_s(z_p.trim_s(sx[0])); 
for(ll_n2_i=0;ll_n2_i<z_p.count_s_i(s_keep_alias_a);ll_n2_i+=1){
if(z_p.e2s_b(w_s_n.s,z_p.at_s(s_keep_alias_a,ll_n2_i))){
z_p.err_s="find (same alias name) \"&"+w_s_n.s+"\""; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//for
if(error_v<=ll_stage_i){break;}
z_p.add_s(s_keep_alias_a,w_s_n.s); 
z_p.add_s(s_keep_table_a,z_p.trim_s(sx[1])); 
if(z_mt_p.sql_n.set_table_da_i(da_table_a,"&"+w_s_n.s,z_mt_p.edit_s(z_p.trim_s(sx[1])),z_p.inp_out_s,0)!=0){ // SQL.SET_TABLE_DA_i,DA,name,inp/out,work
ll_stage_i=error_v; // ---------- 
break;
}//if
// For a join the alias is also kept in s_join_alias_my_a. The other alias defaults to the first
// one in that list, and otherwise it must already be in the list.
if(!z_p.e2s_b(join_cmd_s,"")){
for(ll_n2_i=0;ll_n2_i<z_p.count_s_i(s_join_alias_my_a);ll_n2_i+=1){
if(z_p.e2s_b(w_s_n.s,z_p.at_s(s_join_alias_my_a,ll_n2_i))){
z_p.err_s="find (same alias name) \"&"+w_s_n.s+"\""; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//for
if(error_v<=ll_stage_i){break;}
z_p.add_s(s_join_alias_my_a,w_s_n.s); 
join_table_s=z_p.trim_s(sx[1]); 
w_s_n.s=2<z_p.count_sx_i(sx)?z_mt_p.alias_s(z_p.trim_s(sx[2])):""; 
if(z_p.e2s_b(w_s_n.s,"")){
w_s_n.s=z_p.at_s(s_join_alias_my_a,0); 
}
else{
for(ll_n2_i=0;ll_n2_i<z_p.count_s_i(s_join_alias_my_a);ll_n2_i+=1){
if(z_p.e2s_b(w_s_n.s,z_p.at_s(s_join_alias_my_a,ll_n2_i))){
break;
}//if
}//for
if(ll_n2_i==z_p.count_s_i(s_join_alias_my_a)){
z_p.err_s="not found (alias name) (&"+w_s_n.s+") "; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
z_p.add_s(s_join_alias_other_a,w_s_n.s); 
// The index field defaults to 0 and must be a whole number from 0 to 9; '*' or a COMMA join skips
// key lookup. Entries in s_index_a are three wide, and every entry whose first item equals the
// index text adds its third item to both key lists.
w_s_n.s=3<z_p.count_sx_i(sx)?z_p.trim_s(sx[3]):"0"; 
if(!z_p.e2s_b(w_s_n.s,"*")&&!z_p.e2s_b(join_cmd_s,"COMMA")){
if(z_p.e2s_b(w_s_n.s,"")){
w_s_n.s="0"; 
}//if
ll_n2_i=z_p.to_int_check(w_s_n.s,'+',0,0); 
if(!z_p.return_b){
z_p.err_s="bad (index not plus) index2c_i("+w_s_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(9<ll_n2_i){
z_p.err_s="over (index) ("+w_s_n.s+">9)"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
for(ll_n2_i=0;ll_n2_i<z_p.count_s_i(z_mt_p.sql_n.s_index_a);ll_n2_i+=3){
if(z_p.e2s_b(w_s_n.s,z_p.at_s(z_mt_p.sql_n.s_index_a,ll_n2_i))){
z_p.add_s(s_join_key_my_a,z_p.at_s(z_mt_p.sql_n.s_index_a,ll_n2_i+2)); 
z_p.add_s(s_join_key_other_a,z_p.at_s(z_mt_p.sql_n.s_index_a,ll_n2_i+2)); 
}//if
}//for
if(z_p.count_s_i(s_join_key_my_a)==0){
z_p.err_s="not found (index) ("+w_s_n.s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
}//if
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// minus,plus= ---------- 
if(z_p.e2s_b(cmd_s,"MINUS")){
// MINUS= and PLUS= take '%name' and set that switch in da_sw_a to '-' or '+', the values that
// '%name-' and '%name+' test. A value shorter than two characters, or one not starting with '%',
// is an error.
if(!data_set_b(w_s_n,2)){
ll_stage_i=error_v; // ---------- 
break;
}//if
w_s_n.s=z_mt_p.space_cut_s(w_s_n.s); 
if(z_p.length(w_s_n.s)<2||'%'!=z_p.at_s_c(w_s_n.s,0)){
ll_stage_i=error_v; // ---------- 
break;
}//if
z_mt_p.set_name_data_b(z_p.da_sw_a,z_p.substring2_s(w_s_n.s,1),"-"); 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
if(z_p.e2s_b(cmd_s,"PLUS")){
if(!data_set_b(w_s_n,2)){
ll_stage_i=error_v; // ---------- 
break;
}//if
w_s_n.s=z_mt_p.space_cut_s(w_s_n.s); 
if(z_p.length(w_s_n.s)<2||'%'!=z_p.at_s_c(w_s_n.s,0)){
ll_stage_i=error_v; // ---------- 
break;
}//if
z_mt_p.set_name_data_b(z_p.da_sw_a,z_p.substring2_s(w_s_n.s,1),"+"); 
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// All commands below apply only after PROGRAM=.
if(z_p.e2s_b(program_s,"")){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
// work= ---------- 
if(z_p.e2s_b(cmd_s,"WORK")){
// WORK saves sw_data and switches to the work state; loop_o restores it once the item is finished.
sw_data_save=sw_data; 
sw_data=SW_WORK_3; 
da_work_data_p=z_p.add_da(da_work_a,new ii_data_l(z_p)); 
ll_stage_i=WORK_h; // ---------- 
}
// data=,set= ---------- 
else if(z_p.e3s_b(cmd_s,"DATA","SET")){
// WORK, DATA and SET fall through to work_h without continue, each with a fresh ii_data_l as
// da_work_data_p.
da_work_data_p=z_p.add_da(z_p.e2s_b(cmd_s,"DATA")?da_data_a:da_set_a,new ii_data_l(z_p)); 
ll_stage_i=WORK_h; // ---------- 
}
// control= ---------- 
else if(z_p.e2s_b(cmd_s,"CONTROL")){
// CONTROL= words stop at the first tab. Each non-empty comma-separated word must appear in
// CONTROL_SX and sets its CONTROL_IX flag to 1. The SQL controls also need menu_check_b, and they
// set sel_s, or sel_test_s for the test control.
z_mt_p.edit_b(z_p.prog_s_n,z_p.prog_s_n.s); //TAB->" " 
z_p.prog_word_b(w_s_n,"\t"); 
sx=z_p.split_sx(z_p.upper_s(w_s_n.s),','); //control=
for(ll_n2_i=0;z_p.count_sx_i(sx)>ll_n2_i;ll_n2_i+=1){
if(!z_p.e2s_b(z_p.trim_s(sx[ll_n2_i]),"")){
if(-1==(ll_control_i=z_p.index2sx_i(CONTROL_SX,z_p.trim_s(sx[ll_n2_i])))){
z_p.err_s="bad (control) ("+z_p.trim_s(sx[ll_n2_i])+")"; 
ll_stage_i=error_v;break; // ---------- 
}//if
CONTROL_IX[ll_control_i]=1; 
if(z_p.e7i_b(ll_control_i,C_SQL_DBO_16,C_SQL_D_17,C_SQL_OUT_18,C_SQL_O_19,C_SQL_LOGIN_20,C_SQL_TEST_21)){
if(!z_mt_p.menu_check_b("CONTROL="+z_p.trim_s(sx[ll_n2_i]))){
ll_stage_i=error_v;break; // ---------- 
}//if
if(z_p.e3i_b(ll_control_i,C_SQL_DBO_16,C_SQL_D_17)){
sel_s="DBO"; 
}
else if(z_p.e3i_b(ll_control_i,C_SQL_OUT_18,C_SQL_O_19)){
sel_s="OUT"; 
}
else if(ll_control_i==C_SQL_LOGIN_20){
sel_s="LOGIN"; 
}
else if(ll_control_i==C_SQL_TEST_21){
sel_test_s="TEST"; 
}//if
}//if
}//if
}//for
if(error_v<=ll_stage_i){break;}
// Without continue, this passes through the later blocks, none of which match, to loop_p.
ll_stage_i=LOOP_p; // ---------- 
}//if
}//if
// from_g is reached by a line without '=' after PROGRAM=, or by a command that left_f did not
// recognise. It lets through an empty command, or one whose at_s_i at position 0 is 0, and reports
// any other as a bad command.
if(from_g>=ll_stage_i){
// from_g ---------- 処理
if(z_p.e2s_b(cmd_s,"")||0<z_p.length(cmd_s)&&z_p.at_s_i(cmd_s,0)==0){
ll_stage_i=LOOP_p; // ---------- 
continue;
}//if
z_p.err_s="bad (command) ("+cmd_s+")"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
// work_h reads an optional '{marks, alias, filler, color}' after the command. Without it, sx is an
// empty split and the item keeps its defaults.
if(WORK_h>=ll_stage_i){
// work_h ---------- 処理
z_mt_p.edit_b(z_p.prog_s_n,z_p.prog_s_n.s); 
if(!z_p.prog_left_b("{")){
sx=z_p.split_sx("",','); 
ll_stage_i=DATA_i; // ---------- 
continue;
}
else{
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v;break; // ---------- 
}//if
if(!z_mt_p.edit_b(w_s_n,w_s_n.s)){
ll_stage_i=error_v;break; // ---------- 
}//if
sx=z_p.split_sx(w_s_n.s,','); 
}//if
}//if
if(DATA_i>=ll_stage_i){
// data_i ---------- 処理
w_s_n.s=z_p.replace_s_s(z_p.upper_s(z_p.trim_s(sx[0]))," ",""); 
// sx[0] is read as single-letter marks, with spaces removed and upper-cased. Each slot takes one
// value: K or * for mark1, one of O N / ! # for mark2 (O also sets color L), G for mark4, and a
// digit 1 to 9 for mark5. For mark3, '<', '>' and '=' combine only as '<', '>', '=', '<=', '>=' or
// '<>', and L I E A C D fill only an empty mark3. A second value for a slot, or an unknown letter,
// is error_z.
if(!z_p.e2s_b(z_p.trim_s(sx[0]),"")){
for(ll_n2_i=0;z_p.length(w_s_n.s)>ll_n2_i;ll_n2_i+=1){
if(z_p.e3c_b(z_p.at_s_c(w_s_n.s,ll_n2_i),'K','*')){
if(' '==da_work_data_p.mark1_c){
da_work_data_p.mark1_c=z_p.at_s_c(w_s_n.s,ll_n2_i); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}//if
else if(z_p.e6c_b(z_p.at_s_c(w_s_n.s,ll_n2_i),'O','N','/','!','#')){
if(' '==da_work_data_p.mark2_c){
da_work_data_p.mark2_c=z_p.at_s_c(w_s_n.s,ll_n2_i); 
if('O'!=z_p.at_s_c(w_s_n.s,ll_n2_i)){
continue;
}//if
da_work_data_p.org_color_v("L"); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else if('='==z_p.at_s_c(w_s_n.s,ll_n2_i)){
if(z_p.e4s_b(da_work_data_p.mark3_s,"","<",">")){
da_work_data_p.mark3_s+=z_p.at_s_c(w_s_n.s,ll_n2_i); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else if('>'==z_p.at_s_c(w_s_n.s,ll_n2_i)){
if(z_p.e3s_b(da_work_data_p.mark3_s,"","<")){
da_work_data_p.mark3_s+=z_p.at_s_c(w_s_n.s,ll_n2_i); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else if(z_p.e8c_b(z_p.at_s_c(w_s_n.s,ll_n2_i),'<','L','I','E','A','C','D')){
if(z_p.e2s_b(da_work_data_p.mark3_s,"")){
da_work_data_p.mark3_s+=z_p.at_s_c(w_s_n.s,ll_n2_i); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else if('G'==z_p.at_s_c(w_s_n.s,ll_n2_i)){
if(z_p.e2s_b(da_work_data_p.mark4_s,"")){
da_work_data_p.mark4_s+=z_p.at_s_c(w_s_n.s,ll_n2_i); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else if('1'<=z_p.at_s_c(w_s_n.s,ll_n2_i)&&'9'>=z_p.at_s_c(w_s_n.s,ll_n2_i)){
if(da_work_data_p.mark5==0){
da_work_data_p.mark5=z_p.to_int_c_i(z_p.at_s_c(w_s_n.s,ll_n2_i)); 
continue;
}//if
ll_stage_i=error_z; // ---------- 
break;
}
else{
ll_stage_i=error_z; // ---------- 
break;
}//if
}//for
}//if
// A break inside the marks loop only leaves that loop. This check carries the error out of the
// main loop, with ll_n2_i still at the bad character for the message.
if(error_v<=ll_stage_i){break;}
// sx[1] sets the alias, sx[2] a filler number (a value that to_int_check rejects is error_aa), and
// sx[3] the color.
if(1<z_p.count_sx_i(sx)&&!z_p.e2s_b(z_p.trim_s(sx[1]),"")){
da_work_data_p.alias_s=z_p.trim_s(sx[1]); 
}//if
if(2<z_p.count_sx_i(sx)&&!z_p.e2s_b(z_p.trim_s(sx[2]),"")){
da_work_data_p.filler=z_p.to_int_check(z_p.trim_s(sx[2]),'+',0,1); 
if(!z_p.return_b){
ll_stage_i=error_aa; // ---------- 
break;
}//if
}//if
if(3<z_p.count_sx_i(sx)&&!z_p.e2s_b(z_p.trim_s(sx[3]),"")){
da_work_data_p.org_color_v(z_p.trim_s(sx[3])); 
}//if
// The data name runs up to the next '{', or to the end of the line when there is none.
if(!z_p.prog_word_b(w_s_n,"{")&&z_p.length(z_p.prog_s_n.s)>z_p.prog_n.i){
w_s_n.s=z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i); 
z_p.prog_n.i=z_p.length(z_p.prog_s_n.s); 
}//if
w_s_n.s=z_p.upper_s(w_s_n.s); 
ll_n1_i=0; 
// A name may not start with a digit or contain '-' anywhere. The error gives the 1-based position,
// so '1AB' fails at [1].
for(ll_n2_i=0;ll_n2_i<z_p.length(w_s_n.s);ll_n2_i+=1){
if((ll_n1_i==0&&'0'<=z_p.at_s_c(w_s_n.s,ll_n2_i)&&'9'>=z_p.at_s_c(w_s_n.s,ll_n2_i))||'-'==z_p.at_s_c(w_s_n.s,ll_n2_i)){
z_p.err_s="bad (data name) ["+z_p.to_i_s(ll_n2_i+1)+"]='"+z_p.to_c_s(z_p.at_s_c(w_s_n.s,ll_n2_i))+"'"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
ll_n1_i=1; 
}//for
if(error_v<=ll_stage_i){break;}
if(z_p.starts_with_b(w_s_n.s,"_")||z_p.starts_with_b(w_s_n.s,"#")||z_p.starts_with_b(w_s_n.s,"&")||z_p.starts_with_b(w_s_n.s,"@")||z_p.starts_with_b(w_s_n.s,"!")||z_p.starts_with_b(w_s_n.s,"^")){
z_p.err_s="bad (data name _..,#..,&..,@..,!..,^..) ("+w_s_n.s+") "; 
ll_stage_i=error_v; // ---------- 
break;
}//if
// '$name' is accepted for SET and WORK, and for DATA only under PROGRAM=NOT; data_s takes
// set_data_data_s from set_old_data_data_b. If that call succeeds, 'SET{name=$name};' is added to
// section1_s of the BEGIN section. If it fails, the name is an error only when program_list_n
// holds more than one program.
if(z_p.starts_with_b(w_s_n.s,"$")){
w_s_n.s=z_p.trim_s(z_p.substring2_s(w_s_n.s,1)); 
if((z_p.e2s_b(program_s,"NOT")&&z_p.e2s_b(cmd_s,"DATA"))||!z_p.e2s_b(cmd_s,"DATA")){
var ll_old_b=set_old_data_data_b(w_s_n.s);
da_work_data_p.data_s=set_data_data_s; 
if(!ll_old_b){
if(1<z_p.count_pr_i(z_mt_p.program_list_n.pr_a)){
ll_stage_i=error_w; // ---------- 
break;
}//if
}
else{
z_p.at_da(da_etc_a,BEGIN_0).section1_s+="SET{"+w_s_n.s+"=$"+w_s_n.s+"};"; 
}//if
}
else{
ll_stage_i=error_w; // ---------- 
break;
}//if
}//if
if(z_p.e2s_b(w_s_n.s,"")){
z_p.err_s="data name is null"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
// Duplicate data names are rejected through find_name_b.
if(find_name_b(w_s_n.s)){
z_p.err_s="same (data name) \""+w_s_n.s+"\""; 
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.name_s=w_s_n.s; 
ll_column_s=z_p.dot_string_s(da_work_data_p.name_s); 
// The title is the part of ll_column_s after its first '_', or all of it when there is none,
// because -1 plus 1 is 0.
da_work_data_p.title_s=z_p.substring2_s(ll_column_s,z_p.index2c_i(ll_column_s,'_')+1); 
// Next comes '{length1, length2, type1, type2}'. Any entry starting with '$' is replaced by the
// value from get_data_b before it is read.
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(!z_mt_p.edit_b(w_s_n,w_s_n.s)){
ll_stage_i=error_v; // ---------- 
break;
}//if
sx=z_p.split_sx(w_s_n.s,','); 
for(ll_n2_i=0;z_p.count_sx_i(sx)>ll_n2_i;ll_n2_i+=1){
w_s_n.s=z_p.trim_s(sx[ll_n2_i]); 
if(!z_p.e2s_b(w_s_n.s,"")&&'$'==z_p.at_s_c(w_s_n.s,0)){
ii_zz_l ll_data_n=new ii_zz_l();ii_zz_l ll_data2_n=new ii_zz_l();
var ll_get_b=get_data_b(ll_data_n,ll_data2_n,w_s_n.s);
sx[ll_n2_i]=ll_data_n.s; 
if(!ll_get_b){
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
}//for
if(error_v<=ll_stage_i){break;}
// length1 is required; length2, type1 and type2 are optional. A type1 longer than one character
// may not contain + - D F T or E.
da_work_data_p.length1=z_p.to_int_check(z_p.trim_s(sx[0]),'+',0,1); 
if(!z_p.return_b){
ll_stage_i=error_v; // ---------- 
break;
}//if
if(1<z_p.count_sx_i(sx)){
da_work_data_p.length2=z_p.to_int_check(z_p.trim_s(sx[1]),'+',0,1); 
if(!z_p.return_b){
ll_stage_i=error_v; // ---------- 
break;
}//if
}//if
if(2<z_p.count_sx_i(sx)){
da_work_data_p.type1_s=z_p.e2s_b(z_p.trim_s(sx[2]),"")?" ":z_p.trim_s(sx[2]); 
if(1<z_p.length(da_work_data_p.type1_s)){
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'+')){
ll_stage_i=error_x;break; // ---------- 
}//if
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'-')){
ll_stage_i=error_x;break; // ---------- 
}//if
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'D')){
ll_stage_i=error_x;break; // ---------- 
}//if
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'F')){
ll_stage_i=error_x;break; // ---------- 
}//if
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'T')){
ll_stage_i=error_x;break; // ---------- 
}//if
if(-1!=z_p.index2c_i(da_work_data_p.type1_s,'E')){
ll_stage_i=error_x;break; // ---------- 
}//if
}//if
}//if
// For the numeric types '+' and '-', type2 must be C, Z or E; for other types it must be one of I
// L K X * # R. An empty entry leaves it unchanged.
if(3<z_p.count_sx_i(sx)){
w_s_n.s=z_p.upper_s(z_p.trim_s(sx[3])); 
if(!z_p.e2s_b(w_s_n.s,"")){
if(z_p.e3s_b(da_work_data_p.type1_s,"+","-")){
if(z_p.e4s_b(w_s_n.s,"C","Z","E")){
da_work_data_p.type2_c=z_p.at_s_c(w_s_n.s,0); 
}
else{
ll_stage_i=error_y;break; // ---------- 
}//if
}
else{
if(z_p.e8s_b(w_s_n.s,"I","L","K","X","*","#","R")){
da_work_data_p.type2_c=z_p.at_s_c(w_s_n.s,0); 
}
else{
ll_stage_i=error_y;break; // ---------- 
}//if
}//if
}//if
}//if
if('K'==da_work_data_p.mark1_c){
z_p.t_v(z_p.PR2,"da_work_data_p.name_s="+da_work_data_p.name_s); 
}//if
// The first key-marked name becomes foreign_s.
if('K'==da_work_data_p.mark1_c&&z_p.e2s_b(foreign_s,"")){
foreign_s=da_work_data_p.name_s; 
}//if
// The mark5 digit widens length1, and length0 is the display width derived from it. A length of 0
// skips the width rules and goes straight to the brace groups.
da_work_data_p.length1+=da_work_data_p.mark5; 
da_work_data_p.length0=da_work_data_p.length1; 
if(da_work_data_p.length0==0){
ll_stage_i=LOOP_l; // --------- 
continue;
}//if
// Outside mark N the width is capped at 80 before any numeric extras are added.
if('N'!=da_work_data_p.mark2_c&&80<da_work_data_p.length1){
da_work_data_p.length0=80; // over not N:80 
}//if
char ll_type_c=z_p.at_s_c(da_work_data_p.type1_s,0); 
// A numeric width adds a sign for '-', a decimal point, one comma per three integer digits unless
// type2 is C or E, and a leading zero when all digits are decimals. With '-', length1 7 and
// length2 2: 7+1+1+(7-1-2)/3 = 10, room for '-12,345.67'. With '+', 2 and 2: 2+1+0+1 = 4, as in
// '0.12', since (2-1-2)/3 truncates to 0.
if(z_p.e3c_b(ll_type_c,'-','+')){
if(z_p.e2c_b(ll_type_c,'-')){
da_work_data_p.length0+=1; //sign
}//if
if(0<da_work_data_p.length2){
da_work_data_p.length0+=1; //decimal 
}//if
if(!z_p.e3c_b(da_work_data_p.type2_c,'C','E')){
da_work_data_p.length0+=(da_work_data_p.length1-1-da_work_data_p.length2)/3; //,
}//if
if(da_work_data_p.length1==da_work_data_p.length2){
da_work_data_p.length0+=1; //0
}//if
}
else if(z_p.e2c_b(ll_type_c,'D')){
// Date widths of 8 or 9 become 10.
if(7<da_work_data_p.length0&&10>da_work_data_p.length0){
da_work_data_p.length0=10; // over date:8 
}//if
}
else if(z_p.e3c_b(ll_type_c,'E','T')){
if(7<da_work_data_p.length0&&10>da_work_data_p.length0){
da_work_data_p.length0=10; // over date:8 
}//if
// For E and T, widths 12 to 13 become 16, 14 to 16 become 19, and 17 to 22 become 23.
if(11<da_work_data_p.length0&&14>da_work_data_p.length0){
da_work_data_p.length0=16; // over datetime:12
}
else if(13<da_work_data_p.length0&&17>da_work_data_p.length0){
da_work_data_p.length0=19; // over time:14 
}
else if(16<da_work_data_p.length0&&23>da_work_data_p.length0){
da_work_data_p.length0=23; // over timestampwith:14 
}//if
}//if
}//if

//control={ =>{
if(LOOP_l>=ll_stage_i){
// loop_l ---------- 処理
if(z_p.prog_left_b("{")){
// loop_l reads up to six single-brace groups in a fixed order: check_s, check2_s, message_s,
// dictionary_check_s, dictionary_table_s and dictionary_left_s. A '{{' at any point starts the
// section text instead. The position after the first '{' is restored after testing for a second,
// so a failed test cannot leave the read position moved.
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.check_s=w_s_n.s; 
}//if
if(z_p.prog_left_b("{")){
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.check2_s=w_s_n.s; 
}//if
if(z_p.prog_left_b("{")){
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.message_s=w_s_n.s; 
}//if
if(z_p.prog_left_b("{")){
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.dictionary_check_s=w_s_n.s; 
}//if
if(z_p.prog_left_b("{")){
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.dictionary_table_s=w_s_n.s; 
}//if
if(z_p.prog_left_b("{")){
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
continue;
}//if
z_p.prog_n.i=ll_n1_i; 
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
da_work_data_p.dictionary_left_s=w_s_n.s; 
}//if
// After the six groups a '{{' can still start the section; otherwise the position is restored, so
// a lone '{' stays in the text that becomes the title.
ll_n1_i=z_p.prog_n.i; 
if(z_p.prog_left_b("{")&&z_p.prog_left_b("{")){
ll_stage_i=LOOP_m; // ---------- 
}
else{
z_p.prog_n.i=ll_n1_i; 
ll_stage_i=LOOP_o; // ---------- 
}//if
continue;
}
else{
// loop_m marks ll_n1_i as the first character inside '{{'.
if(LOOP_m>=ll_stage_i){
// loop_m ---------- 処理
ll_n1_i=z_p.prog_n.i; 
}//if
if(LOOP_n>=ll_stage_i){
// loop_n ---------- 処理
if(!z_p.prog_word_b(w_s_n,"}")){
ll_stage_i=error_v; // ---------- 
break;
}//if
ll_n2_i=z_p.prog_n.i; 
// Reading goes on from '}' to '}' until one is followed by another '}', so single braces inside
// the section survive.
if(!z_p.prog_left_b("}")){
ll_stage_i=LOOP_n; // ---------- 
continue;
}//if
// The section runs from ll_n1_i to just before the first of the two closing braces, so '{{ABC}}'
// gives 'ABC'.
da_work_data_p.section1_s=z_p.trim_s(z_p.substring3_s(z_p.prog_s_n.s,ll_n1_i,ll_n2_i-ll_n1_i-1)); 
}//if
if(LOOP_o>=ll_stage_i){
// loop_o ---------- 処理
if(z_p.length(z_p.prog_s_n.s)>z_p.prog_n.i){
// Whatever is left on the line replaces the title set from the name.
da_work_data_p.title_s=z_p.substring2_s(z_p.prog_s_n.s,z_p.prog_n.i); 
}//if
//Z_=>* 
if(' '==da_work_data_p.mark1_c&&z_p.starts_with_b(ll_column_s,"Z_")){
da_work_data_p.mark1_c='*'; 
if(' '==da_work_data_p.mark2_c){
da_work_data_p.mark2_c='O'; 
}//if
}//if
// Key-marked DATA and SET items extend the comma list in program_name_key_s, and for DATA,
// data_key_cnt records the index of the latest key item. Unmarked DATA items extend
// program_name_data_s and turn a C_3 flag of 2 back to 0.
if('K'==da_work_data_p.mark1_c&&!z_p.e2s_b(cmd_s,"WORK")){
//key:total 
if(z_p.e2s_b(cmd_s,"DATA")){
data_key_cnt=z_p.count_da_i(da_data_a)-1; 
}//if
program_name_key_s+=program_name_key_sep_s+ll_column_s; 
program_name_key_sep_s=","; 
}
else if(' '==da_work_data_p.mark1_c&&z_p.e2s_b(cmd_s,"DATA")){
//not key:total 
program_name_data_s+=program_name_data_sep_s+ll_column_s; 
program_name_data_sep_s=","; 
if(2==CONTROL_IX[C_3]){
CONTROL_IX[C_3]=0; 
}//if
}//if
if(z_p.e2s_b(cmd_s,"DATA")){
//data:name total
data_all_s+=(z_p.e2s_b(data_all_s,"")?"":",")+da_work_data_p.name_s; 
data_all_sql_s+=(z_p.e2s_b(data_all_sql_s,"")?"":",")+z_mt_p.set_alias_column_name_s(da_work_data_p.name_s);
}//if
// Items with mark2 blank, '/', '!' or '#' move the last input index of their list to this item; O
// and N items leave it alone.
if(z_p.e5c_b(da_work_data_p.mark2_c,' ','/','!','#')){
// / ! # O
if(z_p.e2s_b(cmd_s,"DATA")){
data_input_end_cnt=z_p.count_da_i(da_data_a)-1; 
}
else if(z_p.e2s_b(cmd_s,"SET")){
set_input_end_cnt=z_p.count_da_i(da_set_a)-1; 
}//if
}//if
int ll_cnt2_i=0; 
// alias_s fills the four holders w_sya_n, w_at_n, w_ast_n and w_amp_n from the item, and its
// result is the alias used to look up '&alias.TABLE'.
z_p.x_s=z_mt_p.alias_s(w_sya_n,w_at_n,w_ast_n,w_amp_n,da_work_data_p); 
ii_zz_l ll_dictionary_table_n=new ii_zz_l();ii_zz_l ll_table_n=new ii_zz_l();ii_zz_l ll_alias_table_n=new ii_zz_l();ii_zz_l ll_alias_type_n=new ii_zz_l();
// For dictionary checks SECTION1, SECTION2, SELECT... and LISTBOX..., the section text is dropped
// when the dictionary table equals the current table and C_SAME_13 is off, or when w_amp_n is 0.
// Because && binds tighter than ||, w_amp_n at 0 is enough on its own. ll_cnt2_i at 9 then clears
// both checks too.
if(z_p.e3s_b(da_work_data_p.dictionary_check_s,"SECTION1","SECTION2")||z_p.starts_with_b(da_work_data_p.dictionary_check_s,"SELECT")||z_p.starts_with_b(da_work_data_p.dictionary_check_s,"LISTBOX")){ // SELECT* or select* only judge 
z_mt_p.edit_b(ll_dictionary_table_n,da_work_data_p.dictionary_table_s); // first table name 
z_mt_p.edit_b(ll_table_n,table_s); // now table name 
if(z_p.e2s_b(ll_dictionary_table_n.s,ll_table_n.s)&&CONTROL_IX[C_SAME_13]==0||w_amp_n.i==0){ // same table name=none 
ll_cnt2_i=9; 
da_work_data_p.section1_s=""; 
}
else if(get_data_b(ll_alias_table_n,ll_alias_type_n,"&"+z_p.x_s+".TABLE")){
// When '&alias.TABLE' resolves, its table must equal the dictionary table. If w_ast_n or w_sya_n
// is set, or mark2 is O or N, SELECT and LISTBOX checks lose their section.
z_mt_p.edit_b(ll_table_n,ll_alias_table_n.s); // now table name 
if(!z_p.e2s_b(ll_dictionary_table_n.s,ll_table_n.s)){
z_p.err_s="not e (table name) (&"+z_p.x_s+")!='"+z_p.dot_string_s(ll_dictionary_table_n.s)+"'"; 
ll_stage_i=error_v; // ---------- 
break;
}//if
if(w_ast_n.i!=0||w_sya_n.i!=0||z_p.e3c_b(da_work_data_p.mark2_c,'O','N')){ //&O*= used 
if(z_p.starts_with_b(da_work_data_p.dictionary_check_s,"SELECT")||z_p.starts_with_b(da_work_data_p.dictionary_check_s,"LISTBOX")||z_p.e3c_b(da_work_data_p.mark2_c,'O','N')){ // selectonly 
da_work_data_p.section1_s=""; 
}
else if(z_p.e2s_b(da_work_data_p.dictionary_check_s,"SECTION2")&&z_p.starts_with_b(da_work_data_p.section1_s,"SQL_SET{")){
//sql_set{&...} 
if(7<(ll_n2_i=z_p.index2c_i(da_work_data_p.section1_s,'}'))){
// A SECTION2 section starting with 'SQL_SET{' keeps its first 8 characters and everything from the
// first '}' on, so 'SQL_SET{&A.X}REST' becomes 'SQL_SET{}REST'.
da_work_data_p.section1_s=z_p.substring3_s(da_work_data_p.section1_s,0,8)+z_p.substring2_s(da_work_data_p.section1_s,ll_n2_i); 
}//if
}//if
}//if
}//if
}
else{
// For any other dictionary check, a check2_s starting with 'SELECT ' is dropped, and a set w_at_n
// clears the section and both checks.
if(z_p.starts_with_b(z_p.trim_s(z_p.upper_s(da_work_data_p.check2_s)),"SELECT ")){
da_work_data_p.check2_s=""; 
}//if
if(w_at_n.i!=0){
da_work_data_p.check2_s=da_work_data_p.section1_s=da_work_data_p.check_s=""; 
}//if
}//if
// ll_cnt2_i at 9 means the dictionary table needs no lookup, so section and checks are all
// dropped.
if(9==ll_cnt2_i){
da_work_data_p.section1_s=da_work_data_p.check2_s=da_work_data_p.check_s=""; 
}//if
if(z_p.e2s_b(cmd_s,"WORK")){
sw_data=sw_data_save; 
}//if
}//if
// loop_p ---------- 処理
if(LOOP_p>=ll_stage_i){
// loop_p moves to the next triple; the stages from loop_q onward skip this step.
program_cnt+=3; 
}//if
if(LOOP_q>=ll_stage_i){
// loop_q ---------- 戻り
if(z_p.count_i_i(i_copy_end_a)>0&&z_p.at_i(i_copy_end_a,z_p.count_i_i(i_copy_end_a)-1)<=program_cnt){
// When program_cnt reaches the end of the innermost COPY range, reading returns to the saved entry
// and both stacks are popped. Staying at loop_q rechecks the next outer range, so ranges that end
// together unwind in one pass each.
program_cnt=z_p.at_i(i_copy_save_a,z_p.count_i_i(i_copy_save_a)-1); 
z_p.remove_i_v(i_copy_end_a,z_p.count_i_i(i_copy_end_a)-1); 
z_p.remove_i_v(i_copy_save_a,z_p.count_i_i(i_copy_save_a)-1); 
ll_stage_i=LOOP_q; // ---------- 
}
else{
ll_stage_i=BEGIN_a; // ---------- 
}//if
}
else if(LOOP_r>=ll_stage_i){
// loop_r ---------- repeat
repeat_cnt+=1; 
// A repeat round jumps to the first line after its REPEAT= line, and begin_a then substitutes the
// raised counter.
program_cnt=repeat_start; 
ll_stage_i=BEGIN_a; // ---------- 
}
else if(LOOP_s>=ll_stage_i){
// loop_s ---------- repeat0
repeat0_cnt+=1; 
program_cnt=repeat0_start; 
ll_stage_i=BEGIN_a; // ---------- 
}
else if(LOOP_t>=ll_stage_i){
// loop_t ---------- repeat2
repeat2_cnt+=1; 
program_cnt=repeat2_start; 
ll_stage_i=BEGIN_a; // ---------- 
}
else{
// At the end of the listing, any loop with rounds left is served innermost first, as a REPEAT=
// line would serve it; only then does the method return true.
if(end_u>=ll_stage_i){
// end_u --------- 
if(repeat2_cnt<repeat2_max){
ll_stage_i=LOOP_t; // ---------- 
continue;
}//if
if(repeat_cnt<repeat_max){
ll_stage_i=LOOP_r; // ---------- 
continue;
}//if
if(repeat0_cnt<repeat0_max){
ll_stage_i=LOOP_s; // ---------- 
continue;
}//if
return true;
}//if
if(error_v<=ll_stage_i){
break; // ---------- 
}//if
}//if
}//if
}//if
}//for
// Error stages other than error_v build their message here from the state left at the break: the
// name, the split entries, or the character at ll_n2_i.
if(error_w==ll_stage_i){
z_p.err_s="bad name \""+w_s_n.s+"\""; 
}
else if(error_x==ll_stage_i){
z_p.err_s="bad type1 \""+z_p.trim_s(sx[2])+"\""; 
}
else if(error_y==ll_stage_i){
z_p.err_s="bad type2 \""+z_p.trim_s(sx[3])+"\""; 
}
else if(error_z==ll_stage_i){
z_p.err_s="bad mark \""+z_p.to_c_s(z_p.at_s_c(w_s_n.s,ll_n2_i))+"\""; 
}
else if(error_aa==ll_stage_i){
z_p.err_s="not numeric or < 1 filler \""+z_p.trim_s(sx[2])+"\""; 
}//if
// err2_s identifies the failing line: an entry of s_program_name_a chosen by the number from
// ll_key_s (0 becomes 9), then the sequence padded with zeros to six places, then the current line
// text. Without a key, err2_s is empty.
if(error_v<=ll_stage_i){
if(z_p.e2s_b(ll_key_s,"")){
z_p.err2_s=""; 
}
else{
ll_cnt_i=z_p.to_int1s_i(ll_key_s); 
if(ll_cnt_i==0){
ll_cnt_i=9; 
}//if
z_p.err2_s=(z_p.count_s_i(z_p.s_program_name_a)>ll_cnt_i?z_p.at_s(z_p.s_program_name_a,ll_cnt_i):"")+" ["+z_p.pad_start_s(seq_s,6,'0')+"] "+z_p.prog_s_n.s; 
}//if
z_p.err3_s=""; 
z_mt_p.sw_err=z_p.SW_ABORT_9; 
return false;
}//if
return false;
}//bool
}//class
