/*
 * Loads and saves three segment thresholds as an XML file in the user's Personal folder, named
 * after the application's product name. The static constructor fixes the file path once.
 * Deserialize reads that file back, returning a fresh default instance when the file doesn't
 * exist, and Serialize overwrites it with the current property values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteLin.Configuration
{
    /// <summary>
    /// Field initialisers use the DEFAULT constants, so a new instance or a missing file yields
    /// the same values as UseDefaults.
    /// </summary>
    [Serializable]
    public sealed class Configuration
    {
        private const double DEFAULTSMALLDISTANCETHRESHOLD = 2;
        private const int DEFAULTSMALLTIMETHRESHOLD = 2;
        private const double DEFAULTLARGEDISTANCETHRESHOLD = 100;
        /// <summary>
        /// Assigned only in the static constructor, so Serialize and Deserialize use the same path
        /// for the life of the process.
        /// </summary>
        private static string ConfigFile;
        private double _SmallSegmentDistanceThreshold = DEFAULTSMALLDISTANCETHRESHOLD;
        private long _SmallSegmentTimeThreshold = DEFAULTSMALLTIMETHRESHOLD;
        private double _LargeSegmentDistanceThreshold = DEFAULTLARGEDISTANCETHRESHOLD;

        static Configuration()
        {
            ConfigFile = "";
            string home = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Resolves to the Personal folder plus the product name and ".xml"; for example, a
            // product named App gives <Personal>\App.xml. The empty assignment above is replaced
            // at once.
            ConfigFile = Path.Combine(home, Application.ProductName + ".xml");
        }

        public static void Serialize(Configuration c)
        {
            XmlSerializer serializer = new XmlSerializer(c.GetType());
            // File.CreateText truncates any existing file, so each save replaces the earlier
            // settings instead of merging with them.
            StreamWriter writer = File.CreateText(ConfigFile);
            serializer.Serialize(writer, c);
            writer.Flush();
            writer.Close();
        }

        public static Configuration Deserialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            StreamReader reader;
            try
            {
                reader = File.OpenText(ConfigFile);
            }
            catch (FileNotFoundException)
            {
                return new Configuration();
            }
            // XmlSerializer restores values through the public setters, so only those three
            // properties persist.
            // The file is closed also when its XML can't be read.
            Configuration c;
            try
            {
                c = (Configuration)serializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }
            return c;
        }

        public void UseDefaults()
        {
            this.SmallSegmentDistanceThreshold = DEFAULTSMALLDISTANCETHRESHOLD;
            this.SmallSegmentTimeThreshold = DEFAULTSMALLTIMETHRESHOLD;
            this.LargeSegmentDistanceThreshold = DEFAULTLARGEDISTANCETHRESHOLD;
        }

        public double SmallSegmentDistanceThreshold
        {
            set
            { _SmallSegmentDistanceThreshold = value; }
            get
            { return _SmallSegmentDistanceThreshold; }
        }

        public long SmallSegmentTimeThreshold
        {
            set
            { _SmallSegmentTimeThreshold = value; }
            get
            { return _SmallSegmentTimeThreshold; }
        }

        public double LargeSegmentDistanceThreshold
        {
            set
            { _LargeSegmentDistanceThreshold = value; }
            get
            { return _LargeSegmentDistanceThreshold; }
        }
    }
}
