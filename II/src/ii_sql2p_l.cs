/*
 * Runs SQL text against a PostgreSQL database through Npgsql and returns the result values either
 * as a flat list of strings or as CSV lines written through ii_write_l. One connection and one
 * command object are kept open across calls to sql(). sql2_sw_sql tells whether they exist, and
 * sql2_sw_transaction tells whether BEGIN TRAN text has started a transaction; COMMIT or ROLLBACK
 * text, transaction() or close_v() ends it. Database paths out of sql() finish in fin(), which
 * closes the writer and the reader and clears the shared row limit. Failures first go through
 * error(), which sets the return code. Counts and error codes are reported through fields of the
 * shared ii_z_l object.
 */
using System;
using System.Data;
using System.Collections;
using Npgsql;

public class ii_sql2p_l	{

	// C member variables /////////////////////////////////////////////////////
	private ii_z_l							sql2_z_p;
	private ii_z_mt_l						sql2_z_mt_p;
	/// <summary>
	/// Nonzero once the connection is open and Command_n exists. close_v sets it back to zero, so
	/// the next sql() call opens again with the current user.
	/// </summary>
	private int								sql2_sw_sql;
	/// <summary>
	/// Nonzero while Transaction_n is live. Command_n.Transaction is bound to it when it turns on.
	/// </summary>
	private int								sql2_sw_transaction;
	/// <summary>
	/// Index of the next column to convert in the current row. It is kept across passes of the read
	/// loop in sql(), one column per pass.
	/// </summary>
	private int								sql2_column;
	/// <summary>
	/// Nonzero when command_si starts with FILE. Rows then go to sql2_write_n instead of the list.
	/// </summary>
	private int								sql2_sw_file;
	private int								SQL2_OFF_0								= 0;
	/// <summary>
	/// The CSV line being built for the current row in file mode.
	/// </summary>
	private string							sql2_out_s;

	private IDbConnection					Connection_n;
	private IDbCommand						Command_n;
	private IDbTransaction					Transaction_n;
	private IDataReader						DataReader_n;
	private ii_write_l						sql2_write_n;
	/// <summary>
	/// Return code of sql(): 0, or SW_ERROR_5 once error() has run.
	/// </summary>
	private int								sql2_rc;


	// C constructor //////////////////////////////////////////////////////////
	public ii_sql2p_l(ii_z_l z_ni, ii_z_mt_l z_mt_ni)	{
		sql2_z_p				= z_ni;
		sql2_z_mt_p				= z_mt_ni;

		sql2_write_n			= new ii_write_l(sql2_z_p);

		Connection_n			= new NpgsqlConnection();

		if (SQL2_OFF_0 != sql2_sw_sql)	{
			close_v(sql2_z_p.COMMIT);
		}

		sql2_connection1_s		= "Server="			+ sql2_z_p.server_name_s + ";";
		// The database name is "i_" plus the lower-cased system name, and sql() appends
		// restore_db_s to it. For example, system "Abc" with restore "_x" gives Database=i_abc_x.
		sql2_connection1_s		= "Server="			+ sql2_z_p.server_name_s + ";Database=i_" + sql2_z_p.lower_s(sql2_z_p.system_s);

		// Suffix holding the connect timeout. User ID and Password are appended after it when the
		// connection opens.
		sql2_connection2_s		= ";Timeout="		+ sql2_z_p.timeout_connect.ToString() + ";";

		sql2_sw_sql				= SQL2_OFF_0;
	}


	// C variables ////////////////////////////////////////////////////////////
	private int								SQL2_ON_1 = 1;

	private string							sql2_user_id_s							= "";
	private string							sql2_restore_db_s						= "";
	private string							sql2_connection1_s						= "";
	private string							sql2_connection2_s						= "";

	/// <summary>
	/// Type names whose values are read with GetDateTime. index2sx_i matches GetDataTypeName
	/// against this list.
	/// </summary>
	private string[] dbtype_sx = {
		"date",
		"date_time",
		"timestamp",
		"timestamp with time zone",
		"timestamptz",																// for MSSQL server
		"DATE",
		"DATETIME",
		"TIMESTAMP",
		"DBTYPE_DATE",
		"DBTYPE_DBDATE",
		"DBTYPE_DBTIME",
		"DBTYPE_DBTIMESTAMP",
		"DBTYPE_FILETIME"
	};


