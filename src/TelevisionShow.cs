/*
 * Extends Video with television details, kept in a separate television_details row linked by
 * video_id that holds the series, season and summary. Loading by video id first runs the base
 * constructor, then finds the details row id, reads that row and loads the Series. Saving writes
 * the Video part first, then inserts or updates the details row depending on whether its own key
 * is still 0. On success it saves the Video part once more. The finders select video_id values, so
 * result keys and constructor arguments are video ids, not details row ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public class TelevisionShow : Video
    {
        /// <summary>
        /// Key of the television_details row, separate from the inherited video id. 0 means no
        /// details row is known yet, which makes Save insert one.
        /// </summary>
        private Int32 television_id = 0;
        public Series series = null;
        /// <summary>
        /// 0 counts as unset, and Save refuses to write while season is 0.
        /// </summary>
        public Int32 season = 0;
        public String summary = null;

        public TelevisionShow()
        {
            // Marks a new show with the television type. The id constructor does not set it here.
            this.video_type = new VideoType(VideoType.TYPE_TELEVISION);
        }

        /// <summary>
        /// Takes a video id, not a details row id. base(id) runs before this body.
        /// </summary>
        public TelevisionShow(Int32 id)
            : base(id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // findTelevisionDetailsID takes usageLock again while it is already held here,
                // which works because C# lock is re-entrant for the same thread. If the video has
                // no details row, television_id stays 0 and the next query runs with id 0. When
                // that finds nothing, loadFromIdFailed is set.
                this.television_id = findTelevisionDetailsID(id);
                String query;
                query = "SELECT series_id, season, summary FROM television_details WHERE id = ?id";
                MySqlCommand command = new MySqlCommand(query, connection);
                command.Parameters.Add("?id", this.television_id);
                MySqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    this.id = id;
                    Int32 series_id = Convert.ToInt32(reader["series_id"]);
                    this.season = Convert.ToInt32(reader["season"]);
                    this.summary = reader["summary"].ToString();
                    // Series runs its own query, so the reader is closed first.
                    reader.Close();
                    this.series = new Series(series_id);
                }
                else
                {
                    this.loadFromIdFailed = true;
                }
                reader.Close();
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so base.Save runs only when series, season and summary
        /// are all set, and a false result from it stops the details write. For example, a show
        /// with a series, season 2, a summary and television_id 0 gets a new details row whose
        /// video_id is this.id after base.Save, and television_id takes the generated key. Returns
        /// true once the details statement affects a row. The result of the second base.Save is not
        /// checked.
        /// </summary>
        public Boolean Save()
        {
            // Don't bother saving if we don't have required data
            if ((this.series != null && this.season != 0 && this.summary != null) && base.Save())
            {
                lock (DbSingleton.usageLock)
                {
                    Int32 rowsAffected;
                    MySqlConnection connection = DbSingleton.Instance.getConnection();
                    String query;

                    if (this.television_id == 0)
                    {
                        query = "INSERT INTO television_details (video_id, series_id, season, summary) VALUES (?video_id, ?series_id, ?season, ?summary)";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?video_id", this.id);
                        // Only the series key is stored here. The Series object itself is not
                        // saved by this method.
                        command.Parameters.Add("?series_id", this.series.id);
                        command.Parameters.Add("?season", this.season);
                        command.Parameters.Add("?summary", this.summary);
                        rowsAffected = command.ExecuteNonQuery();

                        // Read on the same connection under the lock, because LAST_INSERT_ID is
                        // tracked per connection.
                        query = "SELECT LAST_INSERT_ID() AS id";
                        command.CommandText = query;
                        MySqlDataReader reader = command.ExecuteReader();
                        reader.Read();
                        this.television_id = Convert.ToInt32(reader["id"]);
                        reader.Close();
                    }
                    else
                    {
                        query = "UPDATE television_details SET video_id = ?video_id, series_id = ?series_id, season = ?season, summary = ?summary WHERE id = ?id";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?video_id", this.id);
                        command.Parameters.Add("?series_id", this.series.id);
                        command.Parameters.Add("?season", this.season);
                        command.Parameters.Add("?summary", this.summary);
                        command.Parameters.Add("?id", this.television_id);
                        rowsAffected = command.ExecuteNonQuery();
                    }

                    if (rowsAffected > 0)
                    {
                        // We must save video object in case something changed there too.
                        base.Save();
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the details row id for a video id, or 0 when there is none. If several rows
        /// match, the first one read wins.
        /// </summary>
        private static Int32 findTelevisionDetailsID(Int32 video_id)
        {
            Int32 id = 0;
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                MySqlCommand command = new MySqlCommand("SELECT id FROM television_details WHERE video_id = ?id", connection);
                command.Parameters.Add("?id", video_id);
                MySqlDataReader reader = command.ExecuteReader();
                if (reader.Read()) { id = Convert.ToInt32(reader["id"]); }
                reader.Close();
            }
            return id;
        }

        public static Dictionary<Int32, TelevisionShow> findAll()
        {
            Dictionary<Int32, TelevisionShow> dictionary = new Dictionary<Int32, TelevisionShow>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // Aliased to id so the read loop matches the other finders and keys come out as
                // video ids.
                MySqlCommand command = new MySqlCommand("SELECT video_id AS id FROM television_details", connection);
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Int32 id = Convert.ToInt32(reader["id"]);
                    idList.Add(id);
                }
                reader.Close();
            }
            // Each constructor runs its own queries for the video, the details and the series, so
            // this loop runs after the reader is closed and the lock released.
            foreach (Int32 id in idList)
            {
                dictionary.Add(id, new TelevisionShow(id));
            }
            return dictionary;
        }

        public static Dictionary<Int32, TelevisionShow> findByCriteria(String criteria, params MySqlParameter[] parameters)
        {
            return TelevisionShow.findByCriteria("", criteria, parameters);
        }

        /// <param name="join">Enough to place after the "FROM television_details" e.g. "LEFT JOIN actor_roles AS ar ON ar.actor_id = a.id". Select MUST be DISTINCT(id)</param>
        /// <param name="criteria">Where can be from anywhere in the query (after television_details, to be exact)</param>
        public static Dictionary<Int32, TelevisionShow> findByCriteria(String join, String criteria, params MySqlParameter[] parameters)
        {
            Dictionary<Int32, TelevisionShow> dictionary = new Dictionary<Int32, TelevisionShow>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // Columns in criteria are resolved against television_details and any joined
                // tables. For example, criteria "season = ?season" with a matching parameter
                // selects every show in that season, keyed by video id.
                String query = "SELECT DISTINCT(video_id) AS id FROM television_details " + join + " WHERE " + criteria;
                MySqlCommand command = new MySqlCommand(query, connection);
                foreach (MySqlParameter param in parameters)
                {
                    command.Parameters.Add(param);
                }
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Int32 id = Convert.ToInt32(reader["id"]);
                    idList.Add(id);
                }
                reader.Close();
            }
            foreach (Int32 id in idList)
            {
                dictionary.Add(id, new TelevisionShow(id));
            }
            return dictionary;
        }

    }

}
