/// <summary>
/// A PROGRAM'S FOLDER OBJECT; II_PROGRAM_L CREATES IT AND CALLS NOTHING ON IT YET.
/// </summary>
public class ii_dir_l
{
    public ii_dir_l ( ii_program_l pr_ni ) { dir_pr_p = pr_ni; }
    private ii_program_l dir_pr_p;
}