	// C methods //////////////////////////////////////////////////////////////
	public int sql(
		ArrayList s_data_ai,
		string command_si,
		string user_id_si,
		string passwd_si,
		string sql_si,
		string file_si,
		string add_si,
		string encode_si,
		string login_si)
	{
		// Returns 0 or SW_ERROR_5. On success the values are in s_data_ai row after row,
		// db_column_cnt entries per row, so 2 rows of 3 columns give 6 strings. In FILE mode they
		// are in the file instead.
		string								knj;
		int									status_i;
		int									i;
		int									STATUS_START_0						= 0;
		int									STATUS_NEXT_READ_1					= 1;
		int									STATUS_READING_2					= 2;

		sql2_rc				= 0;

		// Reset on every call, so the error fields and the Z_CANCEL index of a previous call don't
		// carry over.
		sql2_z_p.db_cancel	= -1;
		sql2_z_p.db_error_s	= "";
		sql2_z_p.db_i_error_s = "";

		try	{
			// Only the exact command "SQL" clears the list; other commands append to what the
			// caller passed in.
			if (sql2_z_p.e2s_b(command_si, "SQL"))	{
				sql2_z_p.clear_s_v(s_data_ai);
			}

			if (SQL2_OFF_0 != sql2_sw_sql)	{
				if (
					!sql2_z_p.e2s_b(user_id_si, sql2_user_id_s)
					||
					(
						sql2_z_p.e3c_b(sql2_z_p.db_c, 'I', 'D')
						&&
						!sql2_z_p.e2s_b(sql2_z_mt_p.restore_db_s, sql2_restore_db_s)
					)
				)	{
					close_v(sql2_z_p.COMMIT, "(CHANGE USER)");
				}
			}

			// The trace shows "???" where password_s(login_si) goes into the executed text,
			// followed by add_si.
			sql_trace_s			= sql_si + (sql2_z_p.e2s_b(login_si, "") ? "" : "???" + add_si);

			sql2_user_id_s		= user_id_si;
			if (sql2_z_p.e3c_b(sql2_z_p.db_c, 'I', 'D'))	{
				sql2_restore_db_s	= sql2_z_mt_p.restore_db_s;
				sql2_z_mt_p.restore_db_s	= "";
			}

			sql2_z_mt_p.trace_v(0, ":sql("
				+ (sql2_z_p.e2s_b(sql2_restore_db_s, "") ? "" : "[RESTORE_DB=" + sql2_restore_db_s + "]")
				+ sql2_user_id_s
				+ ")"
				+ sql_trace_s
			);

			// With login text and db_c 'I', the text goes to sql2_z_p.command instead of the
			// connection. On os_c 'W' it is one string with the password between sql_si and
			// add_si. Otherwise command(sql_si) runs first, then command2(add_si, password). That
			// result is returned directly, without fin().
			if ( ! sql2_z_p.e2s_b(login_si, "") && sql2_z_p.e2c_b(sql2_z_p.db_c, 'I'))	{
				if ('W' == sql2_z_p.os_c)	{
					return sql2_z_p.command(sql_si + sql2_z_mt_p.password_s(login_si) + add_si);
				}

				sql2_z_p.command(sql_si);

				return sql2_z_p.command2(add_si, sql2_z_mt_p.password_s(login_si));
			}

			// Connection //////////////////////////////////////

			string connection_s		= sql2_connection1_s + sql2_restore_db_s + sql2_connection2_s;

			// The connection is opened only on the first call after construction, close_v or a failed
			// open, and the password is used only then.
			if (SQL2_OFF_0 == sql2_sw_sql)	{
				connection_s			= connection_s + "User ID=" + sql2_user_id_s + ";Password=" + passwd_si + ";";

				// exception_s names the step in progress, so the generic catch reports, for
				// example, "Open():" followed by the message.
				exception_s				= "ConnectionString";
				Connection_n.ConnectionString	 = connection_s;

				exception_s				= "Open()";
				Connection_n.Open();

				exception_s				= "CreateComand()";
				Command_n				= Connection_n.CreateCommand();

				Command_n.CommandTimeout = sql2_z_p.timeout_sql;

				// This is set only after Open and CreateCommand succeed. A throw leaves it off, so
				// the next call tries to open again.
				sql2_sw_sql				= SQL2_ON_1;
			}

			if (sql2_z_p.starts_with_b(command_si, "FILE"))	{
				sql2_sw_file		= SQL2_ON_1;
				// If the output file cannot be opened, error() runs before any query.
				if ( ! sql2_write_n.open_b(file_si, add_si, encode_si))	{
					return error(sql_si);
				}
			}
			else	{
				sql2_sw_file		= SQL2_OFF_0;
			}

			knj				= sql2_z_p.upper_s(sql_si);

			// Example "BEGIN   TRAN": the loop starts at 6, skips the two extra spaces to i = 8,
			// and knj from there starts with TRAN. A second BEGIN while a transaction is open
			// returns without starting another.
			if (sql2_z_p.starts_with_b(knj, "BEGIN "))	{
				i				= 6;
				for (; sql2_z_p.length(sql_si) > i; i++)	{
					if (' ' != sql2_z_p.at_s_c(sql_si, i))	{
						break;
					}
				}

				if (sql2_z_p.starts_with_b(sql2_z_p.substring2_s(knj, i), "TRAN"))	{
					if (SQL2_OFF_0 == sql2_sw_transaction)	{
						sql2_z_mt_p.trace_v(0, ":#####(BEGIN TRANSACTION)#####:");
						exception_s			= "BeginTransaction()";
						Transaction_n		= Connection_n.BeginTransaction();

						Command_n.Transaction	= Transaction_n;

						sql2_sw_transaction	= SQL2_ON_1;
					}
					return fin();
				}
			}

			// Matches only text starting with "COMMIT " including the space. The transaction ends
			// through transaction() and the text itself is not executed.
			if (sql2_z_p.starts_with_b(knj, "COMMIT "))	{
				if (transaction(sql2_z_p.COMMIT, "") != 0)	{
					return error(sql_si);
				}

				return fin();
			}

			if (sql2_z_p.starts_with_b(knj, "ROLLBACK "))	{
				if (transaction(sql2_z_p.ROLLBACK, "") != 0)	{
					return error(sql_si);
				}

				return fin();
			}

			sql2_z_p.sql_old_s	= sql2_z_p.sql_s;
			sql2_z_p.sql_s		= sql_si;

			// When login_si is given, the executed text carries the real password and add_si; the
			// trace shows "???" in their place.
			Command_n.CommandText	= sql_si + (sql2_z_p.e2s_b(login_si, "") ? "" : sql2_z_mt_p.password_s(login_si) + add_si);
			Command_n.Connection	= Connection_n;

			exception_s				= "ExecuteReader()";
			DataReader_n			= Command_n.ExecuteReader();

			// Reading ////////////////////////////////////////
			sql2_z_p.db_record_cnt	= sql2_z_p.db_column_cnt = sql2_z_p.db_affected_cnt = 0;
			sql2_z_p.db_error_s		= "";
			sql2_z_p.db_i_error_s	= "";

			// START reads a result set's metadata, NEXT_READ fetches a row, and READING converts
			// one column per loop pass.
			status_i				= STATUS_START_0;
			sql2_z_p.db_column_cnt	= 0;

			// Column count of the first result set. Every later result set must have the same
			// count or the call fails.
			int						sql_column						= 0;

			while (true)	{
				if (status_i <= STATUS_START_0)	{
					sql2_z_p.db_column_cnt	= DataReader_n.FieldCount;
					if (0 == sql_column)	{
						sql_column			= sql2_z_p.db_column_cnt;
					}
					else if (sql_column != sql2_z_p.db_column_cnt)	{
						sql2_z_p.err_s		= "column count error ("
							+ sql2_z_p.to_i_s(sql_column) + "!=" + sql2_z_p.to_i_s(sql2_z_p.db_column_cnt) + ")";

						return error(sql_si);
					}

					exception_s		= "getGetName(...)";
					sql2_z_p.db_cancel = -1;
					for (i = 0; i < sql2_z_p.db_column_cnt; i++)	{
						// db_cancel ends as the index of the last column named Z_CANCEL in any
						// letter case, or -1.
						if (sql2_z_p.e2s_b(sql2_z_p.upper_s(DataReader_n.GetName(i)), "Z_CANCEL"))	{
							sql2_z_p.db_cancel = i;
						}
					}

					// RecordsAffected is negative when no rows were changed (-1 for a SELECT), so
					// only non-negative values are summed over result sets.
					sql2_z_p.db_affected_cnt += (0 > DataReader_n.RecordsAffected
						? 0
						: DataReader_n.RecordsAffected);
				}

				exception_s			 = "Read()";

				if (status_i <= STATUS_NEXT_READ_1)	{
					// A nonzero sql_limit stops after that many rows over all result sets. A limit
					// of 10 with 25 rows returns after the tenth. fin() resets it to 0, so it
					// applies to one call.
					if (0 != sql2_z_p.sql_limit && sql2_z_p.sql_limit <= sql2_z_p.db_record_cnt)	{
						return fin();
					}

					if ( ! DataReader_n.Read())	{
						exception_s		= "NextResult()";
						// When the rows run out, NextResult moves to the next set and the loop
						// restarts at START. Otherwise the call is done.
						if (DataReader_n.NextResult())	{
							status_i				= STATUS_START_0;
							continue;
						}
						return fin();
					}

					sql2_z_p.db_record_cnt++;
					sql2_column				= 0;
					sql2_out_s				= "";
				}

				if (sql2_column >= sql2_z_p.db_column_cnt)	{
					status_i			= STATUS_NEXT_READ_1;
				}
				else	{
					if (DataReader_n.IsDBNull(sql2_column))	{
						knj				= "";
					}
					else if (-1 != sql2_z_p.index2sx_i(dbtype_sx, DataReader_n.GetDataTypeName(sql2_column)))	{
						// Date types are formatted by date_time_s. For a type named DATE only the
						// first 8 characters are kept.
						knj				= sql2_z_p.date_time_s(DataReader_n.GetDateTime(sql2_column), 0);
						if (sql2_z_p.e2s_b(sql2_z_p.upper_s(DataReader_n.GetDataTypeName(sql2_column)), "DATE"))	{
							knj				= sql2_z_p.substring3_s(knj, 0, 8);
						}
					}
					else	{
						knj				= sql2_z_p.trim_end_s(
							DataReader_n.GetValue(sql2_column).ToString()
						);

						// A byte array shows up by its ToString text. Each byte is then converted
						// with to1_i_s and the results are concatenated.
						if (sql2_z_p.e2s_b(knj, "System.Byte[]"))	{
							knj				= "";
							byte[] s	= (byte[])DataReader_n.GetValue(sql2_column);
							for (i = 0; i < sql2_z_p.length(s); i++)	{
								knj				+= sql2_z_p.to1_i_s(s[i]);
							}
						}
					}
					sql2_column++;

					if (SQL2_OFF_0 == sql2_sw_file)	{
						sql2_z_p.add_s(s_data_ai, knj);
						status_i				= STATUS_READING_2;
					}
					else	{
						ii_zz_l				zz							= new ii_zz_l();
						// csv_out_s converts the value and sets zz.s, which is appended between
						// columns. After the last column the whole line goes to write_b.
						sql2_out_s				= sql2_out_s + sql2_z_p.csv_out_s(zz, knj, file_si);
						if (sql2_column != sql2_z_p.db_column_cnt)	{
							sql2_out_s				= sql2_out_s + zz.s;
						}
						else	{
							if ( ! sql2_write_n.write_b(sql2_out_s))	{
								return error(sql_si);
							}
						}
						status_i				= STATUS_READING_2;
					}
				}
			}
		}
		catch (NpgsqlException e3)								{
			// sql_error derives the codes. The masked trace text goes to error(), so err3_s never
			// holds the password.
			sql_error(e3);
			return error(sql_trace_s);
		}
		catch (Exception e)								{
			sql2_z_p.err_s			= exception_s + ":" + sql2_z_p.message_s(e);
			return error(sql_trace_s);
		}
	}

