/// <summary>
/// A PROGRAM'S SECTION OBJECT; II_PROGRAM_L CREATES IT AND CALLS NOTHING ON IT.
/// </summary>
public class ii_section_l
{
    public ii_section_l ( ii_program_l pr_ni ) { }
}
