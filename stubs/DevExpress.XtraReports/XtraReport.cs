// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.XtraReport): lays the records out
// on pages and writes the document as plain text, one line a control, instead of rendering it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : XRControl, ISupportInitialize
    {
        private readonly List<string> documentLines = new List<string>();
        private object currentRow;

        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public Margins Margins { get; set; } = new Margins();
        public string Bookmark { get; set; }
        public string Version { get; set; }
        public IList DataSource { get; set; }
        public XRControlCollection Bands { get { return Controls; } }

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
        }
        //----------------------------------------------------------------------
        public object GetCurrentRow()
        //----------------------------------------------------------------------
        {
            return currentRow;
        }
        //----------------------------------------------------------------------
        public void CreateDocument()
        //----------------------------------------------------------------------
        {
            RaiseBeforePrint();

            Band pageHeader = null, detail = null, pageFooter = null;
            foreach (Band band in Bands)
            {
                if (band is PageHeaderBand) pageHeader = band;
                else if (band is DetailBand) detail = band;
                else if (band is PageFooterBand) pageFooter = band;
            }

            // Without a data source the Detail band prints once.
            IList records = DataSource != null ? DataSource : new object[] { null };
            int bodyHeight = PageHeight - Margins.Top - Margins.Bottom - pageHeader.Height - pageFooter.Height;
            int recordsPerPage = Math.Max(1, bodyHeight / detail.Height);
            int pageCount = Math.Max(1, (records.Count + recordsPerPage - 1) / recordsPerPage);

            documentLines.Clear();
            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                documentLines.Add(string.Format("Page {0} of {1}", pageIndex + 1, pageCount));
                pageHeader.RaisePrintOnPage(pageIndex);
                WriteControl(pageHeader, 0);
                int lastRecord = Math.Min(records.Count, (pageIndex + 1) * recordsPerPage);
                for (int recordIndex = pageIndex * recordsPerPage; recordIndex < lastRecord; recordIndex++)
                {
                    currentRow = records[recordIndex];
                    detail.RaiseBeforePrint();
                    WriteControl(detail, 0);
                }
                pageFooter.RaisePrintOnPage(pageIndex);
                WriteControl(pageFooter, 0);
            }
            currentRow = null;
        }
        //----------------------------------------------------------------------
        public void ExportToText(string path)
        //----------------------------------------------------------------------
        {
            CreateDocument();
            File.WriteAllLines(path, documentLines);
        }
        //----------------------------------------------------------------------
        private void WriteControl(XRControl control, int depth)
        //----------------------------------------------------------------------
        {
            // name x,y widthxheight [borders] "text", or a picture box's image size
            StringBuilder line = new StringBuilder(new string(' ', depth * 2));
            line.AppendFormat("{0} {1},{2} {3}x{4}", control.Name, control.Location.X, control.Location.Y, control.Width, control.Height);
            if (control.Borders != DevExpress.XtraPrinting.BorderSide.None)
            {
                line.AppendFormat(" [{0}]", control.Borders);
            }
            if (!string.IsNullOrEmpty(control.Text))
            {
                line.AppendFormat(" \"{0}\"", control.Text);
            }
            XRPictureBox pictureBox = control as XRPictureBox;
            if (pictureBox != null && pictureBox.Image != null)
            {
                line.AppendFormat(" image {0}x{1}", pictureBox.Image.Width, pictureBox.Image.Height);
            }
            documentLines.Add(line.ToString());

            foreach (XRControl child in control.Controls)
            {
                WriteControl(child, depth + 1);
            }
        }
        #endregion
    }
}
