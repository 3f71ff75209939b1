using System;
using System.Drawing;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
	/// <summary>
	/// Represents a generic video.
	/// </summary>
	public class Video
	{
		public int id = 0;

		public VideoType video_type = null;

		public Image image = null;

		public TimeSpan duration = new TimeSpan(0);

		public int horizontal_resolution = 0;
		public int vertical_resolution = 0;

		public string title = null;
		public string original_title = null;

		public string director = null;
		public string cast = null;
		public string crew = null;

		public Dictionary<int, AudioFormat> audio_formats = new Dictionary<int, AudioFormat>();
		public Dictionary<int, FilePath> file_paths = new Dictionary<int, FilePath>();
		public Dictionary<int, Genre> genres = new Dictionary<int, Genre>();
		public Dictionary<int, Language> languages = new Dictionary<int, Language>();
		public Dictionary<int, Subtitle> subtitles = new Dictionary<int, Subtitle>();

		protected bool loadFromIdFailed = false;


		/// <summary>
		/// Default constructor.
		/// </summary>
		public Video()
		{
		}


		/// <summary>
		/// Creates a generic video.
		/// </summary>
		/// <param name="id">Video id.</param>
		/// <remarks>Loads all data stored in the db for the specified video.</remarks>
		public Video(int id)
		{
			// All db access holds this shared lock because every caller reuses the single
			// connection from DbSingleton, and one connection can have only one open data reader
			// at a time.
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				MySqlCommand command;
				MySqlDataReader dataReader;

				string SQLstring = "SELECT video_type_id, image, duration, horizontal_resolution, vertical_resolution, title, original_title, director, cast, crew FROM videos WHERE id = ?id";

				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?id", id);

				dataReader = command.ExecuteReader();

				// The reader is closed even when the stored image is no image and decoding it
				// throws, since an open reader blocks every later query on the shared connection.
				try
				{
					// No row for the id leaves every field at its default and marks the instance so
					// that Save refuses to write it.
					if(dataReader.Read())
					{
						this.id = id;

						int video_type_id = Convert.ToInt32(dataReader["video_type_id"]);
						// A zero-length image column becomes a null image; Save writes an empty byte
						// array when image is null, so the two directions round-trip.
						image = ((byte[])dataReader["image"]).Length == 0 ? null : Image.FromStream(new System.IO.MemoryStream((byte[])dataReader["image"]));
						// The column value goes through ToString and TimeSpan.Parse, so it must be
						// text like "01:45:30", which is what duration.ToString writes in Save. A
						// database NULL arrives as DBNull, not null, so these null tests do not catch
						// it.
						duration = (dataReader["duration"] == null ? new TimeSpan(0) : TimeSpan.Parse(dataReader["duration"].ToString()));
						horizontal_resolution = (dataReader["horizontal_resolution"] == null ? 0 : Convert.ToInt32(dataReader["horizontal_resolution"]));
						vertical_resolution = (dataReader["vertical_resolution"] == null ? 0 : Convert.ToInt32(dataReader["vertical_resolution"]));
						title = dataReader["title"].ToString();
						original_title = dataReader["original_title"].ToString();
						director = dataReader["director"].ToString();
						cast = dataReader["cast"].ToString();
						crew = dataReader["crew"].ToString();

						// The reader must be closed before the related lookups below, since they run
						// their own commands on the same connection.
						dataReader.Close();

						// Related objects are loaded only after the reader is closed.
						video_type = new VideoType(video_type_id);

						// Each join-table lookup returns its rows keyed by id, matching the
						// dictionaries that Save passes to RelationshipHelper.
						audio_formats = AudioFormat.findByCriteria("INNER JOIN audio_formats_videos ON id = audio_format_id", "video_id = ?video_id", new MySqlParameter("?video_id", this.id));
						file_paths = FilePath.findByCriteria("video_id = ?video_id", new MySqlParameter("?video_id", this.id));
						genres = Genre.findByCriteria("INNER JOIN genres_videos ON id = genre_id", "video_id = ?video_id", new MySqlParameter("?video_id", this.id));
						languages = Language.findByCriteria("INNER JOIN languages_videos ON id = language_id", "video_id = ?video_id", new MySqlParameter("?video_id", this.id));
						subtitles = Subtitle.findByCriteria("INNER JOIN subtitles_videos ON id = subtitle_id", "video_id = ?video_id", new MySqlParameter("?video_id", this.id));
					}
					else
					{
						loadFromIdFailed = true;

						dataReader.Close();
					}
				}
				finally
				{
					dataReader.Close();
				}
			}
		}


		/// <summary>
		/// Stores all data of the video instance to the db.
		/// </summary>
		/// <returns>True if storing succeeded, otherwise false.</returns>
		public bool Save()
		{
			int result = 0;

			// Test if all required data is present.
			if(!loadFromIdFailed && video_type != null && duration != new TimeSpan(0) && title != null)
			{
				lock(DbSingleton.usageLock)
				{
					MySqlConnection conn = DbSingleton.Instance.getConnection();
					string SQLstring;
					MySqlCommand command;
					MySqlDataReader dataReader;

					// Test if the current instance has a valid id.
					if(id == 0)
					{
						// An id of 0 means the row does not exist yet, so it is inserted and the
						// new id is then read back.
						SQLstring = "INSERT INTO videos (video_type_id, image, duration, horizontal_resolution, vertical_resolution, title, original_title, director, cast, crew) " +
									"VALUES (?video_type_id, ?image, ?duration, ?horizontal_resolution, ?vertical_resolution, ?title, ?original_title, ?director, ?cast, ?crew)";

						command = new MySqlCommand(SQLstring, conn);

						System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
						if(image != null)
						{
							image.Save(memoryStream, image.RawFormat);
						}

						command.Parameters.Add("?video_type_id", video_type.id);
						// ToArray returns just the bytes written. With no image it is empty, which
						// the constructor reads back as no image.
						command.Parameters.Add("?image", memoryStream.ToArray());
						command.Parameters.Add("?duration", duration.ToString());
						command.Parameters.Add("?horizontal_resolution", horizontal_resolution);
						command.Parameters.Add("?vertical_resolution", vertical_resolution);
						command.Parameters.Add("?title", title);
						command.Parameters.Add("?original_title", original_title);
						command.Parameters.Add("?director", director);
						command.Parameters.Add("?cast", cast);
						command.Parameters.Add("?crew", crew);

						result = command.ExecuteNonQuery();

						memoryStream.Close();

						// LAST_INSERT_ID is per connection, so it returns this insert's id only
						// while no other insert runs on the connection in between; the held lock
						// ensures that.
						SQLstring = "SELECT LAST_INSERT_ID() AS id";
						command.CommandText = SQLstring;

						dataReader = command.ExecuteReader();
						dataReader.Read();

						// The id must be set before the relationship helpers run, because they key
						// the join rows on video.id.
						id = Convert.ToInt32(dataReader["id"]);

						dataReader.Close();
					}
					else
					{
						SQLstring = "UPDATE videos " +
									"SET video_type_id = ?video_type_id, " +
									"image = ?image, " +
									"duration = ?duration, " +
									"horizontal_resolution = ?horizontal_resolution, " +
									"vertical_resolution = ?vertical_resolution, " +
									"title = ?title, " +
									"original_title = ?original_title, " +
									"director = ?director, " +
									"cast = ?cast, " +
									"crew = ?crew " +
									"WHERE id = ?id";

						command = new MySqlCommand(SQLstring, conn);

						System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
						if(image != null)
						{
							image.Save(memoryStream, image.RawFormat);
						}

						command.Parameters.Add("?video_type_id", video_type.id);
						command.Parameters.Add("?image", memoryStream.ToArray());
						command.Parameters.Add("?duration", duration.ToString());
						command.Parameters.Add("?horizontal_resolution", horizontal_resolution);
						command.Parameters.Add("?vertical_resolution", vertical_resolution);
						command.Parameters.Add("?title", title);
						command.Parameters.Add("?original_title", original_title);
						command.Parameters.Add("?director", director);
						command.Parameters.Add("?cast", cast);
						command.Parameters.Add("?crew", crew);

						command.Parameters.Add("?id", id);

						result = command.ExecuteNonQuery();

						memoryStream.Close();
					}
				}

				// Test if saving succeeded.
				if(result > 0)
				{
					// Each helper deletes and re-inserts the links for this id, so an empty
					// dictionary removes all links of that kind.
					RelationshipHelper.video_setAudioFormats(this, audio_formats);
					RelationshipHelper.video_setGenres(this, genres);
					RelationshipHelper.video_setLanguages(this, languages);
					RelationshipHelper.video_setSubtitles(this, subtitles);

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
		/// Specifies a generic video as string.
		/// </summary>
		/// <returns>Returns the title of the generic video.</returns>
		public override string ToString()
		{
			return title;
		}


		/// <summary>
		/// Retrieves all generic videos from the db.
		/// </summary>
		/// <returns>Returns a dictionary with generic videos according to the type specified in the db.</returns>
		public static Dictionary<int, Video> findAll()
		{
			Dictionary<int, Video> videos = new Dictionary<int, Video>();
			Dictionary<int, int> video_type_and_id = new Dictionary<int, int>();

			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				// Ids are gathered first and the videos built after the lock is released and the
				// reader closed, because building each one opens further readers on the same
				// connection.
				MySqlCommand command = new MySqlCommand("SELECT id, video_type_id FROM videos ORDER BY title", conn);
				MySqlDataReader dataReader = command.ExecuteReader();

				while(dataReader.Read())
				{
					int id = Convert.ToInt32(dataReader["id"]);
					int video_type_id = Convert.ToInt32(dataReader["video_type_id"]);

					video_type_and_id.Add(id, video_type_id);
				}

				dataReader.Close();
			}

			foreach(KeyValuePair<int, int> video_type_id_and_id in video_type_and_id)
			{
				// VideoFactory picks the subclass from the type id. Dictionary order follows
				// insertion here, so the title order from the query is kept.
				videos.Add(video_type_id_and_id.Key, VideoFactory.getVideo(video_type_id_and_id.Value, video_type_id_and_id.Key));
			}

			return videos;
		}


		/// <summary>
		/// Retrieves videos from the db by criteria with no join.
		/// </summary>
		/// <param name="criteria">The mySQL criteria in terms of column names, comparison operators, etc. Parameters must be specified in parameters.</param>
		/// <param name="parameters">List of parameters used in the mySQL criteria.</param>
		/// <returns>Returns a dictionary with generic videos matching the specified criteria.</returns>
		public static Dictionary<int, Video> findByCriteria(string criteria, params MySqlParameter[] parameters)
		{
			return findByCriteria("", criteria, parameters);
		}


		/// <summary>
		/// Retrieves videos from the db by criteria with given join.
		/// </summary>
		/// <param name="join">The join to perform. Table names may be necessary because of conflicting names.</param>
		/// <param name="criteria">The mySQL criteria in terms of column names, comparison operators, etc. Parameters must be specified in parameters.</param>
		/// <param name="parameters">List of parameters used in the mySQL criteria.</param>
		/// <returns>Returns a dictionary with generic videos matching the specified criteria.</returns>
		public static Dictionary<int, Video> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
		{
			Dictionary<int, Video> videos = new Dictionary<int, Video>();
			Dictionary<int, int> video_type_and_id = new Dictionary<int, int>();

			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				// join and criteria are pasted into the SQL text as they are; only values passed
				// in parameters are bound, so callers must put values there.
				string SQLstring = "SELECT id, video_type_id " +
									"FROM videos " + join +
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
					int video_type_id = Convert.ToInt32(dataReader["video_type_id"]);
	
					video_type_and_id.Add(id, video_type_id);
				}

				dataReader.Close();
			}

			foreach(KeyValuePair<int, int> video_type_id_and_id in video_type_and_id)
			{
				videos.Add(video_type_id_and_id.Key, VideoFactory.getVideo(video_type_id_and_id.Value, video_type_id_and_id.Key));
			}

			return videos;
		}
	}
}
