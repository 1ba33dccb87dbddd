/*
 * Exposes one numeric property id as a public static field.
 */
using System;

namespace LorveDex.GeoDatabase
{
    public class GeoPropertiesIDs
    {
        /// <summary>
        /// Not readonly, so any assignment changes the value every later reader sees.
        /// </summary>
        public static Int32 PR_PRSP = 4;
    }
}