	private string							exception_s							= "";
	private string							sql_trace_s							= "";

	/// <summary>
	/// Marks a generic failure: db_error_s is db_c followed by "?", and db_i_error_s is ERROR.
	/// </summary>
	private int error_set(string sql_si)	{
		sql2_z_p.db_error_s		= sql2_z_p.to_c_s(sql2_z_p.db_c) + "?";
		sql2_z_p.db_i_error_s	= "ERROR";
		return error(sql_si);
	}

	/// <summary>
	/// err3_s gets the SQL text only when sw_cgi is 0 and is emptied otherwise. The call then ends
	/// through fin().
	/// </summary>
	private int error(string sql_si)	{
		sql2_rc				= sql2_z_p.SW_ERROR_5;
		if (0 == sql2_z_p.sw_cgi)	{
			sql2_z_p.err3_s			= sql_si;
		}
		else	{
			sql2_z_p.err3_s		= "";
		}
		return fin();
	}

	private int fin()	{
		sql2_write_n.write_close_v();
		sql2_z_p.sql_limit			= 0;
		try	{
			// Exceptions are ignored, which covers the case where no reader has been created yet.
			DataReader_n.Close();
		}
		catch (Exception)	{
		}
		return sql2_rc;
	}

	/// <summary>
	/// db_error_s is db_c followed by the first five characters of the message, and err_s is the
	/// message from index 7 on. ERROR is refined to EXIST, NOT_EXIST or DUPLICATE_KEY for the
	/// listed codes.
	/// </summary>
	private void sql_error(
		NpgsqlException										e_ni
	)	{

		// Npgsql.NpgsqlException: 42P07:relation "eat_mo_m_1" already exists

		sql2_z_p.err_s			= "";
		sql2_z_p.db_i_error_s	= "ERROR";
		sql2_z_p.err_s			= sql2_z_p.substring2_s(e_ni.Message, 7);
		sql2_z_p.db_error_s		= sql2_z_p.db_c + sql2_z_p.substring3_s(e_ni.Message, 0, 5);

		if (sql2_z_p.e4s_b(sql2_z_p.db_error_s, "P42710", "P42P06", "P42P07"))	{
			sql2_z_p.db_i_error_s	= "EXIST";
			return;
		}
		if (sql2_z_p.e5s_b(sql2_z_p.db_error_s, "P3F000", "P42704", "P42883", "P42P01"))	{
			sql2_z_p.db_i_error_s	= "NOT_EXIST";

			return;
		}
		if (sql2_z_p.e2s_b(sql2_z_p.db_error_s, "P23505"))	{
			sql2_z_p.db_i_error_s	= "DUPLICATE_KEY";
			return;
		}
	}

