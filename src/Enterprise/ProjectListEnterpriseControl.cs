/*
 * Adds a logout button to the group headers of an Infragistics explorer bar. The creation filter
 * runs each time a group header's child elements are built. It appends a borderless button that
 * shows a stretched exit icon at the right end of the header. Clicks on that button are forwarded
 * to the action passed to the filter's constructor. A small ToolTipItem supplies the button's
 * hover text when a tooltip string is given.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.ComponentModel;
using System.Drawing;



namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    /// <summary>
    /// Control for displaying enterprise projects in an explorer bar.
    /// Extends the base UltraExplorerBar with enterprise-specific functionality.
    /// </summary>
    public class ProjectListEnterpriseControl : UltraExplorerBar
    {
        public ProjectListEnterpriseControl()
        {
            if (!DesignMode &&
                LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
            {

            }
        }
    }



    /// <summary>
    /// Filter that adds circular logout button to the group headers.
    /// This keeps the UI injection isolated from the main explorer bar portal.
    /// </summary>
    internal class ProjectListEnterpriseLogOutButtonCreatingFilter : IUIElementCreationFilter
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.ProjectListEnterpriseLogOutButtonCreatingFilter";
        readonly string ButtonTooltipText = "";
        readonly Action<object, UIElementEventArgs>? ButtonClick = null;



        /// <summary>
        /// Tooltip text is resolved once, from Core.Translation.Tip using this class name and key
        /// with an English default, and then shared by every button the filter creates. Adding to
        /// the null delegate leaves ButtonClick equal to buttonClickAction.
        /// </summary>
        public ProjectListEnterpriseLogOutButtonCreatingFilter(Action<object, UIElementEventArgs> buttonClickAction)
        {
            ButtonTooltipText = Core.Translation.Tip(CLASS_NAME, "logOutEnterpriseTooltip", "Log out of Enterprise System");
            ButtonClick += buttonClickAction;
        }



        /// <summary>
        /// No pre-creation logic needed for this filter.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the explorer bar build the header's normal children; this
            // filter only adds to them afterwards.
            return false;
        }



        /// <summary>
        /// Called after child elements are created.
        /// Identifies and decorates the group header with the custom logout button.
        /// </summary>
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is UltraExplorerBarGroupHeaderUIElement itemHeader)
            {
                // Header elements can be rebuilt or re-processed, so an existing custom button
                // means this header is already decorated, and adding another would stack
                // duplicates.
                if (itemHeader.GetDescendant(typeof(CustomButtonUIElement)) is not null)
                {
                    return;
                }

                // Add the custom button to the group header
                if (itemHeader.GetContext(typeof(UltraExplorerBarGroup)) is UltraExplorerBarGroup group)
                {
                    CustomButtonUIElement logoffButton = new CustomButtonUIElement(itemHeader, string.Empty, ButtonTooltipText);

                    // The lambda reads ButtonClick at click time and skips the call when it is
                    // null.
                    logoffButton.ElementClick += (object? sender, UIElementEventArgs args) =>
                    {
                        if (ButtonClick is not null)
                        {
                            ButtonClick(sender, args);
                        }
                    };

                    Rectangle headerRect = itemHeader.RectInsideBorders;
                    // The button is right-aligned and twice as wide as the header is tall. For
                    // example, with borders at X=0, Y=0, width 200 and height 20, the button spans
                    // X=160 to 200, with width 40 and height 19.
                    logoffButton.Rect = new Rectangle(headerRect.Right - headerRect.Height * 2,
                                                        headerRect.Y,
                                                        headerRect.Height * 2,
                                                        headerRect.Height - 1);

                    itemHeader.ChildElements.Add(logoffButton);
                }
            }
        }

    }



    /// <summary>
    /// Custom circular button UI element for the group header close button.
    /// </summary>
    internal class CustomButtonUIElement : ButtonUIElement
    {
        public CustomButtonUIElement(UIElement parent, string text, string? tooltiptext = null)
            : base(parent)
        {
            Text = text;
            // The icon is stretched over the button rectangle as a background image. With a
            // transparent back color, only the icon is visible, drawn at alpha level 200.
            Appearance = new Infragistics.Win.Appearance
            {
                ImageBackground = global::ValvaRia.SharedResources.Resources.Icon16x16("general_exit"),
                ImageBackgroundStyle = ImageBackgroundStyle.Stretched
            };
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.BackColorAlpha = Alpha.Transparent;
            Appearance.ImageBackgroundAlpha = Alpha.UseAlphaLevel;
            Appearance.AlphaLevel = (short)200;
            Appearance.BackGradientStyle = GradientStyle.Horizontal;
            Appearance.Cursor = System.Windows.Forms.Cursors.Hand;

            // A null, empty or whitespace tooltip leaves ToolTipItem unset, so no tooltip is
            // shown.
            if (!string.IsNullOrWhiteSpace(tooltiptext))
            {
                ToolTipItem = new ToolTipItem(string.Empty, tooltiptext);
            }
        }
        public override Infragistics.Win.UIElementButtonStyle ButtonStyle => UIElementButtonStyle.Borderless;

        /// <summary>
        /// Returning false means no theme-based drawing is done, so the borderless style and the
        /// appearance set above determine the look.
        /// </summary>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            return false;
        }
        protected override void OnClick()
        {
            base.OnClick();
        }
    }

    /// <summary>
    /// Basic tooltip item for UI elements.
    /// </summary>
    internal class ToolTipItem : IToolTipItem
    {
        private readonly string m_toolTipTitle;
        private readonly string m_toolTipText;

        public ToolTipItem(string toolTipTitle, string toolTipText)
        {
            m_toolTipTitle = toolTipTitle;
            m_toolTipText = toolTipText;
        }

        ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            // The default info object is changed in place and returned. The tooltip hides after
            // 2000 ms, and the title is whatever the caller passed, which is empty for the logout
            // button.
            toolTipInfoDefault.AutoPopDelay = 2000;
            toolTipInfoDefault.ToolTipText = m_toolTipText;
            toolTipInfoDefault.Title = m_toolTipTitle;
            return toolTipInfoDefault;
        }
    }
}
