/// <summary>
/// A PROGRAM'S FOLDER OBJECT; II_PROGRAM_L CREATES IT AND CALLS NOTHING ON IT.
/// </summary>
public class ii_dir_l
{
    public ii_dir_l ( ii_program_l pr_ni ) { }
}
