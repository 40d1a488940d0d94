// Stand-in for ttengine.exe, the scoring engine, which can't be had. It does the engine's work on
// the event file as Engine.cs and Database.cs use it. It cannot run the scoring script (its
// language is not known here): a tour scores one point for each playing field point that it
// passes within 25 m.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace TTEngine
{
    static class Program
    {
        const double PASSDISTANCE = 25;

        const string SCHEMA =
            "CREATE TABLE playingfield_points(playingfieldpointid INTEGER PRIMARY KEY, name TEXT, latitude REAL, longitude REAL);" +
            "CREATE TABLE scoring_scripts(script TEXT, length INTEGER);" +
            "CREATE TABLE tours(tourid INTEGER PRIMARY KEY, playername TEXT, playercontact TEXT, score REAL, " +
            "totaldistance REAL, totaltime INTEGER, maxspeed REAL, totalevents INTEGER, custom TEXT);" +
            "CREATE TABLE tour_points(tourid INTEGER, timestamp TEXT, latitude REAL, longitude REAL);" +
            "CREATE TABLE events(tourid INTEGER, playingfieldpointid INTEGER, timestamp TEXT);" +
            "CREATE TABLE scoring_script_log(scoringscriptlogid INTEGER PRIMARY KEY, tourid INTEGER, timestamp TEXT, logentry TEXT);";

        private class Point
        {
            public long Id;
            public string Name;
            public double Latitude;
            public double Longitude;
            public DateTime Time;
        }

        static int Main(string[] args)
        {
            // Every option but -n takes a value.
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                options[args[i]] = (args[i] == "-n" || i + 1 == args.Length) ? "" : args[++i];
            }

            try
            {
                if (!options.ContainsKey("-d"))
                {
                    throw new Exception("No event file given (-d)");
                }
                string db = options["-d"];
                if (options.ContainsKey("-n"))
                {
                    File.Delete(db);
                }
                else if (!File.Exists(db))
                {
                    throw new Exception("Event file not found: " + db);
                }

                // The event file is named as Database.Open names it.
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
                {
                    connection.Open();
                    if (options.ContainsKey("-n"))
                    {
                        Execute(connection, SCHEMA);
                    }
                    if (options.ContainsKey("-p"))
                    {
                        SetPlayingField(connection, ReadPoints(options["-g"], "-w", "gpx", options["-p"], "wpt"));
                    }
                    if (options.ContainsKey("-s"))
                    {
                        byte[] script = File.ReadAllBytes(options["-s"]);
                        Execute(connection, "DELETE FROM scoring_scripts; INSERT INTO scoring_scripts(script, length) VALUES (@p0, @p1);",
                            Encoding.UTF8.GetString(script), script.Length);
                    }
                    if (options.ContainsKey("-w"))
                    {
                        GenerateWaypointFile(connection, options["-w"]);
                    }
                    if (options.ContainsKey("-o"))
                    {
                        AddTour(connection, options, ReadPoints(options["-g"], "-t", options["-f"], options["-t"], "trkpt"));
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                foreach (string line in ex.Message.Split('\n'))
                {
                    if (line.Trim().Length > 0)
                    {
                        Console.WriteLine("Error: " + line.Trim());
                    }
                }
                return 1;
            }
        }

        private static void Execute(SQLiteConnection connection, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads FILE in FORMAT through GPSBabel as GPX; kind is -w for waypoints or -t for tracks,
        /// element the GPX element of one point. GPSBabel's own error text becomes the exception.
        /// </summary>
        private static List<Point> ReadPoints(string gpsbabel, string kind, string format, string file, string element)
        {
            ProcessStartInfo psi = new ProcessStartInfo(gpsbabel,
                kind + " -i " + format + " -f \"" + file.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" -o gpx -F -");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            string output;
            string error;
            using (Process process = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> errorTask = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                error = errorTask.Result;
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception(error.Length > 0 ? error : "GPSBabel could not read " + file);
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(output);
            List<Point> points = new List<Point>();
            foreach (XmlElement e in doc.GetElementsByTagName(element))
            {
                Point p = new Point();
                p.Latitude = double.Parse(e.GetAttribute("lat"), CultureInfo.InvariantCulture);
                p.Longitude = double.Parse(e.GetAttribute("lon"), CultureInfo.InvariantCulture);
                XmlNode name = e["name"];
                p.Name = name != null ? name.InnerText : "";
                XmlNode time = e["time"];
                if (time != null)
                {
                    p.Time = DateTime.Parse(time.InnerText, CultureInfo.InvariantCulture,
                        DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                }
                points.Add(p);
            }
            return points;
        }

        private static void SetPlayingField(SQLiteConnection connection, List<Point> points)
        {
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                Execute(connection, "DELETE FROM playingfield_points;");
                foreach (Point p in points)
                {
                    Execute(connection, "INSERT INTO playingfield_points(name, latitude, longitude) VALUES (@p0, @p1, @p2);",
                        p.Name, p.Latitude, p.Longitude);
                }
                transaction.Commit();
            }
        }

        private static List<Point> GetPlayingField(SQLiteConnection connection)
        {
            List<Point> points = new List<Point>();
            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT playingfieldpointid, name, latitude, longitude FROM playingfield_points ORDER BY playingfieldpointid;";
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Point p = new Point();
                        p.Id = reader.GetInt64(0);
                        p.Name = reader.GetString(1);
                        p.Latitude = reader.GetDouble(2);
                        p.Longitude = reader.GetDouble(3);
                        points.Add(p);
                    }
                }
            }
            return points;
        }

        private static void GenerateWaypointFile(SQLiteConnection connection, string file)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(file, settings))
            {
                w.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
                w.WriteAttributeString("version", "1.1");
                w.WriteAttributeString("creator", "ttengine");
                foreach (Point p in GetPlayingField(connection))
                {
                    w.WriteStartElement("wpt");
                    w.WriteAttributeString("lat", p.Latitude.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteAttributeString("lon", p.Longitude.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteElementString("name", p.Name);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Great-circle distance in metres.
        /// </summary>
        private static double Distance(Point a, Point b)
        {
            double rad = Math.PI / 180;
            double dlat = Math.Sin((b.Latitude - a.Latitude) * rad / 2);
            double dlon = Math.Sin((b.Longitude - a.Longitude) * rad / 2);
            double h = dlat * dlat + Math.Cos(a.Latitude * rad) * Math.Cos(b.Latitude * rad) * dlon * dlon;
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        private static void AddTour(SQLiteConnection connection, Dictionary<string, string> options, List<Point> log)
        {
            if (log.Count == 0)
            {
                throw new Exception("The log holds no track points: " + options["-t"]);
            }
            // Engine writes the thresholds in the invariant culture, with a dot before decimals.
            double smallDistance = double.Parse(options["-D"], CultureInfo.InvariantCulture);
            double smallTime = double.Parse(options["-T"], CultureInfo.InvariantCulture);
            double largeDistance = double.Parse(options["-L"], CultureInfo.InvariantCulture);

            List<Point> kept = new List<Point>();
            kept.Add(log[0]);
            double totalDistance = 0;
            double maxSpeed = 0;
            for (int i = 1; i < log.Count; i++)
            {
                Point p = log[i];
                Point last = kept[kept.Count - 1];
                double step = Distance(last, p);
                double seconds = (p.Time - last.Time).TotalSeconds;
                if (step < smallDistance || seconds < smallTime)
                {
                    continue;
                }
                // A step longer than the large threshold is a jump: no distance and no speed.
                if (step <= largeDistance)
                {
                    totalDistance += step;
                    if (seconds > 0)
                    {
                        maxSpeed = Math.Max(maxSpeed, step / seconds * 3.6);
                    }
                }
                kept.Add(p);
            }
            long totalTime = (long)(kept[kept.Count - 1].Time - kept[0].Time).TotalSeconds;

            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                Execute(connection, "INSERT INTO tours(playername, playercontact, score, totaldistance, totaltime, maxspeed, totalevents) " +
                    "VALUES (@p0, @p1, 0, @p2, @p3, @p4, 0);", options["-o"], options["-c"], totalDistance, totalTime, maxSpeed);
                long tourid = connection.LastInsertRowId;
                foreach (Point p in kept)
                {
                    Execute(connection, "INSERT INTO tour_points(tourid, timestamp, latitude, longitude) VALUES (@p0, @p1, @p2, @p3);",
                        tourid, Timestamp(p), p.Latitude, p.Longitude);
                }

                List<Point> field = GetPlayingField(connection);
                bool[] passed = new bool[field.Count];
                int events = 0;
                foreach (Point p in kept)
                {
                    for (int i = 0; i < field.Count; i++)
                    {
                        if (!passed[i] && Distance(field[i], p) <= PASSDISTANCE)
                        {
                            passed[i] = true;
                            events++;
                            Execute(connection, "INSERT INTO events(tourid, playingfieldpointid, timestamp) VALUES (@p0, @p1, @p2);",
                                tourid, field[i].Id, Timestamp(p));
                            Execute(connection, "INSERT INTO scoring_script_log(tourid, timestamp, logentry) VALUES (@p0, @p1, @p2);",
                                tourid, Timestamp(p), "Passed " + field[i].Name + " at " + Timestamp(p) + ": 1 point");
                        }
                    }
                }
                Execute(connection, "UPDATE tours SET score = @p1, totalevents = @p1 WHERE tourid = @p0;", tourid, events);
                transaction.Commit();
            }
        }

        private static string Timestamp(Point p)
        {
            return p.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
