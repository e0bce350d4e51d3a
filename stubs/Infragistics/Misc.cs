// Stands in for the Infragistics control suite: panel, button, label, group box and layout manager.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A panel whose children go into ClientArea, which fills it.</summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; }

        // ClientArea takes the panel's size at once, before layout docks it, so that the designer's
        // anchored children keep the margins they were placed with.
        protected override void OnSizeChanged(System.EventArgs e)
        {
            ClientArea.Size = ClientSize;
            base.OnSizeChanged(e);
        }

        public ScrollBarVisibility HorizontalScrollProperties { get; } = new ScrollBarVisibility();

        public override bool AutoScroll
        {
            get => ClientArea.AutoScroll;
            set => ClientArea.AutoScroll = value;
        }
    }

    public class ScrollBarVisibility
    {
        public bool Visible { get; set; }
    }

    public class UltraButton : Button
    {
        private Infragistics.Win.Appearance appearance;

        public UltraButton() { UseVisualStyleBackColor = true; }

        public Infragistics.Win.Appearance Appearance
        {
            get => appearance ??= new Infragistics.Win.Appearance();
            set
            {
                appearance = value;
                Image = (value?.Image as Image) ?? Image;
                ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                value?.ApplyTo(this);
            }
        }

        public Size ImageSize { get; set; }
    }

    public class UltraLabel : Label
    {
        private Infragistics.Win.Appearance appearance;

        public Infragistics.Win.Appearance Appearance
        {
            get => appearance ??= new Infragistics.Win.Appearance();
            set
            {
                appearance = value;
                if (value == null)
                    return;
                TextAlign = value.ContentAlignment();
                if (value.Image is Image image)
                {
                    Image = image;
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
                value.ApplyTo(this);
            }
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Lays nothing out: the controls keep the bounds the designer gave them.</summary>
    public class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        public UltraGridBagLayoutManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
