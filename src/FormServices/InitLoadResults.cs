using System.Drawing;

namespace TORLATIX.ValvaRia.WebIntegration.UI.FormServices
{
    /// <summary>
    /// Represents the result of checking license status for display.
    /// </summary>
    internal struct LicenseStatusResult
    {
        /// <summary>
        /// The message to display, if any.
        /// </summary>
        public string? Message;

        /// <summary>
        /// Whether the panel should be shown.
        /// </summary>
        public bool ShowPanel;

        /// <summary>
        /// Whether the method should return early (skip normal display logic).
        /// </summary>
        public bool ShouldReturn;
    }

    /// <summary>
    /// Represents the result of checking cache space usage.
    /// </summary>
    internal struct SpaceUsageResult
    {
        /// <summary>
        /// The percentage of cache space used.
        /// </summary>
        public int Percentage;

        /// <summary>
        /// The color indicating the severity level.
        /// </summary>
        public Color Color;

        /// <summary>
        /// The formatted text to display.
        /// </summary>
        public string FormattedText;
    }
}
