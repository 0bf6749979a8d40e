using System.Collections;

public class ii_version_l	{
	private ii_z_l							z_p;
	public readonly int						VERSION2								= 12;
	public readonly int						VERSION1								= 35;
	public readonly int						VERSION_PRINT							= 12;
	public readonly int						VERSION_CHART							= 2;

	// C constructor //////////////////////////////////////////////////////////
	public ii_version_l(ii_z_l z_ni)	{
		z_p						= z_ni;
	}

	// C methods //////////////////////////////////////////////////////////////
	public bool version_b(ArrayList s_arg_ai)	{
		if (2 != z_p.count_s_i(s_arg_ai))	{
			return false;
		}

		// Only the exact two arguments "VERSION VERSION", in any case, write the file.
		if (!z_p.e2s_b(z_p.upper_s(z_p.at_s(s_arg_ai, 0)), "VERSION")
			|| !z_p.e2s_b(z_p.upper_s(z_p.at_s(s_arg_ai, 1)), "VERSION")	
		) {
			return false;
		}

		string file_s						= z_p.os_drive_s + z_p.dir_s + "I" + z_p.dir_s + "TMP" 
			+ z_p.dir_s + "VERSION_" + z_p.main_program_s + ".TXT";

		ii_write_l w						= new ii_write_l(z_p);
		if (w.open_b(file_s, "OT", "/")) {
			if (z_p.e2s_b(z_p.main_program_s, "ICHART")) {
				w.write_b(z_p.to_i_s(VERSION_CHART));
			} else {
				// IPRINT and ICHART write one number; others write VERSION1, a tab, VERSION2, e.g.
				// "35\t12".
				w.write_b(
					z_p.e2s_b(z_p.main_program_s, "IPRINT")
					? z_p.to_i_s(VERSION_PRINT)
					: z_p.to_i_s(VERSION1) + "\t" + z_p.to_i_s(VERSION2)
				);
			}
			w.write_close_v();
		}

		// Returns true even if the file could not be opened, since the arguments matched.
		return true;
	}
}
