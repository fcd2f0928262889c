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
            public ClaimsTestReport()
            {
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
            return page.Find(delegate(string line) { return line.StartsWith(controlName + " "); });
        }
        #endregion

        #region Tests
        //----------------------------------------------------------------------
        [Fact]
        public void EachPageShowsTheCompanyNameAndItsPageNumber()
        //----------------------------------------------------------------------
        {
            List<List<string>> pages = ExportPages(new ClaimsTestReport());

            Assert.Equal(2, pages.Count);
            Assert.EndsWith("\"Zaldeno Insurance Adjusters\"", ControlLine(pages[0], "cellCompanyName"));
            Assert.EndsWith("\"Page:1\"", ControlLine(pages[0], "cellPageInfo"));
            Assert.EndsWith("\"Page:2\"", ControlLine(pages[1], "cellPageInfo"));
        }
        #endregion
    }
}
