// Stand-in for the Infragistics grid cell: see the README.
namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridCell
    {
        public UltraGridRow Row { get; internal set; }
        public object Value { get; set; }
    }
}
