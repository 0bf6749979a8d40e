/// <summary>
/// SIZES AND THE SLOTS OF II_PROGRAM_L.DA_ETC_A: START, PERSON, BEGIN, THEN END (II_PROGRAM_L.END_3).
/// </summary>
public class ii_consts_l
{
    public enum ii_size
    {
        ii_START_0 = 0,
        ii_PERSON_0 = 1,
        ii_BEGIN_0 = 2,
        ii_max_array_s_0 = 256,
        ii_max_s_0 = 4096
    }
}
