/*
 * Reads rows of the subtitles table as Subtitle objects. The id constructor loads one language.
 * findByCriteria selects distinct ids, with optional join text and a WHERE condition, then loads
 * each id through the constructor after its own reader is closed, because each constructor opens a
 * reader on the same shared connection. All database work holds DbSingleton.usageLock.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    /// <summary>
    /// One row of the subtitles table: a language that a video can carry subtitles in. Videos are
    /// linked to it through subtitles_videos.
    /// </summary>
    public class Subtitle
    {
        public int id = 0;
        public string language = null;

        // Loads from ID
        public Subtitle(int id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT language FROM subtitles WHERE id = ?id";
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                cmd.Parameters.Add("?id", id);
                MySqlDataReader reader = cmd.ExecuteReader();
                // When no row matches, id stays 0 and language stays null, so ToString then
                // returns null.
                if (reader.Read())
                {
                    this.id = id;
                    language = reader["language"].ToString();
                }
                reader.Close();
            }
        }

        public override string ToString()
        {
            return language;
        }

        // All Subtitles
        public static Dictionary<int, Subtitle> findAll()
        {
            // The always-true condition lets ORDER BY follow WHERE, giving "SELECT DISTINCT(id)
            // FROM subtitles  WHERE 1 = 1 ORDER BY language". The ids are read in language order
            // and added in that order.
            return findByCriteria("", "1 = 1 ORDER BY language");
        }

        public static Dictionary<int, Subtitle> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
        {
            Dictionary<int, Subtitle> subtitles = new Dictionary<int, Subtitle>();
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                // The join text sits between the table name and WHERE. An empty join only leaves
                // an extra space.
                string sql = "SELECT DISTINCT(id) FROM subtitles " + join + " WHERE " + criteria;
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
                subtitles.Add(id, new Subtitle(id));
            }

            return subtitles;
        }
    }
}
