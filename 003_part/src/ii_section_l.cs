/// <summary>
/// A PROGRAM'S SECTION OBJECT; II_PROGRAM_L CREATES IT AND CALLS NOTHING ON IT YET.
/// </summary>
public class ii_section_l
{
    public ii_section_l ( ii_program_l pr_ni ) { section_pr_p = pr_ni; }
    private ii_program_l section_pr_p;
}
