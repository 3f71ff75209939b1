/*
 * Maps rows of file_paths to FilePath objects. The id constructor reads one row, Save inserts or
 * updates depending on whether id is still 0, Delete removes by id, and findByCriteria collects
 * matching ids and then loads each one through the id constructor. Every query runs on the
 * connection from DbSingleton.Instance while holding DbSingleton.usageLock, and each reader is
 * closed before the lock is released.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    /// <summary>
    /// One row of the file_paths table: a file that holds the video with id video_id. An id of 0
    /// means the row is not stored yet, so Save inserts it.
    /// </summary>
    public class FilePath
    {
        public int id = 0;
        public int video_id = 0;
        public string file_path = null;

        /// <summary>
        /// Set only when the id constructor finds no row. That constructor then leaves id at 0, so
        /// without this flag Save would insert a new row instead of refusing.
        /// </summary>
        private bool loadFromIdFailed = false;

        // Parameterless ctor
        public FilePath()
        {
        }

        // Loads from ID
        public FilePath(int id)
        {
            // When no row matches, id, video_id and file_path keep their defaults of 0, 0 and
            // null.
            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT video_id, file_path FROM file_paths WHERE id = ?id";
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                cmd.Parameters.Add("?id", id);
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    this.id = id;
                    video_id = Convert.ToInt32(reader["video_id"]);
                    file_path = reader["file_path"].ToString();
                }
                else
                    loadFromIdFailed = true;
                reader.Close();
            }
        }

        public bool Save()
        {
            // Returns false without touching the database when a load by id failed or no path was
            // set.
            if (!loadFromIdFailed && file_path != null)
            {
                int rowsAffected;
                lock (DbSingleton.usageLock)
                {
                    MySqlConnection dbConn = DbSingleton.Instance.getConnection();

                    // An id of 0 inserts a new row; any other id updates the row that has that id.
                    if (id == 0)
                    {
                        // Insert new
                        string sql = "INSERT INTO file_paths (video_id, file_path) VALUES (?video_id, ?file_path)";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        cmd.Parameters.Add("?video_id", video_id);
                        cmd.Parameters.Add("?file_path", file_path);
                        rowsAffected = cmd.ExecuteNonQuery();

                        // LAST_INSERT_ID is kept per connection, and the lock is still held, so it
                        // returns the id of the insert just run. Reusing cmd keeps the two
                        // parameters, but this query does not use them.
                        sql = "SELECT LAST_INSERT_ID() AS id";
                        cmd.CommandText = sql;
                        MySqlDataReader reader = cmd.ExecuteReader();
                        reader.Read();
                        this.id = Convert.ToInt32(reader["id"]);
                        reader.Close();
                    }
                    else
                    {
                        // Update
                        string sql = "UPDATE file_paths SET video_id = ?video_id, file_path = ?file_path WHERE id = ?id";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        cmd.Parameters.Add("?video_id", video_id);
                        cmd.Parameters.Add("?file_path", file_path);
                        cmd.Parameters.Add("?id", id);
                        rowsAffected = cmd.ExecuteNonQuery();
                    }
                }
                // An update whose id matches no row affects 0 rows, so Save returns false.
                if (rowsAffected > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the stored row; the object keeps its values.
        /// </summary>
        public bool Delete()
        {
            // The fields and id are left unchanged, so a later Save on this object runs an UPDATE
            // against the missing row and returns false.
            int rowsAffected;
            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                MySqlCommand cmd = new MySqlCommand("DELETE FROM file_paths WHERE id = ?id", dbConn);
                cmd.Parameters.Add("?id", id);
                rowsAffected = cmd.ExecuteNonQuery();
            }
            return rowsAffected > 0;
        }

        // Find by Criteria
        public static Dictionary<int, FilePath> findByCriteria(string criteria, params MySqlParameter[] parameters)
        {
            // Results are keyed by row id. DISTINCT in the query keeps Add from seeing the same
            // key twice.
            Dictionary<int, FilePath> file_paths = new Dictionary<int, FilePath>();
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                // The criteria text follows WHERE as given, with the parameters bound to the
                // command. For example, "video_id = ?v" with a ?v parameter of 7 selects the ids
                // of the files of video 7.
                string sql = "SELECT DISTINCT(id) FROM file_paths WHERE " + criteria;
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                foreach (MySqlParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    ids.Add(id);
                }
                reader.Close();
            }

            // Each row is loaded only after the reader above is closed, because every FilePath(id)
            // call opens its own reader on the same connection.
            foreach (int id in ids)
            {
                file_paths.Add(id, new FilePath(id));
            }

            return file_paths;
        }
    }
}
