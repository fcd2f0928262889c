// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI): the controls and bands that
// Zaldeno.Reporting, its example and its tests use. Tables lay out their rows and cells by weight.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    public class PrintOnPageEventArgs : System.EventArgs
    {
        public PrintOnPageEventArgs(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public int PageIndex { get; private set; }
    }

    public class StylePriority
    {
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseFont { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        //----------------------------------------------------------------------
        public void AddRange(XRControl[] controls)
        //----------------------------------------------------------------------
        {
            foreach (XRControl control in controls)
            {
                Add(control);
            }
        }
    }

    public class XRControl : Component
    {
        private Size size;
        private readonly XRControlCollection controls = new XRControlCollection();
        private readonly StylePriority stylePriority = new StylePriority();

        public event PrintEventHandler BeforePrint;
        public event PrintOnPageEventHandler PrintOnPage;

        public string Name { get; set; }
        public string Text { get; set; } = string.Empty;
        public Font Font { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Point Location { get; set; }
        public XRControlCollection Controls { get { return controls; } }
        public StylePriority StylePriority { get { return stylePriority; } }

        public Size Size
        {
            get { return size; }
            set
            {
                size = value;
                ArrangeControls();
            }
        }

        public int Width
        {
            get { return size.Width; }
            set { Size = new Size(value, size.Height); }
        }

        public int Height
        {
            get { return size.Height; }
            set { Size = new Size(size.Width, value); }
        }

        #region Methods
        //----------------------------------------------------------------------
        internal void RaiseBeforePrint()
        //----------------------------------------------------------------------
        {
            if (BeforePrint != null)
            {
                BeforePrint(this, new PrintEventArgs());
            }
        }
        //----------------------------------------------------------------------
        internal void RaisePrintOnPage(int pageIndex)
        //----------------------------------------------------------------------
        {
            // Raised on this control and every control nested in it.
            if (PrintOnPage != null)
            {
                PrintOnPage(this, new PrintOnPageEventArgs(pageIndex));
            }
            foreach (XRControl control in controls)
            {
                control.RaisePrintOnPage(pageIndex);
            }
        }
        //----------------------------------------------------------------------
        protected virtual void ArrangeControls()
        //----------------------------------------------------------------------
        {
        }
        //----------------------------------------------------------------------
        protected void ArrangeByWeight(bool vertical)
        //----------------------------------------------------------------------
        {
            // Each part gets the share of this control's height (rows) or width (cells) that its
            // weight has of all the weights; the edges are rounded down.
            double totalWeight = 0;
            foreach (XRWeightedControl part in controls)
            {
                totalWeight += part.Weight;
            }
            double weightBefore = 0;
            int start = 0;
            foreach (XRWeightedControl part in controls)
            {
                weightBefore += part.Weight;
                int end = (int)((vertical ? Height : Width) * weightBefore / totalWeight);
                part.Location = vertical ? new Point(0, start) : new Point(start, 0);
                part.Size = vertical ? new Size(Width, end - start) : new Size(end - start, Height);
                start = end;
            }
        }
        #endregion
    }

    public class XRWeightedControl : XRControl
    {
        public double Weight { get; set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRControlCollection Rows { get { return Controls; } }

        #region Methods
        //----------------------------------------------------------------------
        public void BeginInit()
        //----------------------------------------------------------------------
        {
        }
        //----------------------------------------------------------------------
        public void EndInit()
        //----------------------------------------------------------------------
        {
            ArrangeControls();
        }
        //----------------------------------------------------------------------
        protected override void ArrangeControls()
        //----------------------------------------------------------------------
        {
            ArrangeByWeight(true);
        }
        #endregion
    }

    public class XRTableRow : XRWeightedControl
    {
        public XRControlCollection Cells { get { return Controls; } }

        //----------------------------------------------------------------------
        protected override void ArrangeControls()
        //----------------------------------------------------------------------
        {
            ArrangeByWeight(false);
        }
    }

    public class XRTableCell : XRWeightedControl
    {
        public bool CanGrow { get; set; }
        public bool WordWrap { get; set; }
        public bool Multiline { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class Band : XRControl
    {
        public bool LockedInUserDesigner { get; set; }
    }

    public class DetailBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }
}
