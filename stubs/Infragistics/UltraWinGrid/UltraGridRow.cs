// Stand-in for the Infragistics grid row: see the README.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        public CellsCollection Cells { get; } = new CellsCollection();
    }

    public class CellsCollection
    {
        private readonly Dictionary<string, UltraGridCell> cells = new Dictionary<string, UltraGridCell>();
        public UltraGridCell this[string key] => cells[key];
    }
}
