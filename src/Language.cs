/*
 * Maps rows of the languages table to objects that can be loaded by id, saved back and searched.
 * Every database step runs inside a lock on DbSingleton.usageLock, using a connection from
 * DbSingleton.Instance. Save chooses INSERT or UPDATE from whether id is still 0. After an insert
 * it reads the new key back into id. The finders collect matching ids with one query, close the
 * reader and leave the lock, then build each object through the id constructor, which runs its own
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public class Language
    {
        /// <summary>
        /// Row key. 0 means not yet stored, which makes Save insert rather than update.
        /// </summary>
        public Int32 id = 0;
        public String language = null;

        /// <summary>
        /// Set when the id constructor finds no row. The id then stays 0, so without this flag Save
        /// would insert a new row in place of the missing one.
        /// </summary>
        bool loadFromIdFailed = false;

        public Language()
        {

        }

        /// <summary>
        /// Loads one row by key. If no row matches, the fields keep their defaults and only
        /// loadFromIdFailed is set, so the caller still gets an object.
        /// </summary>
        public Language(Int32 id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                String query = "SELECT language FROM languages WHERE id = ?id";
                MySqlCommand command = new MySqlCommand(query, connection);
                command.Parameters.Add("?id", id);
                MySqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    this.id = id;
                    this.language = reader["language"].ToString();
                }
                else
                {
                    this.loadFromIdFailed = true;
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Returns true when the statement affected at least one row. For example, a new object
        /// with language "French" and id 0 is inserted, id becomes the generated key, and later
        /// calls update that row. A null language or a failed load returns false without touching
        /// the database.
        /// </summary>
        public Boolean Save()
        {
            // Don't bother saving if we don't have required data
            if (!this.loadFromIdFailed && this.language != null)
            {
                lock (DbSingleton.usageLock)
                {
                    Int32 rowsAffected;
                    MySqlConnection connection = DbSingleton.Instance.getConnection();

                    if (this.id == 0)
                    {
                        String query = "INSERT INTO languages (language) VALUES (?language)";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?language", this.language);
                        rowsAffected = command.ExecuteNonQuery();

                        // LAST_INSERT_ID is tracked per connection, so it is read on the same
                        // connection while the lock is still held. This keeps other code that
                        // takes this lock from inserting in between.
                        query = "SELECT LAST_INSERT_ID() AS id";
                        command.CommandText = query;
                        MySqlDataReader reader = command.ExecuteReader();
                        reader.Read();
                        this.id = Convert.ToInt32(reader["id"]);
                        reader.Close();
                    }
                    else
                    {
                        String query = "UPDATE languages SET language = ?language WHERE id = ?id";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?language", this.language);
                        command.Parameters.Add("?id", this.id);
                        rowsAffected = command.ExecuteNonQuery();
                    }

                    if (rowsAffected > 0)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }

        public override string ToString()
        {
            // Null for an object whose language was never set.
            return this.language;
        }

        public static Dictionary<Int32, Language> findAll()
        {
            Dictionary<Int32, Language> dictionary = new Dictionary<Int32, Language>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // The ORDER BY only fixes the order in which ids are collected and objects are
                // built.
                MySqlCommand command = new MySqlCommand("SELECT id FROM languages ORDER BY language", connection);
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Int32 id = Convert.ToInt32(reader["id"]);
                    idList.Add(id);
                }
                reader.Close();
            }
            // Runs after the lock is released and the reader closed, since each constructor opens
            // its own reader and takes the lock itself.
            foreach (Int32 id in idList)
            {
                dictionary.Add(id, new Language(id));
            }
            return dictionary;
        }

        public static Dictionary<Int32, Language> findByCriteria(String criteria, params MySqlParameter[] parameters)
        {
            return Language.findByCriteria("", criteria, parameters);
        }

        /// <param name="join">Enough to place after the "FROM languages" e.g. "LEFT JOIN actor_roles AS ar ON ar.actor_id = a.id". Select MUST be DISTINCT(id)</param>
        /// <param name="criteria">Where can be from anywhere in the query (after languages, to be exact)</param>
        public static Dictionary<Int32, Language> findByCriteria(String join, String criteria, params MySqlParameter[] parameters)
        {
            Dictionary<Int32, Language> dictionary = new Dictionary<Int32, Language>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // With join empty and criteria "language = ?lang", this yields "SELECT
                // DISTINCT(id) FROM languages  WHERE language = ?lang". WHERE is always appended,
                // so criteria must be non-empty, and the caller's parameters must supply every
                // placeholder it names.
                String query = "SELECT DISTINCT(id) FROM languages " + join + " WHERE " + criteria;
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
                dictionary.Add(id, new Language(id));
            }
            return dictionary;
        }

    }
}
