/*
 * Runs whole events through the Engine.Engine and Database.Database singletons on real event
 * files, and uses GPSBabel.GPSBabel to merge logs. Each test works in its own temp folder.
 * NewEvent makes an event there with a three-waypoint playing field. Tours are then added from GPX
 * logs that WriteLog builds, scored through ScoreTour, and read back as DataTables or
 * tab-separated lines. The singletons hold one current event each, so the tests must not overlap,
 * and the assembly attribute in SettingsTests.cs turns parallel runs off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

namespace ElteLin.Tests
{
    /// <summary>
    /// Events made and scored by the engine, as the program calls it, in a folder whose name has
    /// a space and a quote.
    /// </summary>
    public class EventTests
    {
        private readonly string Folder;

        public EventTests()
        {
            // The 32 hex digits of a new GUID in the N format keep the folders of different tests
            // and runs apart.
            Folder = Path.Combine(Path.GetTempPath(), "Tom's tours " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// CreateDatabase runs before Open, both on the same path, so that Database reads the file
        /// the engine has just made and will write to.
        /// </summary>
        private string NewEvent(string name)
        {
            string path = Path.Combine(Folder, name + ".db");
            Engine.Engine.Instance.CreateDatabase(path);
            Database.Database.Instance.Open(path);
            // The waypoints A, B and C lie on longitude 8 at latitudes 47.000, 47.001 and 47.002,
            // about 111 m apart; field.gpx is rewritten on every call, so each event in a test
            // gets this same field.
            File.WriteAllText(Path.Combine(Folder, "field.gpx"), "<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\">" +
                "<wpt lat=\"47.000\" lon=\"8\"><name>A</name></wpt><wpt lat=\"47.001\" lon=\"8\"><name>B</name></wpt>" +
                "<wpt lat=\"47.002\" lon=\"8\"><name>C</name></wpt></gpx>");
            Engine.Engine.Instance.SetPlayingField(Path.Combine(Folder, "field.gpx"));
            return path;
        }

        /// <summary>
        /// A track log with one point a minute at the given latitudes, all on longitude 8.
        /// </summary>
        private string WriteLog(string name, int minute, params double[] latitudes)
        {
            string points = "";
            foreach (double lat in latitudes)
            {
                // The invariant culture keeps the dot in a latitude such as 47.0005. {1:00} pads
                // the minute, so a start of 3 with two latitudes gives 10:03:00 and 10:04:00, and
                // a log must end before minute 60.
                points += string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "<trkpt lat=\"{0}\" lon=\"8\"><time>2026-05-01T10:{1:00}:00Z</time></trkpt>", lat, minute++);
            }
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, "<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\">" +
                "<trk><trkseg>" + points + "</trkseg></trk></gpx>");
            return path;
        }

        /// <summary>
        /// Adds a tour of a GPX log as Tours does and waits for its completion; true on an error.
        /// </summary>
        private static bool ScoreTour(string player, string contact, string log, double small, long time, double large)
        {
            // This starts as true, so true comes back unless the callback overwrote it; the
            // callback writes before done.Set, and WaitOne returning afterwards lets this thread
            // see that write even when the callback runs on another thread.
            bool error = true;
            ManualResetEvent done = new ManualResetEvent(false);
            Engine.Engine.Instance.AddTour(player, contact, log, "gpx", small, time, large,
                delegate(bool e) { error = e; done.Set(); });
            // The wait gives up after 60000 ms, one minute, and fails the test instead of hanging.
            Assert.True(done.WaitOne(60000));
            return error;
        }

        [Fact]
        public void NewEventTakesPlayingFieldScriptAndMakesWaypointFile()
        {
            NewEvent("Spring Run");
            string script = Path.Combine(Folder, "script.txt");
            // The text has 16 characters: 9 for the first line, 3 for end and 2 for each CR LF.
            // All are ASCII, so it is also 16 bytes in UTF-8, and the first line is expected back
            // without its CR.
            File.WriteAllText(script, "score = 0\r\nend\r\n");
            Engine.Engine.Instance.SetScoringScript(script);

            long numpoints;
            long size;
            Database.Database.Instance.GetPlayingFieldInfo(out numpoints);
            Database.Database.Instance.GetScoringScriptInfo(out size);
            Assert.Equal(3, numpoints);
            Assert.Equal(16, size);
            Assert.Equal("score = 0", Database.Database.Instance.GetScoringScriptFirstLine());

            string waypoints = Path.Combine(Folder, "waypoints.gpx");
            Engine.Engine.Instance.GenerateWaypointFile(waypoints);
            XmlDocument doc = new XmlDocument();
            doc.Load(waypoints);
            // The third wpt holding C shows that the waypoint file keeps the field order A, B, C.
            XmlNodeList wpts = doc.GetElementsByTagName("wpt");
            Assert.Equal(3, wpts.Count);
            Assert.Equal("C", wpts[2]["name"].InnerText);
        }

        [Fact]
        public void OpenedEventTakesTheCommands()
        {
            string first = NewEvent("First");
            NewEvent("Second");
            // After the second NewEvent, both singletons are on Second. Going back to First must
            // send the one-point field there, so First's count drops from 3 to 1.
            Engine.Engine.Instance.SelectDatabase(first);
            Database.Database.Instance.Open(first);
            File.WriteAllText(Path.Combine(Folder, "one.gpx"), "<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\">" +
                "<wpt lat=\"47\" lon=\"8\"><name>A</name></wpt></gpx>");
            Engine.Engine.Instance.SetPlayingField(Path.Combine(Folder, "one.gpx"));

            long numpoints;
            Database.Database.Instance.GetPlayingFieldInfo(out numpoints);
            Assert.Equal(1, numpoints);
        }

        [Fact]
        public void EngineErrorBecomesAnException()
        {
            NewEvent("Errors");
            // The field file does not exist, so the engine fails, and its text, starting with
            // Error:, must arrive as the exception message.
            Exception ex = Assert.Throws<Exception>(() => Engine.Engine.Instance.SetPlayingField(Path.Combine(Folder, "missing.gpx")));
            Assert.StartsWith("Error:", ex.Message);
        }

        [Fact]
        public void MergedLogsAreScoredAndTheirLogReadBack()
        {
            NewEvent("Scored");
            // The first log passes A and B, the second C; 111 m a minute stays under the
            // 1000 m jump threshold.
            string merged = new GPSBabel.GPSBabel().CreateMergedLogFile(
                WriteLog("one.gpx", 0, 47.0, 47.0005, 47.001), WriteLog("two.gpx", 3, 47.0015, 47.002), "", "gpx");
            // The merged log climbs from 47.0 to 47.002 in steps of 0.0005 degrees, about 56 m,
            // one a minute from 10:00 to 10:04. Thresholds of 2 keep every point, so the expected
            // 222 m is four steps and the time is 00:04:00, with three log rows for three field
            // points.
            Assert.False(ScoreTour("Alice", "alice@example.org", merged, 2, 2, 1000));
            File.Delete(merged);

            DataTable tours = new DataTable();
            Database.Database.Instance.GetTours(ref tours);
            DataRow row = tours.Rows[0];
            Assert.Equal("Alice", row["Player Name"]);
            Assert.Equal(3.0, Convert.ToDouble(row["Score"]));
            Assert.Equal(222.0, Convert.ToDouble(row["Total Distance (m)"]));
            Assert.Equal("00:04:00", row["Total Time (H:M:S)"]);

            DataTable log = new DataTable();
            Database.Database.Instance.GetTourLog(Convert.ToInt64(row["ID"]), ref log);
            Assert.Equal(3, log.Rows.Count);
            Assert.Contains(" C ", (string)log.Rows[2]["Entry"]);
        }

        [Fact]
        public void ThresholdsReachTheEngineUnchangedUnderACommaCulture()
        {
            NewEvent("Comma");
            string log = WriteLog("one.gpx", 0, 47.0, 47.0005, 47.001, 47.0015, 47.002);
            // Steps of 56 m are kept with 50.5 m as the small distance, but not with 505 m.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            // DefaultThreadCurrentCulture reaches threads that set no culture of their own, so the
            // engine's work on other threads also formats with a comma; the finally restores null
            // so later tests keep the default.
            try
            {
                Assert.False(ScoreTour("Carl", "", log, 50.5, 2, 1000.5));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }

            DataTable tours = new DataTable();
            Database.Database.Instance.GetTours(ref tours);
            // These are the same results as the merged test: all five points are kept as four
            // steps of about 56 m.
            Assert.Equal(3.0, Convert.ToDouble(tours.Rows[0]["Score"]));
            Assert.Equal(222.0, Convert.ToDouble(tours.Rows[0]["Total Distance (m)"]));
        }

        [Fact]
        public void MergeOfAMissingLogFailsWithGPSBabelsMessage()
        {
            // The second log is missing, so the merge fails, and GPSBabel's text naming that file
            // must become the message.
            Exception ex = Assert.Throws<Exception>(() => new GPSBabel.GPSBabel().CreateMergedLogFile(
                WriteLog("one.gpx", 0, 47.0), Path.Combine(Folder, "missing.gpx"), "", "gpx"));
            Assert.Contains("missing.gpx", ex.Message);
        }

        [Fact]
        public void RanksShareTiesAndCountPastNegativeScores()
        {
            string path = NewEvent("Ranked");
            // The tours are written straight into the table so that scores can tie and go
            // negative; the connection closes before Database reads them.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                foreach (double score in new double[] { 5, -1, 5, 3, -2 })
                {
                    using (SQLiteCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = "INSERT INTO tours(playername, score, totaldistance, totaltime, maxspeed) VALUES (@name, @score, 0, 0, 0);";
                        cmd.Parameters.AddWithValue("@name", "P" + score);
                        cmd.Parameters.AddWithValue("@score", score);
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            List<string> lines = new List<string>();
            Database.Database.Instance.GetTours(lines);
            Assert.StartsWith("Rank\tPlayer", lines[0]);
            List<string> ranks = new List<string>();
            for (int i = 1; i < lines.Count; i++)
            {
                ranks.Add(lines[i].Split('\t')[0] + " " + lines[i].Split('\t')[2]);
            }
            // By score the tours run 5, 5, 3, -1, -2. The tied fives share rank 1, the next rank
            // is 3 because two tours come before it, and counting goes on through the negative
            // scores.
            Assert.Equal(new[] { "1 5", "1 5", "3 3", "4 -1", "5 -2" }, ranks);
        }

        [Fact]
        public void DeletedTourLeavesNoRowsOrLog()
        {
            NewEvent("Deleted");
            string log = WriteLog("one.gpx", 0, 47.0, 47.0005, 47.001);
            Assert.False(ScoreTour("Bob", "", log, 2, 2, 100));

            // The only tour of the new event is expected under ID 1, and deleting it must also
            // remove its log entries.
            Assert.Equal("Bob", Database.Database.Instance.GetPlayerNameForTour(1));
            Database.Database.Instance.DeleteTour(1);
            DataTable tours = new DataTable();
            Database.Database.Instance.GetTours(ref tours);
            Assert.Equal(0, tours.Rows.Count);
            List<string> entries = new List<string>();
            Database.Database.Instance.GetTourLog(1, entries);
            Assert.Empty(entries);
        }
    }
}
