using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Zaldeno.Reporting.Tests
{
    public class ReportBaseTests
    {
        #region Test report
        /// <summary>
        /// A report derived from ReportBase, with a Detail band high enough that two records
        /// fill a letter page.
        /// </summary>
        private class ClaimsTestReport : ReportBase
        {
            public ClaimsTestReport(string footnote, int pageWidth)
            {
                cellReportTitle.Text = "Claims Register";
                cellParameters.Text = "Region: North";
                cellFootnote.Text = footnote;
                PageWidth = pageWidth;
                Detail.Height = 400;
                DataSource = new string[] { "claim 1", "claim 2", "claim 3" };
            }
        }
        #endregion

        #region Helpers
        //----------------------------------------------------------------------
        private static List<List<string>> ExportPages(ReportBase report)
        //----------------------------------------------------------------------
        {
            // ExportToText writes a "Page N of M" line before each page's bands.
            string path = Path.GetTempFileName();
            report.ExportToText(path);
            List<List<string>> pages = new List<List<string>>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("Page "))
                {
                    pages.Add(new List<string>());
                }
                pages[pages.Count - 1].Add(line.Trim());
            }
            File.Delete(path);
            return pages;
        }
        //----------------------------------------------------------------------
        private static string ControlLine(List<string> page, string controlName)
        //----------------------------------------------------------------------
        {
            return page.Find(line => line.StartsWith(controlName + " "));
        }
        #endregion

        #region Tests
        //----------------------------------------------------------------------
        [Fact]
        public void EachPageShowsTheCompanyNameAndItsPageNumber()
        //----------------------------------------------------------------------
        {
            List<List<string>> pages = ExportPages(new ClaimsTestReport(string.Empty, 850));

            Assert.Equal(2, pages.Count);
            Assert.EndsWith("\"Zaldeno Insurance Adjusters\"", ControlLine(pages[0], "cellCompanyName"));
            Assert.EndsWith("\"Page:1\"", ControlLine(pages[0], "cellPageInfo"));
            Assert.EndsWith("\"Page:2\"", ControlLine(pages[1], "cellPageInfo"));
        }
        //----------------------------------------------------------------------
        [Fact]
        public void HeaderShowsTheTitleAndParametersThatTheReportSets()
        //----------------------------------------------------------------------
        {
            List<string> page = ExportPages(new ClaimsTestReport(string.Empty, 850))[0];

            Assert.EndsWith("\"Claims Register\"", ControlLine(page, "cellReportTitle"));
            Assert.EndsWith("\"Region: North\"", ControlLine(page, "cellParameters"));
        }
        //----------------------------------------------------------------------
        [Fact]
        public void FooterWithoutFootnoteIsOneRowWithTopBorders()
        //----------------------------------------------------------------------
        {
            List<string> page = ExportPages(new ClaimsTestReport(string.Empty, 850))[0];

            Assert.Equal("PageFooter 0,0 0x16", ControlLine(page, "PageFooter"));
            Assert.Equal("tblPageFooter 0,0 750x16", ControlLine(page, "tblPageFooter"));
            Assert.Null(ControlLine(page, "row1PageFooter"));
            string printTime = ControlLine(page, "cellDateTime").Split('"')[1];
            Assert.True(DateTime.Parse(printTime) > DateTime.Now.AddMinutes(-1));
            Assert.Contains(" [Top] ", ControlLine(page, "cellDateTime"));
            Assert.EndsWith("[Top] \"CONFIDENTIAL\"", ControlLine(page, "cellConfidential"));
            Assert.EndsWith("[Top] \"testserver ClaimsTest\"", ControlLine(page, "cellDatabase"));
            Assert.EndsWith("[Top] \"Page:1\"", ControlLine(page, "cellPageInfo"));
        }
        //----------------------------------------------------------------------
        [Fact]
        public void FooterWithFootnoteKeepsBothRows()
        //----------------------------------------------------------------------
        {
            List<string> page = ExportPages(new ClaimsTestReport("Reserves in US dollars", 850))[0];

            Assert.Equal("tblPageFooter 0,0 750x33", ControlLine(page, "tblPageFooter"));
            Assert.Equal("cellFootnote 0,0 750x16 [Top] \"Reserves in US dollars\"", ControlLine(page, "cellFootnote"));
            foreach (string cellName in new string[] { "cellDateTime", "cellConfidential", "cellDatabase", "cellPageInfo" })
            {
                Assert.DoesNotContain("[", ControlLine(page, cellName));
            }
        }
        //----------------------------------------------------------------------
        [Fact]
        public void LayoutFollowsThePageWidth()
        //----------------------------------------------------------------------
        {
            List<string> page = ExportPages(new ClaimsTestReport(string.Empty, 1100))[0];

            Assert.Equal("tblPageFooter 0,0 1000x16", ControlLine(page, "tblPageFooter"));
            Assert.StartsWith("pbCIALogo 855,0 145x75 ", ControlLine(page, "pbCIALogo"));
            Assert.Equal("tblTitle 0,0 855x75", ControlLine(page, "tblTitle"));
        }
        //----------------------------------------------------------------------
        [Fact]
        public void PrintingTwiceGivesTheSameLayout()
        //----------------------------------------------------------------------
        {
            ClaimsTestReport report = new ClaimsTestReport(string.Empty, 850);
            List<List<string>> firstPages = ExportPages(report);
            List<List<string>> secondPages = ExportPages(report);

            // The print time may have moved on between the two prints.
            Predicate<string> isPrintTime = line => line.StartsWith("cellDateTime ");
            firstPages.ForEach(page => page.RemoveAll(isPrintTime));
            secondPages.ForEach(page => page.RemoveAll(isPrintTime));
            Assert.Equal(firstPages, secondPages);
        }
        #endregion
    }
}
