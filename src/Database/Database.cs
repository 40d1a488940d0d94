/*
 * Wraps one SQLite connection behind a process-wide singleton and runs read and delete queries
 * over tours, their scoring-script logs, the playing field points and the scoring script. Open
 * must be called before any other method, since each one builds its command from the stored
 * connection; calling Open again replaces that connection. Results come back as out values,
 * strings with an "<unknown>" fallback, ADO.NET tables filled by data adapters, or tab-separated
 * lines appended to a caller's list. The tour listings sort by score, highest first, and
 * DeleteTour removes a tour's rows from four tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace ElteLin.Database
{
    public sealed class Database
    {
        /// <summary>
        /// Used as CommandTimeout, which ADO.NET measures in seconds. Commands created inside data
        /// adapters don't get it and keep the provider's default.
        /// </summary>
        private const int DATABASETIMEOUT = 20000;
        /// <summary>
        /// Built by the static constructor before Instance is first read; the private constructor
        /// keeps it the only instance.
        /// </summary>
        private static readonly Database _Instance;
        private SQLiteConnection Connection;

        static Database()
        {
            _Instance = new Database();
        }

        private Database()
        {
        }

        /// <summary>
        /// Finalizer only closes the connection; there is no Dispose, so the file stays open until
        /// collection or process exit. At exit the connection may be finalized first, and only its
        /// Dispose may be called again.
        /// </summary>
        ~Database()
        {
            if (Connection != null)
                Connection.Dispose();
        }

        public static Database Instance
        {
            get { return _Instance; }
        }

        public void Open(string FileName)
        {
            // FailIfMissing=false makes SQLite create an empty file when FileName doesn't exist,
            // so opening succeeds and the later queries fail on missing tables instead.
            this.Connection = new SQLiteConnection("Data Source=" + FileName + ";Pooling=true;FailIfMissing=false");
            this.Connection.Open();
        }

        /// <summary>
        /// count() always yields one row, so numpoints becomes the number of rows with a non-null
        /// playingfieldpointid, or 0 for an empty table.
        /// </summary>
        public void GetPlayingFieldInfo(out long numpoints)
        {
            numpoints = 0;
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT count(playingfieldpointid) from playingfield_points;";
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        numpoints = reader.GetInt32(0);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row read is used; with several scripts and no ORDER BY, which row comes
        /// first isn't fixed. An empty table leaves size at 0.
        /// </summary>
        public void GetScoringScriptInfo(out long size)
        {
            size = 0;
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT length from scoring_scripts;";
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        size = reader.GetInt32(0);
                    }
                }
            }
        }

        /// <summary>
        /// Like GetScoringScriptInfo, this reads only the first row, and an empty table returns
        /// "&lt;unknown&gt;".
        /// </summary>
        public string GetScoringScriptFirstLine()
        {
            string str = "<unknown>";
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT script from scoring_scripts;";
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        string wholeString = reader.GetString(0);
                        // The '\r' of a CRLF script is dropped from the first line.
                        string[] lines = wholeString.Split('\n');
                        // For example, "init\r\nrest" splits into "init\r" and "rest", giving
                        // "init".
                        str = lines[0].TrimEnd('\r');
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Clear removes the rows already in Set, so Fill doesn't append to old data. The SQL
        /// aliases become the column names of the filled table.
        /// </summary>
        public void GetTours(ref DataSet Set)
        {
            // TIME(totaltime, 'unixepoch') reads totaltime as seconds and formats it as HH:MM:SS,
            // so 3725 gives 01:02:05; a value of a day or more wraps to the time within its day.
            string query = "SELECT tourid AS 'ID', playername AS 'Player Name', playercontact as 'Contact Info', " +
                           "score AS 'Score', round(totaldistance) AS 'Total Distance (m)', " +
                           "TIME(totaltime, 'unixepoch') AS 'Total Time (H:M:S)', " +
                           "round(maxspeed, 2) as 'Max Speed (kph)', " +
                           "totalevents AS 'Events', custom AS 'Custom' FROM tours ORDER BY score DESC;";
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, this.Connection))
            {
                Set.Clear();
                adapter.Fill(Set);
            }
        }

        /// <summary>
        /// Same query and column names as the DataSet overload, filling a single table instead.
        /// </summary>
        public void GetTours(ref DataTable Table)
        {
            string query = "SELECT tourid AS 'ID', playername AS 'Player Name', playercontact as 'Contact Info', " +
                           "score AS 'Score', round(totaldistance) AS 'Total Distance (m)', " +
                           "TIME(totaltime, 'unixepoch') AS 'Total Time (H:M:S)', " +
                           "round(maxspeed, 2) as 'Max Speed (kph)', " +
                           "totalevents AS 'Events', custom AS 'Custom' FROM tours ORDER BY score DESC;";
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, this.Connection))
            {
                Table.Clear();
                adapter.Fill(Table);
            }
        }

        /// <summary>
        /// Builds a header line, then one tab-separated line per tour with competition ranking,
        /// where tied scores share a rank and the next rank skips. For example, scores 9.0, 8.5,
        /// 8.5, 7.0 give ranks 1, 2, 2, 4. The list isn't cleared, so these lines follow anything
        /// it already holds.
        /// </summary>
        public void GetTours(List<string> tableEntries)
        {
            int rank = 1;
            int trueRank = 1;
            // The start value is never compared, because the first row takes the trueRank == 1
            // branch and then stores its own score here.
            int oldScore = -1;
            int score;

            tableEntries.Add(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}",
                "Rank", "Player", "Score", "Distance (m)", "Time (H:M:S)", "Max Speed (kph)"));
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT playername, score, round(totaldistance), " +
                                  "TIME(totaltime, 'unixepoch'), round(maxspeed, 2)," +
                                  "custom FROM tours ORDER BY score DESC;";
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Scores are compared at one decimal place: multiplied by 10 and truncated
                        // toward zero, so 8.57 and 8.51 both become 85 and tie.
                        score = (int)(reader.GetFloat(1) * 10);
                        // The first row takes rank 1; scores below zero keep counting.
                        if (trueRank == 1)
                        {
                            rank = 1;
                            trueRank = 1;
                        }
                        else
                        {
                            // A different score takes the count of rows seen plus one; an equal
                            // score keeps the previous row's rank.
                            if (score != oldScore)
                            {
                                rank = trueRank;
                            }
                        }
                        // The score is written as the stored float, not the truncated value used
                        // for ranking.
                        tableEntries.Add(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}",
                            rank, reader.GetString(0), reader.GetFloat(1), reader.GetFloat(2), reader.GetString(3),
                            reader.GetFloat(4)));
                        oldScore = score;
                        trueRank++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one tour's log entries in timestamp order. The id is bound as a parameter rather
        /// than spliced into the SQL text.
        /// </summary>
        public void GetTourLog(long tourid, ref DataTable Table)
        {
            string query = "SELECT logentry as 'Entry' FROM scoring_script_log " +
                           "WHERE tourid = @tourid ORDER BY timestamp ASC;";
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, this.Connection))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@tourid", tourid);
                Table.Clear();
                adapter.Fill(Table);
            }
        }

        /// <summary>
        /// Appends to logEntries without clearing it, so repeated calls accumulate entries from
        /// several tours.
        /// </summary>
        public void GetTourLog(long tourid, List<string> logEntries)
        {
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText =
                    "SELECT scoringscriptlogid, logentry " +
                    "FROM scoring_script_log WHERE tourid = @tourid ORDER BY timestamp ASC;";
                cmd.Parameters.AddWithValue("@tourid", tourid);
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        logEntries.Add(reader.GetString(1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns "&lt;unknown&gt;" when no tour has the given id.
        /// </summary>
        public string GetPlayerNameForTour(long tourid)
        {
            string playerName = "<unknown>";
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT playername FROM tours WHERE tourid = @tourid";
                cmd.Parameters.AddWithValue("@tourid", tourid);
                cmd.CommandTimeout = DATABASETIMEOUT;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        playerName = reader.GetString(0);
                    }
                }
            }
            return playerName;
        }

        /// <summary>
        /// Deletes a tour and all associated entries from tour points, events 
        /// and scoring script logs, given the tour id.
        /// </summary>
        /// <param name="tourid"></param>
        public void DeleteTour(long tourid)
        {
            using (SQLiteCommand cmd = this.Connection.CreateCommand())
            {
                cmd.CommandTimeout = DATABASETIMEOUT;
                // The parameter is bound once and stays on the command while CommandText changes,
                // so all four deletes use the same id. An unknown id deletes nothing and raises no
                // error.
                cmd.Parameters.AddWithValue("@tourid", tourid);

                cmd.CommandText = "DELETE FROM tours WHERE tourid = @tourid;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM tour_points WHERE tourid = @tourid;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM events WHERE tourid = @tourid;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM scoring_script_log WHERE tourid = @tourid;";
                cmd.ExecuteNonQuery();
            }
        }

    }
}
