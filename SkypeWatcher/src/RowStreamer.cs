using System;
using System.Collections.Generic;
using System.Data.SQLite;

internal sealed partial class RowStreamer
{
	/// <summary>
	/// Lazy iterator: the connection opens on the first MoveNext and closes only when enumeration
	/// ends or the enumerator is disposed.
	/// </summary>
	public IEnumerable<int> GetIds(int key)
	{
		using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
		{
			connection.Open();
			using (SQLiteCommand command = connection.CreateCommand())
			{
				command.CommandText = string.Format(StringResources.to(-608706867), key);
				command.CommandType = System.Data.CommandType.Text;
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Each row is converted as it is read, so the caller sees identifiers while
						// the reader is still open.
						yield return Convert.ToInt32(reader[StringResources.to(-608706941)]);
					}
				}
			}
		}
	}
}
