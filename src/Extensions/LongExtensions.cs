/*
 * Formats a byte count as a readable size string in 1024-based units, up to two decimals.
 */
using System;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Extensions
{
    public static class LongExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BytesToSizeString(this long val)
        {
            string s = string.Empty;
            string[] sizeNames = { "B", "KB", "MB", "GB", "TB" };
            // Zero or negative input returns the empty string.
            if (val > 0)
            {
                // Picks the unit by base-1024 logarithm: 1536 gives 1.06, floored to 1, so 1.5 KB.
                int order = (int)Math.Floor(Math.Log(val) / Math.Log(1024));
                s = string.Format("{0:0.##}", val / Math.Pow(1024, order)) + " " + sizeNames[order];
            }
            return s;
        }
    }
}
