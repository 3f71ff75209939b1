using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
	/// <summary>
	/// Manages relationships of videos to other data objects.
	/// </summary>
	public class RelationshipHelper
	{
		/// <summary>
		/// Specifies the audio formats of the given video.
		/// </summary>
		/// <param name="video">The video.</param>
		/// <param name="audio_formats">A list containing the audio formats of the video.</param>
		public static void video_setAudioFormats(Video video, Dictionary<int, AudioFormat> audio_formats)
		{
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				string SQLstring;
				MySqlCommand command;

				// The set is replaced as a whole: existing links are deleted first, then one row
				// is inserted per dictionary key. The keys are taken as the audio format ids.
				SQLstring = "DELETE FROM audio_formats_videos WHERE video_id = ?video_id";
				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?video_id", video.id);
				command.ExecuteNonQuery();

				SQLstring = "INSERT INTO audio_formats_videos (audio_format_id, video_id) VALUES (?audio_format_id, ?video_id)";
				command.CommandText = SQLstring;

				foreach(KeyValuePair<int, AudioFormat> audio_format in audio_formats)
				{
					// The same command object is reused, so the previous id parameter is removed
					// before each insert; ?video_id stays bound from the delete.
					if(command.Parameters.Contains("?audio_format_id"))
					{
						command.Parameters.RemoveAt("?audio_format_id");
					}
					command.Parameters.Add("?audio_format_id", audio_format.Key);
					
					command.ExecuteNonQuery();
				}
			}
		}


		/// <summary>
		/// Specifies the genres of the given video.
		/// </summary>
		/// <param name="video">The video.</param>
		/// <param name="genres">A list containing the genres of the video.</param>
		public static void video_setGenres(Video video, Dictionary<int, Genre> genres)
		{
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				string SQLstring;
				MySqlCommand command;

				// The delete and the inserts are separate statements with no transaction, so a
				// failed insert leaves the genre set incomplete.
				SQLstring = "DELETE FROM genres_videos WHERE video_id = ?video_id";
				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?video_id", video.id);
				command.ExecuteNonQuery();

				SQLstring = "INSERT INTO genres_videos (genre_id, video_id) VALUES (?genre_id, ?video_id)";
				command.CommandText = SQLstring;

				foreach(KeyValuePair<int, Genre> genre in genres)
				{
					if(command.Parameters.Contains("?genre_id"))
					{
						command.Parameters.RemoveAt("?genre_id");
					}
					command.Parameters.Add("?genre_id", genre.Key);
					
					command.ExecuteNonQuery();
				}
			}
		}


		/// <summary>
		/// Specifies the languages of the given video.
		/// </summary>
		/// <param name="video">The video.</param>
		/// <param name="languages">A list containing the languages of the video.</param>
		public static void video_setLanguages(Video video, Dictionary<int, Language> languages)
		{
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				string SQLstring;
				MySqlCommand command;

				SQLstring = "DELETE FROM languages_videos WHERE video_id = ?video_id";
				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?video_id", video.id);
				command.ExecuteNonQuery();

				// The dictionary keys are written as language ids, and the values are not read.
				SQLstring = "INSERT INTO languages_videos (language_id, video_id) VALUES (?language_id, ?video_id)";
				command.CommandText = SQLstring;

				foreach(KeyValuePair<int, Language> language in languages)
				{
					if(command.Parameters.Contains("?language_id"))
					{
						command.Parameters.RemoveAt("?language_id");
					}
					command.Parameters.Add("?language_id", language.Key);
					
					command.ExecuteNonQuery();
				}
			}
		}


		/// <summary>
		/// Specifies the subtitles of the given video.
		/// </summary>
		/// <param name="video">The video.</param>
		/// <param name="subtitles">A list containing the subtitles of the video.</param>
		public static void video_setSubtitles(Video video, Dictionary<int, Subtitle> subtitles)
		{
			lock(DbSingleton.usageLock)
			{
				MySqlConnection conn = DbSingleton.Instance.getConnection();
				string SQLstring;
				MySqlCommand command;

				SQLstring = "DELETE FROM subtitles_videos WHERE video_id = ?video_id";
				command = new MySqlCommand(SQLstring, conn);
				command.Parameters.Add("?video_id", video.id);
				command.ExecuteNonQuery();

				// An empty dictionary leaves the video with no subtitle links after the delete.
				SQLstring = "INSERT INTO subtitles_videos (subtitle_id, video_id) VALUES (?subtitle_id, ?video_id)";
				command.CommandText = SQLstring;

				foreach(KeyValuePair<int, Subtitle> subtitle in subtitles)
				{
					if(command.Parameters.Contains("?subtitle_id"))
					{
						command.Parameters.RemoveAt("?subtitle_id");
					}
					command.Parameters.Add("?subtitle_id", subtitle.Key);
					
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
