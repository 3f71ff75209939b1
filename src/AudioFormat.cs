/*
 * Maps rows of the audio_formats table to objects holding a name and an optional logo image, and
 * loads, inserts and updates them over the connection shared through DbSingleton. Every query runs
 * inside DbSingleton.usageLock and closes its reader before leaving it, so one connection serves
 * all callers in turn. The static finders first collect matching ids under the lock and only then
 * build each object through the id constructor, which queries again for its own row. An object
 * made with the parameterless constructor counts as new until Save inserts it and records the
 * generated id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public class AudioFormat
    {
        /// <summary>
        /// Zero marks an object with no stored row; Save relies on it to choose INSERT over UPDATE.
        /// </summary>
        public int id = 0;
        public string audio_format = null;
        /// <summary>
        /// A null logo is written as an empty byte array, and an empty array is read back as null,
        /// so "no logo" survives a save and reload.
        /// </summary>
        public Image logo = null;

        /// <summary>
        /// Set when the id constructor finds no row; id then stays 0, so without this flag Save
        /// would insert a fresh row instead of returning false.
        /// </summary>
        private bool loadFromIdFailed = false;

        // Parameterless ctor
        public AudioFormat()
        {
        }

        // Loads from ID
        public AudioFormat(int id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT audio_format, logo FROM audio_formats WHERE id = ?id";
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                cmd.Parameters.Add("?id", id);
                MySqlDataReader reader = cmd.ExecuteReader();
                // The reader is closed even when the logo is no image and decoding it throws,
                // since an open reader blocks every later query on the shared connection.
                try
                {
                    if (reader.Read())
                    {
                        this.id = id;
                        audio_format = reader["audio_format"].ToString();
                        // The blob is read once for its length and again for decoding; a
                        // zero-length blob yields a null logo rather than a decoding attempt.
                        logo = ((byte[])reader["logo"]).Length == 0 ? null : Image.FromStream(new MemoryStream((byte[])reader["logo"]));
                    }
                    else
                        loadFromIdFailed = true;
                }
                finally
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns true only when a row was written; a failed id load, a null audio_format or zero
        /// affected rows all give false.
        /// </summary>
        public bool Save()
        {
            if (!loadFromIdFailed && audio_format != null)
            {
                int rowsAffected;
                lock (DbSingleton.usageLock)
                {
                    MySqlConnection dbConn = DbSingleton.Instance.getConnection();

                    if (id == 0)
                    {
                        // Insert new
                        string sql = "INSERT INTO audio_formats (audio_format, logo) VALUES (?audio_format, ?logo)";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        // With no logo the stream stays empty and stream.ToArray() gives a
                        // zero-length array, which the id constructor turns back into null.
                        MemoryStream stream = new MemoryStream();
                        if (logo != null)
                            logo.Save(stream, logo.RawFormat);
                        cmd.Parameters.Add("?audio_format", audio_format);
                        cmd.Parameters.Add("?logo", stream.ToArray());
                        rowsAffected = cmd.ExecuteNonQuery();

                        // LAST_INSERT_ID is kept per connection, so it is read on the same
                        // connection and inside the same lock, before any other insert can run.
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
                        string sql = "UPDATE audio_formats SET audio_format = ?audio_format, logo = ?logo WHERE id = ?id";
                        MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                        MemoryStream stream = new MemoryStream();
                        if (logo != null)
                            logo.Save(stream, logo.RawFormat);
                        cmd.Parameters.Add("?audio_format", audio_format);
                        cmd.Parameters.Add("?logo", stream.ToArray());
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
            return audio_format;
        }

        // All AudioFormats
        public static Dictionary<int, AudioFormat> findAll()
        {
            Dictionary<int, AudioFormat> audio_formats = new Dictionary<int, AudioFormat>();
            // Ids are gathered first because each AudioFormat(id) opens its own reader on the
            // shared connection, which cannot happen while this reader is still open.
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                string sql = "SELECT id FROM audio_formats ORDER BY audio_format";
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
                // If a row is deleted between the two steps, its entry is an object with id 0 and
                // a null audio_format.
                audio_formats.Add(id, new AudioFormat(id));
            }

            return audio_formats;
        }

        // Find by Criteria
        public static Dictionary<int, AudioFormat> findByCriteria(string criteria, params MySqlParameter[] parameters)
        {
            // An empty join leaves a plain query on audio_formats alone.
            return findByCriteria("", criteria, parameters);
        }

        public static Dictionary<int, AudioFormat> findByCriteria(string join, string criteria, params MySqlParameter[] parameters)
        {
            Dictionary<int, AudioFormat> audio_formats = new Dictionary<int, AudioFormat>();
            List<int> ids = new List<int>();

            lock (DbSingleton.usageLock)
            {
                MySqlConnection dbConn = DbSingleton.Instance.getConnection();
                // join and criteria go into the SQL text as given; only the values passed as
                // parameters are bound. For example, criteria "audio_format = ?f" with one
                // parameter ?f yields "SELECT DISTINCT(id) FROM audio_formats  WHERE audio_format
                // = ?f". DISTINCT stops a join that matches several rows from returning the same
                // id twice, which Dictionary.Add would reject with an exception.
                string sql = "SELECT DISTINCT(id) FROM audio_formats " + join + " WHERE " + criteria;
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
                audio_formats.Add(id, new AudioFormat(id));
            }

            return audio_formats;
        }
    }
}