	/// <summary>
	/// NOT_TRANSACTION does nothing. Otherwise, and only while a transaction is open, the value
	/// COMMIT commits and any other value rolls back. Returns 0 or SW_ERROR_5.
	/// </summary>
	public int transaction(int commit_ii, string s_i)	{
		int								rc						= 0;

		if (sql2_z_p.NOT_TRANSACTION == commit_ii)	{
			return rc;
		}

		if (SQL2_ON_1 == sql2_sw_transaction)	{
			try	{
				if (sql2_z_p.COMMIT == commit_ii)	{
					sql2_z_mt_p.trace_v(0, ":#####(COMMIT TRANSACTION)" + s_i + "#####:");
					Transaction_n.Commit();
				}
				else	{
					sql2_z_mt_p.trace_v(0, ":#####(ROLLBACK TRANSACTION)" + s_i + "#####:");
					Transaction_n.Rollback();
				}
			}
			catch (Exception e)	{
				sql2_z_p.err_s		= sql2_z_p.message_s(e);
				rc					= sql2_z_p.SW_ERROR_5;
			}

			// The transaction flag clears even if Commit or Rollback throws; the error is then in err_s
			// and rc.
			sql2_sw_transaction		= SQL2_OFF_0;
		}
		return rc;
	}

	public void close_v(int commit_ii)	{
		close_v(commit_ii, "");
	}

	/// <summary>
	/// Ends any transaction with commit_ii, where s_i appears only in the trace. It then closes the
	/// connection, ignoring close errors. sql2_sw_sql is cleared in every case.
	/// </summary>
	public void close_v(int commit_ii, string s_i)	{
		transaction(commit_ii, s_i);

		if (SQL2_OFF_0 != sql2_sw_sql)	{
			try {
				Connection_n.Close();
			} catch (Exception) {
			}
		}
		sql2_sw_sql				= SQL2_OFF_0;
	}
}
