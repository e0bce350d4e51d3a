/*
 * Orders two grid cells by the DiskUsage value of their rows, ignoring the cells' own values.
 */
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
  class DiskUsageComparer : IComparer
  {
    int IComparer.Compare(object x, object y)
    {
      var cell1 = (UltraGridCell)x;
      var cell2 = (UltraGridCell)y;

      // Unboxing needs a boxed long exactly; a null or int value throws here.
      var disk1 = (long)cell1.Row.Cells["DiskUsage"].Value;
      var disk2 = (long)cell2.Row.Cells["DiskUsage"].Value;
      return disk1.CompareTo(disk2);
    }
  }
}
