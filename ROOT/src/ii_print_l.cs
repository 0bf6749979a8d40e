/// <summary>
/// Carries one record of command text, integer and float values, built empty or copied field by
/// field from another record.
/// </summary>
public class ii_print_l
{
    public ii_print_l ( )
    {
    }
    /// <summary>
    /// Copies all thirteen fields from p_ni, and each is a string or value type, so later
    /// assignments to either object's fields do not affect the other.
    /// </summary>
    public ii_print_l ( ii_print_l p_ni )
    {
        command_s = p_ni.command_s;
        data = p_ni.data;
        data_s = p_ni.data_s;
        etc_s = p_ni.etc_s;
        index = p_ni.index;
        cnt = p_ni.cnt;
        x = p_ni.x;
        y = p_ni.y;
        x2 = p_ni.x2;
        y2 = p_ni.y2;
        etc1 = p_ni.etc1;
        etc2 = p_ni.etc2;
        etc3 = p_ni.etc3;
    }
    public string command_s = "";
    /// <summary>
    /// Every numeric field starts at zero and every string at "", so a record built with the empty
    /// constructor is fully initialised.
    /// </summary>
    public int data = 0, index = 0, cnt = 0;
    public float x = 0.0f, y = 0.0f, x2 = 0.0f, y2 = 0.0f, etc1 = 0.0f, etc2 = 0.0f, etc3 = 0.0f;
    public string data_s = "", etc_s = "";
}
