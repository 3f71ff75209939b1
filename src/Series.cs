/*
 * Maps rows of the series table to objects through the connection shared by DbSingleton, with
 * every database step held under DbSingleton.usageLock. An instance is new (id 0), loaded by id,
 * or marked failed when no row matched; Save inserts or updates to suit and reports success by
 * affected rows. The finders first collect matching ids, then build each Series with its own
 * query.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace myVideoDB
{
    public class Series
    {

        /// <summary>
        /// Zero marks a series not yet stored; Save inserts it and then takes the generated id.
        /// </summary>
        public int id = 0;

        public string title = null;

        public string description = null;

        /// <summary>
        /// Set when the id constructor finds no row; Save then refuses to write anything.
        /// </summary>
        private Boolean loadFromIdFailed = false;

        /// <summary>
        /// Leaves id 0 so a later Save inserts a new row once title and description are set.
        /// </summary>
        public Series()
        {
            
        }

        public Series(int id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                string sql = "SELECT title, description FROM series WHERE id = ?id";

                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.Add("?id", id);

                MySqlDataReader reader = cmd.ExecuteReader();

                // No matching row leaves id 0 and both strings null, and sets loadFromIdFailed.
                if (reader.Read())
                {
                    
                    this.id = id;
                    this.title = reader["title"].ToString();
                    this.description = reader["description"].ToString();
                }
                else
                {
                    loadFromIdFailed = true;
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Returns false without touching the database when the load failed or either text is null;
        /// otherwise true only if the statement affected at least one row.
        /// </summary>
        public Boolean Save()
        {
            if (loadFromIdFailed == false)
            {
                if (this.title != null && this.description != null)
                {
                    int rowsAffected = 0;

                    lock (DbSingleton.usageLock)
                    {
                        MySqlConnection conn = DbSingleton.Instance.getConnection();

                        if (this.id == 0)
                        {
                            string sql = "INSERT INTO series (title, description) " +
                                "VALUES (?title, ?description)";

                            MySqlCommand cmd = new MySqlCommand(sql, conn);
                            cmd.Parameters.Add("?title", this.title);
                            cmd.Parameters.Add("?description", this.description);

                            rowsAffected = cmd.ExecuteNonQuery();

                            // LAST_INSERT_ID is kept per connection, so it is read on the same
                            // connection inside the same lock, before any other insert can run
                            // there.
                            sql = "SELECT LAST_INSERT_ID() AS id";
                            cmd.CommandText = sql;

                            MySqlDataReader reader = cmd.ExecuteReader();
                            reader.Read();
                            this.id = Convert.ToInt32(reader["id"]);
                            reader.Close();
                        }
                        else
                        {

                            string sql = "UPDATE series SET title = ?title, description = ?description " +
                                "WHERE id = ?id";

                            MySqlCommand cmd = new MySqlCommand(sql, conn);
                            cmd.Parameters.Add("?title", this.title);
                            cmd.Parameters.Add("?description", this.description);
                            cmd.Parameters.Add("?id", this.id);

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

        /// <summary>
        /// Returns null for a series whose title was never set.
        /// </summary>
        public override string ToString()
        {
            return this.title;
        }

        /// <summary>
        /// Returns every series keyed by id, empty when the table has none.
        /// </summary>
        public static Dictionary<int, Series> findAll()
        {
            Dictionary<int, Series> seriesCollection = new Dictionary<int, Series>();

            List<int> idList = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                MySqlCommand cmd = new MySqlCommand("SELECT id FROM series", conn);

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);

                    idList.Add(id);
                }
                reader.Close();
            }

            // Ids are collected and the reader closed before any Series is built, since each
            // constructor runs its own reader on the shared connection; this costs one extra query
            // per row.
            foreach (int id in idList)
            {
                seriesCollection.Add(id, new Series(id));
            }

            return seriesCollection;
        }

        /// <summary>
        /// Same search with no join clause.
        /// </summary>
        public static Dictionary<int, Series> findByCriteria(string criteria, params MySqlParameter[] parameters)
        {
            return findByCriteria("", criteria, parameters);
        }

        /// <summary>
        /// join and criteria are pasted into the SQL as written, so criteria must be a non-empty
        /// condition and values go through parameters, e.g. criteria "title LIKE ?t" with a ?t
        /// parameter.
        /// </summary>
        public static Dictionary<int, Series> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
        {
            Dictionary<int, Series> seriesCollection = new Dictionary<int, Series>();

            List<int> idList = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection conn = DbSingleton.Instance.getConnection();

                // DISTINCT keeps a join that matches one series many times from yielding repeated
                // ids, which Dictionary.Add would reject with an exception.
                string sql = "SELECT DISTINCT(id) FROM series " + join + " WHERE " + criteria;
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
                seriesCollection.Add(id, new Series(id));
            }

            return seriesCollection;
        }
    }
}
