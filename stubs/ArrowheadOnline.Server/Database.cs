// Part of the online server stand-in: its SQLite database, in memory, every statement with bound parameters.
using System;
using System.Collections.Generic;
using SQLitePCL;

namespace ArrowheadOnline.Server
{
	/// <summary>
	/// An SQLite database in memory, used by one caller at a time.
	/// </summary>
	internal sealed class Database : IDisposable
	{
		private readonly sqlite3 _db;

		static Database()
		{
			Batteries_V2.Init();
		}

		public Database()
		{
			Check(raw.sqlite3_open(":memory:", out _db));
		}

		/// <summary>
		/// Runs statements that take no parameters, such as those of the seed file.
		/// </summary>
		public void ExecuteScript(string sql)
		{
			lock (this)
			{
				Check(raw.sqlite3_exec(_db, sql));
			}
		}

		/// <summary>
		/// Runs one statement, each ? bound in turn to an argument, and returns the number of rows it changed.
		/// </summary>
		public int Execute(string sql, params object[] args)
		{
			lock (this)
			{
				Run(sql, false, args);
				return raw.sqlite3_changes(_db);
			}
		}

		/// <summary>
		/// Runs one statement, each ? bound in turn to an argument, and returns its rows as column names and
		/// values (null for SQL NULL). With <paramref name="readOnly"/> a statement that writes is refused.
		/// </summary>
		public List<KeyValuePair<string, string>[]> Select(string sql, bool readOnly, params object[] args)
		{
			lock (this)
			{
				return Run(sql, readOnly, args);
			}
		}

		public void Dispose()
		{
			_db.Dispose();
		}

		private List<KeyValuePair<string, string>[]> Run(string sql, bool readOnly, object[] args)
		{
			sqlite3_stmt statement;
			Check(raw.sqlite3_prepare_v2(_db, sql, out statement));
			using (statement)
			{
				if (readOnly && raw.sqlite3_stmt_readonly(statement) == 0)
				{
					throw new InvalidOperationException("Only statements that read are run: " + sql);
				}
				for (int i = 0; i < args.Length; i++)
				{
					Check(args[i] == null ? raw.sqlite3_bind_null(statement, i + 1) : raw.sqlite3_bind_text(statement, i + 1, Convert.ToString(args[i])));
				}
				var rows = new List<KeyValuePair<string, string>[]>();
				int result;
				while ((result = raw.sqlite3_step(statement)) == raw.SQLITE_ROW)
				{
					var row = new KeyValuePair<string, string>[raw.sqlite3_column_count(statement)];
					for (int i = 0; i < row.Length; i++)
					{
						string value = raw.sqlite3_column_type(statement, i) == raw.SQLITE_NULL ? null : raw.sqlite3_column_text(statement, i).utf8_to_string();
						row[i] = new KeyValuePair<string, string>(raw.sqlite3_column_name(statement, i).utf8_to_string(), value);
					}
					rows.Add(row);
				}
				if (result != raw.SQLITE_DONE)
				{
					Check(result);
				}
				return rows;
			}
		}

		private void Check(int result)
		{
			if (result != raw.SQLITE_OK)
			{
				throw new InvalidOperationException(raw.sqlite3_errmsg(_db).utf8_to_string());
			}
		}
	}
}
