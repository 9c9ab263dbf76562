// Stand-in for the outside client SDK: SQL query definitions and their parameters (Tenduke.Patterns.DataProvider,
// Tenduke.Utilities.Jdbc, Tenduke.Binding.Sql).
using System.Collections;
using Tenduke.Types;

namespace Tenduke.Patterns.DataProvider
{
	/// <summary>
	/// What a query asks the server for, its results read as <typeparamref name="T"/>.
	/// </summary>
	[SerializableClass]
	public abstract class QueryDefinition<T>
	{
	}
}

namespace Tenduke.Utilities.Jdbc
{
	/// <summary>
	/// A query as SQL run by the server, each ? bound in turn to one of the parameter values.
	/// </summary>
	[SerializableClass]
	public class JdbcQueryDefinition<T> : Tenduke.Patterns.DataProvider.QueryDefinition<T>
	{
		[SerializableField("sql")]
		private string _sql;

		[SerializableField("parameters")]
		private IList _parameters;

		public JdbcQueryDefinition(string sql, IList paramValues)
		{
			_sql = sql;
			_parameters = paramValues;
		}
	}
}

namespace Tenduke.Binding.Sql
{
	/// <summary>
	/// A query parameter bound as text.
	/// </summary>
	[SerializableClass]
	public class StringTypeSetter
	{
		[SerializableField("value")]
		private string _value;

		public StringTypeSetter(string value)
		{
			_value = value;
		}
	}
}
