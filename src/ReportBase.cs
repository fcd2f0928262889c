/*
 * Provides a DevExpress report base class with a fixed page layout. The header band holds a title
 * table (company name, report title, parameters), a logo, and a bordered header table. The footer
 * band holds an optional footnote row, plus a row with the print time, a "CONFIDENTIAL" label, the
 * server and database names, and the page number. The layout is designed for an 850-wide page with
 * 50 margins. At BeforePrint, SetControls resizes and repositions the controls for the actual page
 * width and margins. Subclasses fill the protected cells, and cellFootnote must be set before
 * BeforePrint because that is when its emptiness is checked.
 */
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Zaldeno.Reporting
{
	public class ReportBase : XtraReport
	{
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable tblTitle;
        private DevExpress.XtraReports.UI.XRTableRow rowCompanyName;
        private DevExpress.XtraReports.UI.XRTableCell cellCompanyName;
        private DevExpress.XtraReports.UI.XRTableRow rowReportTitle;
        /// <summary>
        /// Protected bands and cells are what subclasses fill or extend, while the private controls
        /// are laid out only by SetControls.
        /// </summary>
        protected DevExpress.XtraReports.UI.XRTableCell cellReportTitle;
        protected DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTableRow rowReportParameters;
        protected DevExpress.XtraReports.UI.XRTableCell cellParameters;
        protected DevExpress.XtraReports.UI.XRTable tblBaseHeader;
        protected DevExpress.XtraReports.UI.XRTableRow rowBaseHeader;
        protected DevExpress.XtraReports.UI.XRTableCell cellBaseHeader1;
        private DevExpress.XtraReports.UI.XRPictureBox pbCIALogo;
        private DevExpress.XtraReports.UI.XRTable tblPageFooter;
        private DevExpress.XtraReports.UI.XRTableRow row1PageFooter;
        private DevExpress.XtraReports.UI.XRTableRow row2PageFooter;
        private DevExpress.XtraReports.UI.XRTableCell cellDateTime;
        private DevExpress.XtraReports.UI.XRTableCell cellConfidential;
        private DevExpress.XtraReports.UI.XRTableCell cellPageInfo;
        private DevExpress.XtraReports.UI.XRTableCell cellDatabase;
        protected DevExpress.XtraReports.UI.DetailBand Detail;
        protected DevExpress.XtraReports.UI.XRTableCell cellFootnote;
        private System.ComponentModel.IContainer components = null;

		#region Constructor
		public ReportBase()
		{
			// Builds every band and control and wires the BeforePrint and PrintOnPage handlers.
			InitializeComponent();
		}
		#endregion

        #region Event Handlers
        /// <summary>
        /// Runs once before the report document is built, so layout follows any page or margin
        /// changes a subclass made earlier.
        /// </summary>
        private void BaseReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            SetControls();
        }
        #endregion

        #region Methods
        //----------------------------------------------------------------------
        private void SetControls()
        //----------------------------------------------------------------------
        {
            // set width of page footer
            int tableWidth = PageWidth - Margins.Right - Margins.Left;
            
            // With the defaults, 850 - 50 - 50 = 750, which matches the designed footer width.
            tblPageFooter.Width = tableWidth;

            // Stamped once per document build, in the current culture's format, so every page
            // shows the same time.
            cellDateTime.Text = DateTime.Now.ToString();
            // A missing app setting comes back as null, which concatenates as empty, so the cell
            // would show just a space.
            cellDatabase.Text = System.Configuration.ConfigurationSettings.AppSettings["CPSServer"] + " " + System.Configuration.ConfigurationSettings.AppSettings["CPSDB"];
            
            // remove Footnote row if not used
            if (cellFootnote.Text == string.Empty)
            {
                // The row may already be gone if SetControls runs again on the same instance.
                if ( tblPageFooter.Controls.Contains(row1PageFooter) )
                    tblPageFooter.Controls.Remove(row1PageFooter);
                // Both footer rows have weight 1, so the removed row's height equals the height of
                // the remaining row.
                tblPageFooter.Size = new System.Drawing.Size(tableWidth, row1PageFooter.Height);
                // Shrinks the band to the single-row table so no blank strip is left under the
                // footer.
                PageFooter.Height  = tblPageFooter.Size.Height;

                // add a top border to the remaining footer row
                foreach (XRControl control in row2PageFooter.Controls)
                {
                    // The footnote cell carried the footer's top rule, so the remaining cells take
                    // it over.
                    control.Borders = BorderSide.Top;
                }
            }
            else
            {
                // page footer is two lines
                cellFootnote.Size = new System.Drawing.Size(tableWidth, cellFootnote.Size.Height);
            }

            // position logo at the upper right corner
            pbCIALogo.Location = new System.Drawing.Point(tableWidth - pbCIALogo.Size.Width, pbCIALogo.Location.Y);

            // adjust size of table to accommodate logo
            tblTitle.Size = new System.Drawing.Size(pbCIALogo.Location.X, tblTitle.Size.Height);
        }
        //----------------------------------------------------------------------------------------
        private void cellPageInfo_PrintOnPage(object sender, PrintOnPageEventArgs e)
        //----------------------------------------------------------------------------------------
        {
            // PageIndex is zero-based, so index 1233 prints "Page:1,234".
            cellPageInfo.Text = string.Format("Page:{0:#,0}", e.PageIndex + 1);
        }	
        //----------------------------------------------------------------------
        private void Detail_BeforePrint(object sender,System.Drawing.Printing.PrintEventArgs e)
        //----------------------------------------------------------------------
        {        
        }
        #endregion

        #region Designer generated code
        //----------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        //----------------------------------------------------------------------
        {
            // components is never assigned by InitializeComponent, so this branch only runs if
            // something else sets it.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        //----------------------------------------------------------------------
        private void InitializeComponent()
        //----------------------------------------------------------------------
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBase));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.tblBaseHeader = new DevExpress.XtraReports.UI.XRTable();
            this.rowBaseHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellBaseHeader1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblTitle = new DevExpress.XtraReports.UI.XRTable();
            this.rowCompanyName = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCompanyName = new DevExpress.XtraReports.UI.XRTableCell();
            this.rowReportTitle = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellReportTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.rowReportParameters = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellParameters = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbCIALogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.tblPageFooter = new DevExpress.XtraReports.UI.XRTable();
            this.row1PageFooter = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellFootnote = new DevExpress.XtraReports.UI.XRTableCell();
            this.row2PageFooter = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellDateTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellConfidential = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDatabase = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPageInfo = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.tblBaseHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPageFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Detail.Height = 56;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 0, 0, 100F);
            this.Detail.StylePriority.UseBorders = false;
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.StylePriority.UseTextAlignment = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                             this.tblBaseHeader,
                                                                                             this.tblTitle,
                                                                                             this.pbCIALogo});
            this.PageHeader.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.PageHeader.Height = 125;
            this.PageHeader.LockedInUserDesigner = true;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 0, 0, 100F);
            this.PageHeader.StylePriority.UseFont = false;
            this.PageHeader.StylePriority.UsePadding = false;
            this.PageHeader.StylePriority.UseTextAlignment = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tblBaseHeader
            // 
            this.tblBaseHeader.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.tblBaseHeader.BorderWidth = 2;
            this.tblBaseHeader.Location = new System.Drawing.Point(0, 75);
            this.tblBaseHeader.Name = "tblBaseHeader";
            this.tblBaseHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
                                                                                            this.rowBaseHeader});
            this.tblBaseHeader.Size = new System.Drawing.Size(750, 50);
            this.tblBaseHeader.StylePriority.UseBorders = false;
            this.tblBaseHeader.StylePriority.UseBorderWidth = false;
            // 
            // rowBaseHeader
            // 
            this.rowBaseHeader.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                             this.cellBaseHeader1});
            this.rowBaseHeader.Name = "rowBaseHeader";
            this.rowBaseHeader.Weight = 6;
            // 
            // cellBaseHeader1
            // 
            this.cellBaseHeader1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
                | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellBaseHeader1.Name = "cellBaseHeader1";
            this.cellBaseHeader1.StylePriority.UseBorders = false;
            this.cellBaseHeader1.Weight = 1;
            // 
            // tblTitle
            // 
            this.tblTitle.Location = new System.Drawing.Point(0, 0);
            this.tblTitle.Name = "tblTitle";
            this.tblTitle.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
                                                                                       this.rowCompanyName,
                                                                                       this.rowReportTitle,
                                                                                       this.rowReportParameters});
            this.tblTitle.Size = new System.Drawing.Size(605, 75);
            // 
            // rowCompanyName
            // 
            this.rowCompanyName.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                               this.cellCompanyName});
            this.rowCompanyName.Name = "rowCompanyName";
            this.rowCompanyName.Weight = 0.25333333333333335;
            // 
            // cellCompanyName
            // 
            this.cellCompanyName.CanGrow = false;
            this.cellCompanyName.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.cellCompanyName.Name = "cellCompanyName";
            this.cellCompanyName.StylePriority.UseFont = false;
            this.cellCompanyName.StylePriority.UseTextAlignment = false;
            this.cellCompanyName.Text = "Zaldeno Insurance Adjusters";
            this.cellCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellCompanyName.Weight = 1;
            this.cellCompanyName.WordWrap = false;
            // 
            // rowReportTitle
            // 
            this.rowReportTitle.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                               this.cellReportTitle});
            this.rowReportTitle.Name = "rowReportTitle";
            this.rowReportTitle.Weight = 0.25333333333333335;
            // 
            // cellReportTitle
            // 
            this.cellReportTitle.CanGrow = false;
            this.cellReportTitle.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cellReportTitle.Name = "cellReportTitle";
            this.cellReportTitle.StylePriority.UseFont = false;
            this.cellReportTitle.StylePriority.UseTextAlignment = false;
            this.cellReportTitle.Text = "cellReportTitle";
            this.cellReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellReportTitle.Weight = 1;
            this.cellReportTitle.WordWrap = false;
            // 
            // rowReportParameters
            // 
            this.rowReportParameters.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                                    this.cellParameters});
            this.rowReportParameters.Name = "rowReportParameters";
            this.rowReportParameters.Weight = 0.49333333333333335;
            // 
            // cellParameters
            // 
            this.cellParameters.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cellParameters.Multiline = true;
            this.cellParameters.Name = "cellParameters";
            this.cellParameters.StylePriority.UseFont = false;
            this.cellParameters.StylePriority.UseTextAlignment = false;
            this.cellParameters.Text = "cellParameters";
            this.cellParameters.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.cellParameters.Weight = 1;
            // 
            // pbCIALogo
            // 
            this.pbCIALogo.Image = ((System.Drawing.Image)(resources.GetObject("pbCIALogo.Image")));
            this.pbCIALogo.Location = new System.Drawing.Point(605, 0);
            this.pbCIALogo.Name = "pbCIALogo";
            this.pbCIALogo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pbCIALogo.Size = new System.Drawing.Size(145, 75);
            this.pbCIALogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.pbCIALogo.StylePriority.UsePadding = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageFooter.BorderWidth = 1;
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                            this.tblPageFooter});
            this.PageFooter.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.PageFooter.Height = 33;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 0, 0, 100F);
            this.PageFooter.StylePriority.UseBorders = false;
            this.PageFooter.StylePriority.UseBorderWidth = false;
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.StylePriority.UsePadding = false;
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblPageFooter
            // 
            this.tblPageFooter.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tblPageFooter.Location = new System.Drawing.Point(0, 0);
            this.tblPageFooter.Name = "tblPageFooter";
            this.tblPageFooter.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
                                                                                            this.row1PageFooter,
                                                                                            this.row2PageFooter});
            this.tblPageFooter.Size = new System.Drawing.Size(750, 33);
            this.tblPageFooter.StylePriority.UseBorders = false;
            // 
            // row1PageFooter
            // 
            this.row1PageFooter.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                              this.cellFootnote});
            this.row1PageFooter.Name = "row1PageFooter";
            this.row1PageFooter.Weight = 1;
            // 
            // cellFootnote
            // 
            this.cellFootnote.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.cellFootnote.Name = "cellFootnote";
            this.cellFootnote.StylePriority.UseBorders = false;
            this.cellFootnote.Weight = 3;
            // 
            // row2PageFooter
            // 
            this.row2PageFooter.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                              this.cellDateTime,
                                                                                              this.cellConfidential,
                                                                                              this.cellDatabase,
                                                                                              this.cellPageInfo});
            this.row2PageFooter.Name = "row2PageFooter";
            this.row2PageFooter.Weight = 1;
            // 
            // cellDateTime
            // 
            this.cellDateTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellDateTime.Name = "cellDateTime";
            this.cellDateTime.StylePriority.UseBorders = false;
            this.cellDateTime.Weight = 1.1;
            // 
            // cellConfidential
            // 
            this.cellConfidential.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellConfidential.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cellConfidential.Name = "cellConfidential";
            this.cellConfidential.StylePriority.UseBorders = false;
            this.cellConfidential.StylePriority.UseFont = false;
            this.cellConfidential.StylePriority.UseTextAlignment = false;
            this.cellConfidential.Text = "CONFIDENTIAL";
            this.cellConfidential.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellConfidential.Weight = 0.8;
            // 
            // cellDatabase
            // 
            this.cellDatabase.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.cellDatabase.Name = "cellDatabase";
            this.cellDatabase.StylePriority.UseFont = false;
            this.cellDatabase.StylePriority.UseTextAlignment = false;
            this.cellDatabase.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellDatabase.Weight = 0.7999999999999999;
            // 
            // cellPageInfo
            // 
            this.cellPageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellPageInfo.Name = "cellPageInfo";
            this.cellPageInfo.StylePriority.UseBorders = false;
            this.cellPageInfo.StylePriority.UseTextAlignment = false;
            this.cellPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellPageInfo.Weight = 0.3;
            this.cellPageInfo.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.cellPageInfo_PrintOnPage);
            // 
            // ReportBase
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                         this.Detail,
                                                                         this.PageHeader,
                                                                         this.PageFooter});
            this.Bookmark = "Table of Contents";
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.Name = "ReportBase";
            this.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 0, 0, 100F);
            this.PageHeight = 1100;
            this.PageWidth = 850;
            this.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Version = "8.3";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BaseReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.tblBaseHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPageFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
