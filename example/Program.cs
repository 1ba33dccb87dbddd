/*
 * Opens the database file named by the first argument, or the sample path when there is none, and
 * prints it from the top down: the database name, each level's scale range, then each dataset with
 * its header level and boundaries, its objects and each object's attribute values. Each loop asks
 * Next for one item at a time and stops at the first nonzero result. StubCursor returns that
 * result as S_FALSE, with a null item, at the end.
 */
using System;

using LorveDex.GeoDatabase.Stubs;
using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Example
{
    /// <summary>
    /// Opens a data file through the stand-in server and prints what it reads through the project's interfaces.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            // The stand-in takes the place of COM activation of the native server.
            IGeoDatabase database = new StubDatabase();
            // Initialize must run first. Until then the database holds an empty data file, so
            // every count below is zero and the name is null.
            database.Initialize(args.Length > 0 ? args[0] : "stubs/sample.json");
            Console.WriteLine("Database: " + database.Name);

            // The array is sized to the level count, so the copy fills all of it and the returned
            // fetched count goes unused. With no levels, nothing is printed.
            GDB_LEVEL_DESCRIPTION[] levels = new GDB_LEVEL_DESCRIPTION[database.GetLevelsNumber()];
            database.GetLevelsDescription((UInt32)levels.Length, out UInt32 fetched, levels);
            foreach (GDB_LEVEL_DESCRIPTION level in levels)
                Console.WriteLine("Level {0}: scales 1:{1} to 1:{2}", level.Level, level.MinScale, level.MaxScale);

            IGeoDataSetIterator dataSets = database.CreateDataSetIterator();
            while (dataSets.NextIGeoDataSet(1, out IGeoDataSet dataSet, out fetched) == 0)
            {
                CDataSetDescriptorCM93V3 header = (CDataSetDescriptorCM93V3)dataSet.Header;
                GeoRect bounds = dataSet.Boundaries;
                Console.WriteLine("Dataset {0}: scale 1:{1}, level {2}, boundaries {3}..{4} E, {5}..{6} N",
                    dataSet.Name, dataSet.Scale, header.Level, bounds.Left, bounds.Right, bounds.Bottom, bounds.Top);

                IGeoObjectIterator objects = dataSet.CreateObjectIterator();
                while (objects.Next(1, out IGeoObject geoObject, out fetched) == 0)
                {
                    // Write leaves the line open so that the attribute pairs follow on it, and the
                    // WriteLine after the loop ends it.
                    Console.Write("  Object {0}: class {1}, {2}", geoObject.GUID, geoObject.ClassCode, geoObject.MetricsType);
                    geoObject.EnumAttributes(out IEnumGeoAttribute attributes);
                    while (attributes.Next(1, out IGeoAttribute attribute, out fetched) == 0)
                    {
                        attribute.VariantValue(out Object value);
                        Console.Write(", {0} = {1}", attribute.ClassCode, value);
                    }
                    Console.WriteLine();
                }
            }
        }
    }
}
