/*
 * Maps rows of the video_types table to objects over the DbSingleton connection, each database
 * step under DbSingleton.usageLock. The constants give the type numbers VideoFactory switches on.
 * Loading by id, Save and the finders follow the same rules: id 0 means unsaved, a failed load
 * blocks saving, and finders gather ids before loading each row.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace myVideoDB
{
    public class VideoType
    {

        /// <summary>
        /// Only TYPE_MOVIE and TYPE_TELEVISION get their own class in VideoFactory; 3, 4 and other
        /// values fall back to a plain Video.
        /// </summary>
        public const int TYPE_MOVIE = 1;
        public const int TYPE_TELEVISION = 2;
        public const int TYPE_TRAILER = 3;
        public const int TYPE_CLIP = 4;

        public int id = 0;

        public string video_type = null;

        /// <summary>
        /// True once the id constructor found no row, which makes Save return false.
        /// </summary>
        private Boolean loadFromIdFailed = false;

        public VideoType() { }

        public VideoType(int id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                string sql = "SELECT video_type FROM video_types WHERE id = ?id";

                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.Add("?id", id);

                MySqlDataReader reader = cmd.ExecuteReader();

                // Without a row, id stays 0 and video_type null, so ToString returns null for it.
                if (reader.Read())
                {
                    
                    this.id = id;
                    this.video_type = reader["video_type"].ToString();
                }
                else
                {
                    loadFromIdFailed = true;
                }
                reader.Close();
            }

        }

        /// <summary>
        /// Inserts when id is 0 and updates otherwise; a null video_type or a failed load returns
        /// false before any query, and a write returns true only when rows were affected.
        /// </summary>
        public Boolean Save()
        {
            if (loadFromIdFailed == false)
            {
                if (this.video_type != null)
                {
                    int rowsAffected = 0;

                    lock (DbSingleton.usageLock)
                    {
                        MySqlConnection conn = DbSingleton.Instance.getConnection();

                        if (this.id == 0)
                        {
                            string sql = "INSERT INTO video_types (video_type) " +
                                "VALUES (?video_type)";

                            MySqlCommand cmd = new MySqlCommand(sql, conn);
                            cmd.Parameters.Add("?video_type", this.video_type);

                            rowsAffected = cmd.ExecuteNonQuery();

                            // The command object is reused; reading LAST_INSERT_ID on this
                            // connection under the same lock returns the id this insert generated.
                            sql = "SELECT LAST_INSERT_ID() AS id";
                            cmd.CommandText = sql;

                            MySqlDataReader reader = cmd.ExecuteReader();
                            reader.Read();
                            this.id = Convert.ToInt32(reader["id"]);
                            reader.Close();
                        }
                        else
                        {

                            string sql = "UPDATE video_types SET video_type = ?video_type " +
                                "WHERE id = ?id";

                            MySqlCommand cmd = new MySqlCommand(sql, conn);
                            cmd.Parameters.Add("?video_type", this.video_type);
                            cmd.Parameters.Add("?id", this.id);

                            // An id with no row affects nothing, so Save returns false.
                            rowsAffected = cmd.ExecuteNonQuery();
                        }
                    }

                    if (rowsAffected > 0)
                        return true;
                    else
                        return false;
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

        public override string ToString()
        {
            return this.video_type;
        }

        public static Dictionary<int, VideoType> findAll()
        {
            Dictionary<int, VideoType> videoTypeCollection = new Dictionary<int, VideoType>();

            List<int> idList = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                MySqlCommand cmd = new MySqlCommand("SELECT id FROM video_types", conn);

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    
                    idList.Add(id);
                }
                reader.Close();
            }

            // Built after the reader closes, because each VideoType(id) opens a reader on the same
            // connection; n ids mean n further queries.
            foreach (int id in idList)
            {
                videoTypeCollection.Add(id, new VideoType(id));
            }

            return videoTypeCollection;
        }
        /// <summary>
        /// Shorthand that passes an empty join.
        /// </summary>
        public static Dictionary<int, VideoType> findByCriteria(string criteria, params MySqlParameter[] parameters)
        {
            return findByCriteria("", criteria, parameters);
        }

        /// <summary>
        /// Both strings are concatenated into the query text; criteria must hold a condition, as
        /// WHERE is always written, and values belong in the parameters array, e.g. "video_type =
        /// ?name".
        /// </summary>
        public static Dictionary<int, VideoType> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
        {
            Dictionary<int, VideoType> videoTypeCollection = new Dictionary<int, VideoType>();

            List<int> idList = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                // DISTINCT stops a one-to-many join from repeating an id, which would make
                // Dictionary.Add throw.
                string sql = "SELECT DISTINCT(id) FROM video_types " + join + " WHERE " + criteria;
                MySqlCommand cmd = new MySqlCommand(sql, conn);

                foreach (MySqlParameter param in parameters)
                    cmd.Parameters.Add(param);

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    
                    idList.Add(id);
                }
                reader.Close();
            }

            foreach (int id in idList)
            {
                videoTypeCollection.Add(id, new VideoType(id));
            }

            return videoTypeCollection;
        }
    }
}
