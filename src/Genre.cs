/*
 * Maps rows of the genres table to objects holding a name, and loads, inserts and updates them on
 * the connection shared through DbSingleton. Every query holds DbSingleton.usageLock and closes
 * its reader before the lock is released. The finders read ids under the lock first, then load
 * each Genre through the id constructor, which queries for its row again.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public class Genre
    {
        /// <summary>
        /// Zero means not yet stored; Save then inserts and replaces it with the generated key.
        /// </summary>
        public int id = 0;
        public string genre = null;

        /// <summary>
        /// Marks an id with no row; since id stays 0 then, Save checks this flag to avoid inserting
        /// a new genre in its place.
        /// </summary>
        private bool loadFromIdFailed = false;

        // Parameterless ctor
        public Genre()
        {
        }

        // Loads from ID
        public Genre(int id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT genre FROM genres WHERE id = ?id";
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                cmd.Parameters.Add("?id", id);
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    this.id = id;
                    genre = reader["genre"].ToString();
                }
                else
                    loadFromIdFailed = true;
                // Closing here is required before the next query on the shared connection; an
                // exception thrown while reading would skip it.
                reader.Close();
            }
        }

        public bool Save()
        {
            // Save writes nothing and returns false when the load failed or genre is null.
            if (!loadFromIdFailed && genre != null)
            {
                int rowsAffected;
                lock (DbSingleton.usageLock)
                {
                    MySqlConnection dbConn = DbSingleton.Instance.getConnection();

                    if (id == 0)
                    {
                        // Insert new
                        string sql = "INSERT INTO genres (genre) VALUES (?genre)";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        cmd.Parameters.Add("?genre", genre);
                        rowsAffected = cmd.ExecuteNonQuery();

                        // The generated key is read on the same connection inside the same lock,
                        // since LAST_INSERT_ID only reports that connection's last insert.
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
                        string sql = "UPDATE genres SET genre = ?genre WHERE id = ?id";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        cmd.Parameters.Add("?genre", genre);
                        cmd.Parameters.Add("?id", id);
                        rowsAffected = cmd.ExecuteNonQuery();
                    }
                }
                if (rowsAffected > 0)
                    return true;
            }

            return false;
        }

        public override string ToString()
        {
            // Returns null for a Genre whose name was never set or loaded.
            return genre;
        }

        // All Genres
        public static Dictionary<int, Genre> findAll()
        {
            Dictionary<int, Genre> genres = new Dictionary<int, Genre>();
            // Ids are collected before any Genre is built, because each Genre(id) needs the
            // connection for its own reader.
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT id FROM genres ORDER BY genre";
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    ids.Add(id);
                }
                reader.Close();
            }

            foreach (int id in ids)
            {
                genres.Add(id, new Genre(id));
            }

            return genres;
        }

        // Find by Criteria
        public static Dictionary<int, Genre> findByCriteria(string criteria, params MySqlParameter[] parameters)
        {
            // Passes an empty join, so only the genres table is queried.
            return findByCriteria("", criteria, parameters);
        }

        public static Dictionary<int, Genre> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
        {
            Dictionary<int, Genre> genres = new Dictionary<int, Genre>();
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                // join and criteria are pasted into the statement text, and only the parameters
                // are bound. DISTINCT keeps a multi-row join from producing a repeated id that
                // Dictionary.Add would reject.
                string sql = "SELECT DISTINCT(id) FROM genres " + join + " WHERE " + criteria;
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

            foreach (int id in ids)
            {
                genres.Add(id, new Genre(id));
            }

            return genres;
        }
    }
}
