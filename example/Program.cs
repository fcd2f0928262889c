using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.UI;

namespace Zaldeno.Reporting.Example
{
    /// <summary>
    /// A report derived from ReportBase: the column headings in the base header, one claim a line
    /// in the Detail band.
    /// </summary>
    public class ClaimsReport : ReportBase
    {
        private XRTable tblClaim;
        private XRTableRow rowClaim;
        private XRTableCell cellClaim;

        #region Constructor
        public ClaimsReport(string columnHeadings, string parameters, string footnote)
        {
            cellReportTitle.Text = "Open Claims Register";
            cellParameters.Text = parameters;
            cellBaseHeader1.Text = columnHeadings;
            cellFootnote.Text = footnote;

            cellClaim = new XRTableCell();
            cellClaim.Name = "cellClaim";
            cellClaim.Weight = 1;
            rowClaim = new XRTableRow();
            rowClaim.Name = "rowClaim";
            rowClaim.Weight = 1;
            rowClaim.Cells.AddRange(new XRTableCell[] { cellClaim });
            tblClaim = new XRTable();
            tblClaim.Name = "tblClaim";
            tblClaim.Rows.AddRange(new XRTableRow[] { rowClaim });
            tblClaim.Size = new Size(750, 20);
            Detail.Controls.AddRange(new XRControl[] { tblClaim });
            Detail.BeforePrint += new PrintEventHandler(this.Detail_BeforePrint);
        }
        #endregion

        #region Event Handlers
        //----------------------------------------------------------------------
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        //----------------------------------------------------------------------
        {
            cellClaim.Text = (string)GetCurrentRow();
        }
        #endregion
    }

    public static class Program
    {
        //----------------------------------------------------------------------
        public static void Main(string[] args)
        //----------------------------------------------------------------------
        {
            // args: the claims file (column headings, then one claim a line), the output file,
            // and the footnote (optional).
            string[] lines = File.ReadAllLines(args[0]);
            List<string> claims = new List<string>(lines);
            claims.RemoveAt(0);
            string footnote = args.Length > 2 ? args[2] : string.Empty;
            string parameters = string.Format("File: {0}   Claims: {1}", Path.GetFileName(args[0]), claims.Count);

            ClaimsReport report = new ClaimsReport(lines[0], parameters, footnote);
            report.DataSource = claims;
            report.ExportToText(args[1]);
        }
    }
}
