using MySql.Data.MySqlClient;

namespace myVideoDB
{
	/// <summary>
	/// Gives MySqlParameterCollection back the Add(name, value) form that newer MySql.Data
	/// releases dropped; it hands on to AddWithValue.
	/// </summary>
	public static class MySqlParameterCollectionExtensions
	{
		public static MySqlParameter Add(this MySqlParameterCollection parameters, string parameterName, object value)
		{
			return parameters.AddWithValue(parameterName, value);
		}
	}
}
