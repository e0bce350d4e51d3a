/*
 * Binds three ProjectInfo rows to an UltraGrid in the order 300, 5, 40, puts DiskUsageComparer on
 * the ProjectName column and sorts it ascending, expecting the rows to follow disk usage rather
 * than the column's own text.
 */
using System.ComponentModel;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using Xunit;

namespace Tests
{
    public class DiskUsageComparerTests
    {
        [Fact]
        public void AColumnWithTheComparerSortsRowsByDiskUsage()
        {
            using (var grid = new UltraGrid())
            {
                grid.DataSource = new BindingList<ProjectInfo>(new[] { 300L, 5L, 40L }.Select(size => new ProjectInfo { ProjectName = "P" + size, DiskUsage = size }).ToList());
                var column = grid.DisplayLayout.Bands[0].Columns["ProjectName"];
                column.SortComparer = new DiskUsageComparer();
                column.SortIndicator = SortIndicator.Ascending;

                // Sorting the names as plain text would give P300, P40, P5 instead.
                Assert.Equal(new[] { "P5", "P40", "P300" }, grid.Rows.Select(r => ((ProjectInfo)r.ListObject).ProjectName));
            }
        }
    }
}
