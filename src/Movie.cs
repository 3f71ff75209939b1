using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
	/// <summary>
	/// Represents a movie.
	/// </summary>
	public class Movie : Video
	{
		/// <summary>
		/// This is the key of the movie_details row, not the videos id; 0 means no details row
		/// exists yet.
		/// </summary>
		private int movie_id = 0;
		
		public Series series = null;
		public MpaaRating mpaa_rating = null;
		public Video trailer = null;

		public int imdb_number = 0;
		public int year = 0;
		public string tagline = null;
		public string summary = null;
		

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Movie()
		{
			// New movies always carry the video type with id 1.
			video_type = new VideoType(VideoType.TYPE_MOVIE);
		}


		/// <summary>
		/// Creates an movie with the specified id.
		/// </summary>
		/// <param name="id">Movie id.</param>
		/// <remarks>Loads all data stored in the db for the specified movie.</remarks>
		public Movie(int id) : base(id)
		{
			// base(id) has already released the lock and closed its reader, so this lock is a
			// separate critical section.
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				string SQLstring;
				MySqlCommand command;
				MySqlDataReader dataReader;

				// findMovieDetailsID takes usageLock again on this thread; C# locks are
				// re-entrant, so this does not deadlock.
				movie_id = findMovieDetailsID(id);

				SQLstring = "SELECT series_id, mpaa_rating_id, trailer_id, imdb_number, year, tagline, summary FROM movie_details WHERE id = ?id";
				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?id", movie_id);

				dataReader = command.ExecuteReader();

				// Test if there is an entry for the specified video id.
				if(dataReader.Read())
				{
					imdb_number = Convert.ToInt32(dataReader["imdb_number"]);
					year = Convert.ToInt32(dataReader["year"]);
					tagline = dataReader["tagline"].ToString();
					summary = dataReader["summary"].ToString();

					// A missing series, rating or trailer is stored as NULL and mapped to -1 here,
					// and then to a null reference below.
					int series_id = (dataReader["series_id"] != DBNull.Value) ? Convert.ToInt32(dataReader["series_id"]) : -1;
					int mpaa_rating_id = (dataReader["mpaa_rating_id"] != DBNull.Value) ? Convert.ToInt32(dataReader["mpaa_rating_id"]) : -1;
					int trailer_id = (dataReader["trailer_id"] != DBNull.Value) ? Convert.ToInt32(dataReader["trailer_id"]) : -1;

					dataReader.Close();

					series = (series_id != -1) ? new Series(series_id) : null;
					mpaa_rating = (mpaa_rating_id != -1) ? new MpaaRating(mpaa_rating_id) : null;
					// The trailer is loaded as a plain Video, so any movie-specific details are
					// not included.
					trailer = (trailer_id != -1) ? new Video(trailer_id) : null;
				}
				else
				{
					loadFromIdFailed = true;
				}

				dataReader.Close();
			}	
		}


		/// <summary>
		/// Stores all data of the movie instance to the db.
		/// </summary>
		/// <returns>True if storing succeeded, otherwise false.</returns>
		public bool Save()
		{
			int result = 0;

			// Test if all required data is present. Verify if the parent's save was successful.
			if(imdb_number != 0 && tagline != null && summary != null && base.Save())
			{
				lock(DbSingleton.usageLock)
				{
					MySqlConnection conn = DbSingleton.Instance.getConnection();
					string SQLstring;
					MySqlCommand command;
					MySqlDataReader dataReader;

					// Test if the current instance has a valid id.
					if(movie_id == 0)
					{
						SQLstring = "INSERT INTO movie_details (video_id, series_id, mpaa_rating_id, trailer_id, imdb_number, year, tagline, summary) " +
									"VALUES (?video_id, ?series_id, ?mpaa_rating_id, ?trailer_id, ?imdb_number, ?year, ?tagline, ?summary)";

						command = new MySqlCommand(SQLstring, conn);

						command.Parameters.Add("?video_id", id);
						
						// A null reference is written as a NULL parameter value, which becomes -1
						// and then null when loaded.
						if(series == null)
						{
							command.Parameters.Add("?series_id", null);
						}
						else
						{
							command.Parameters.Add("?series_id", series.id);
						}

						if(mpaa_rating == null)
						{
							command.Parameters.Add("?mpaa_rating_id", null);
						}
						else
						{
							command.Parameters.Add("?mpaa_rating_id", mpaa_rating.id);
						}
						
						if(trailer == null)
						{
							command.Parameters.Add("?trailer_id", null);
						}
						else
						{
							command.Parameters.Add("?trailer_id", trailer.id);
						}
						
						command.Parameters.Add("?imdb_number", imdb_number);
						command.Parameters.Add("?year", year);
						command.Parameters.Add("?tagline", tagline);
						command.Parameters.Add("?summary", summary);

						result = command.ExecuteNonQuery();

						SQLstring = "SELECT LAST_INSERT_ID() AS id";
						command.CommandText = SQLstring;

						dataReader = command.ExecuteReader();
						dataReader.Read();

						// movie_id is set from this connection's last insert, so a second Save
						// takes the UPDATE branch.
						movie_id = Convert.ToInt32(dataReader["id"]);

						dataReader.Close();
					}
						else
					{
						SQLstring = "UPDATE movie_details " +
									"SET video_id = ?video_id, " +
									"series_id = ?series_id, " +
									"mpaa_rating_id = ?mpaa_rating_id, " +
									"trailer_id = ?trailer_id, " +
									"imdb_number = ?imdb_number, " +
									"year = ?year, " +
									"tagline = ?tagline, " +
									"summary = ?summary " +
									"WHERE id = ?id";

						command = new MySqlCommand(SQLstring, conn);

						command.Parameters.Add("?video_id", id);
						
						if(series == null)
						{
							command.Parameters.Add("?series_id", null);
						}
						else
						{
							command.Parameters.Add("?series_id", series.id);
						}
						
						if(mpaa_rating == null)
						{
							command.Parameters.Add("?mpaa_rating_id", null);
						}
						else
						{
							command.Parameters.Add("?mpaa_rating_id", mpaa_rating.id);
						}
						
						if(trailer == null)
						{
							command.Parameters.Add("?trailer_id", null);
						}
						else
						{
							command.Parameters.Add("?trailer_id", trailer.id);
						}
						
						command.Parameters.Add("?imdb_number", imdb_number);
						command.Parameters.Add("?year", year);
						command.Parameters.Add("?tagline", tagline);
						command.Parameters.Add("?summary", summary);

						command.Parameters.Add("?id", movie_id);

						result = command.ExecuteNonQuery();
					}
				}

				// Test if saving succeeded.
				if(result > 0)
				{
					// This calls Video.Save a second time after the details are stored, so the
					// videos row and all join tables are written twice.
					base.Save();
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Finds the id in the table movie_details belonging to the relation to the given id in table videos.
		/// </summary>
		/// <param name="video_id">The id of the video in table videos.</param>
		/// <returns>The id that was stored in table instead of the video id.</returns>
		private static int findMovieDetailsID(int video_id)
		{
			// Stays 0 when the video has no details row, and the constructor then looks up id 0.
			int movie_details_id = 0;

			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				MySqlCommand command = new MySqlCommand("SELECT id FROM movie_details WHERE video_id = ?id", conn);
				command.Parameters.Add("?id", video_id);
				MySqlDataReader dataReader = command.ExecuteReader();

				if(dataReader.Read())
				{
					movie_details_id = Convert.ToInt32(dataReader["id"]);
				}

				dataReader.Close();
			}

			return movie_details_id;
		}


		/// <summary>
		/// Retrieves all stored movies.
		/// </summary>
		/// <returns>Returns a dictionary containing all stored movies.</returns>
		public static Dictionary<int, Movie> findAll()
		{
			Dictionary<int, Movie> movies = new Dictionary<int, Movie>();
			List<int> ids = new List<int>();

			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				// The constructor expects a videos id, so the video_id column is read.
				MySqlCommand command = new MySqlCommand("SELECT video_id AS id FROM movie_details", conn);
				MySqlDataReader dataReader = command.ExecuteReader();
				
				while(dataReader.Read())
				{
					int id = Convert.ToInt32(dataReader["id"]);

					ids.Add(id);
				}

				dataReader.Close();
			}

			foreach (int id in ids)
			{
				movies.Add(id, new Movie(id));
			}

			return movies;
		}


		/// <summary>
		/// Finds Movies by criteria with no join.
		/// </summary>
		/// <param name="criteria">The mySQL criteria in terms of column names, comparison operators, etc. Parameters must be specified in parameters.</param>
		/// <param name="parameters">List of parameters used in the mySQL criteria.</param>
		/// <returns>A dictionary with all Movies matching the specified criteria.</returns>
		public static Dictionary<int, Movie> findByCriteria(String criteria, params MySqlParameter[] parameters)
		{
			return findByCriteria("", criteria, parameters);
		}


		/// <summary>
		/// Finds Movies by criteria with given join.
		/// </summary>
		/// <param name="join">The join to perform. Table names may be necessary because of conflicting names.</param>
		/// <param name="criteria">The mySQL criteria in terms of column names, comparison operators, etc. Parameters must be specified in parameters.</param>
		/// <param name="parameters">List of parameters used in the mySQL criteria.</param>
		/// <returns>A dictionary with all Movies matching the specified criteria</returns>
		public static Dictionary<int, Movie> findByCriteria(String join, String criteria, params MySqlParameter[] parameters)
		{
			Dictionary<int, Movie> movies = new Dictionary<int, Movie>();
			List<int> ids = new List<int>();

			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				// DISTINCT stops a join that fans out from giving duplicate ids, which would make
				// Dictionary.Add throw below.
				string SQLstring = "SELECT DISTINCT(video_id) AS id " +
									"FROM movie_details " + join +
									" WHERE " + criteria;
				MySqlCommand command = new MySqlCommand(SQLstring, conn);

				foreach(MySqlParameter parameter in parameters)
				{
					command.Parameters.Add(parameter);
				}	

				MySqlDataReader dataReader = command.ExecuteReader();

				while(dataReader.Read())
				{
					int id = Convert.ToInt32(dataReader["id"]);
	
					ids.Add(id);
				}

				dataReader.Close();
			}

			foreach (int id in ids)
			{
				movies.Add(id, new Movie(id));
			}

			return movies;
		}
	}
}
