/*
 * Maps rows of the mpaa_ratings table, each a rating with its explanation, to objects that are
 * loaded by id, saved back and searched, following the same pattern as Language. All queries run
 * under DbSingleton.usageLock. Save inserts while id is 0 and then reads the generated key back;
 * otherwise it updates the row with that id. findAll and findByCriteria gather ids in one query,
 * close the reader, release the lock, and then construct each MpaaRating by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public class MpaaRating
    {
        /// <summary>
        /// Stays 0 until the row exists. Save uses it to choose INSERT over UPDATE.
        /// </summary>
        public Int32 id = 0;
        public String rating = null;
        public String explanation = null;

        /// <summary>
        /// Guards Save after a failed id load, which would otherwise insert a new row because id
        /// stayed 0.
        /// </summary>
        bool loadFromIdFailed = false;

        public MpaaRating()
        {

        }

        /// <summary>
        /// Reads both columns into the fields. A missing row leaves them null and id at 0, and sets
        /// loadFromIdFailed.
        /// </summary>
        public MpaaRating(Int32 id)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                String query = "SELECT rating, explanation FROM mpaa_ratings WHERE id = ?id";
                MySqlCommand command = new MySqlCommand(query, connection);
                command.Parameters.Add("?id", id);
                MySqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    this.id = id;
                    this.rating = reader["rating"].ToString();
                    this.explanation = reader["explanation"].ToString();
                }
                else
                {
                    this.loadFromIdFailed = true;
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Both rating and explanation must be non-null, so a rating saved with no explanation
        /// needs "" rather than null. Returns true only when the INSERT or UPDATE reports at least
        /// one affected row.
        /// </summary>
        public Boolean Save()
        {
            // Don't bother saving if we don't have required data
            if ((!this.loadFromIdFailed && this.rating != null) && this.explanation != null)
            {
                lock (DbSingleton.usageLock)
                {
                    Int32 rowsAffected;
                    MySqlConnection connection = DbSingleton.Instance.getConnection();

                    if (this.id == 0)
                    {
                        String query = "INSERT INTO mpaa_ratings (rating, explanation) VALUES (?rating, ?explanation)";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?rating", this.rating);
                        command.Parameters.Add("?explanation", this.explanation);
                        rowsAffected = command.ExecuteNonQuery();

                        // The command and its parameters are reused. LAST_INSERT_ID needs the same
                        // connection, and holding the lock keeps other locked code from inserting
                        // before the key is read.
                        query = "SELECT LAST_INSERT_ID() AS id";
                        command.CommandText = query;
                        MySqlDataReader reader = command.ExecuteReader();
                        reader.Read();
                        this.id = Convert.ToInt32(reader["id"]);
                        reader.Close();
                    }
                    else
                    {
                        String query = "UPDATE mpaa_ratings SET rating = ?rating, explanation = ?explanation WHERE id = ?id";
                        MySqlCommand command = new MySqlCommand(query, connection);
                        command.Parameters.Add("?rating", this.rating);
                        command.Parameters.Add("?explanation", this.explanation);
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
            // Shows only the rating text, not the explanation, and is null if the rating was never
            // set.
            return this.rating;
        }

        public static Dictionary<Int32, MpaaRating> findAll()
        {
            Dictionary<Int32, MpaaRating> dictionary = new Dictionary<Int32, MpaaRating>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // There is no ORDER BY, so ids arrive in whatever order the server returns them.
                MySqlCommand command = new MySqlCommand("SELECT id FROM mpaa_ratings", connection);
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Int32 id = Convert.ToInt32(reader["id"]);
                    idList.Add(id);
                }
                reader.Close();
            }
            // The lock is not held here. Each constructor takes it and runs one SELECT, so n
            // ratings cost n + 1 queries.
            foreach (Int32 id in idList)
            {
                dictionary.Add(id, new MpaaRating(id));
            }
            return dictionary;
        }

        public static Dictionary<Int32, MpaaRating> findByCriteria(String criteria, params MySqlParameter[] parameters)
        {
            return MpaaRating.findByCriteria("", criteria, parameters);
        }

        /// <param name="join">Enough to place after the "FROM mpaa_ratings" e.g. "LEFT JOIN actor_roles AS ar ON ar.actor_id = a.id". Select MUST be DISTINCT(id)</param>
        /// <param name="criteria">Where can be from anywhere in the query (after mpaa_ratings, to be exact)</param>
        public static Dictionary<Int32, MpaaRating> findByCriteria(String join, String criteria, params MySqlParameter[] parameters)
        {
            Dictionary<Int32, MpaaRating> dictionary = new Dictionary<Int32, MpaaRating>();
            List<Int32> idList = new List<Int32>();
            lock (DbSingleton.usageLock)
            {
                MySqlConnection connection = DbSingleton.Instance.getConnection();
                // For join "" and criteria "rating = ?r", the text sent is "SELECT DISTINCT(id)
                // FROM mpaa_ratings  WHERE rating = ?r". Criteria is required because WHERE is
                // always appended.
                String query = "SELECT DISTINCT(id) FROM mpaa_ratings " + join + " WHERE " + criteria;
                MySqlCommand command = new MySqlCommand(query, connection);
                foreach (MySqlParameter param in parameters)
                {
                    // The caller's MySqlParameter objects are added as given, so their names must
                    // match the placeholders used in join and criteria.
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
                // DISTINCT means each id appears once, so Dictionary.Add, which throws on a
                // repeated key, sees no duplicates from this query.
                dictionary.Add(id, new MpaaRating(id));
            }
            return dictionary;
        }

    }
}
