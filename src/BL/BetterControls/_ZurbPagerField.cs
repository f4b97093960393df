/*
 * Pager field for an ASP.NET DataPager that builds its links as a ul.pagination list of
 * li/LinkButton items. CreateDataPagers works out the current page and the page count from the row
 * indices. It then writes a Prev arrow, a window of at most ButtonCount numbered links and a Next
 * arrow. Each link carries a command name ("Prev", "Next" or "Page" with a 1-based number).
 * HandleEvent turns that command back into a start row and calls SetPageProperties on the owning
 * DataPager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;

namespace BL.BetterControls
{
    [ToolboxData("<{0}:_ZurbPagerField runat=server NextText=\"&raquo;\" " +
        "PreviousText=\"&laquo;\" ButtonCount=\"10\"></{0}:_ZurbPagerField>")]
    public class _ZurbPagerField : DataPagerField
    {
       
        private string _previousText = "&laquo;";
        public string PreviousText
        {
            get
            {
                return _previousText;
            }
            set
            {
                _previousText = value;
            }
        }

        private string _nextText = "&raquo;";
        public string NextText
        {
            get
            {
                return _nextText;
            }
            set
            {
                _nextText = value;
            }
        }

        /// <summary>
        /// Used when markup sets no ButtonCount. The toolbox markup above sets 10.
        /// </summary>
        private int _buttonCount = 5;
        public int ButtonCount
        {
            get
            {
                return _buttonCount;
            }
            set
            {
                _buttonCount = value;
            }
        }

        /// <summary>
        /// Creates a copy of the current data pager field. 
        /// </summary>
        /// <returns></returns>
        protected override DataPagerField CreateField()
        {
            // Hands the framework a new instance of this type, starting from the field defaults.
            return new _ZurbPagerField();
        }

        /// <summary>
        /// Creates the numbered buttons in the pager.       
        /// </summary>
        /// <param name="container"></param>
        /// <param name="pages"></param>
        /// <param name="current"></param>
        private void CreatePages(Control container, IEnumerable<int> pages, int current)
        {
           HtmlGenericControl li;
           LinkButton page;
     
           foreach(int p in pages)
           {
               li = new HtmlGenericControl("li");
               page = new LinkButton()
               {
                   Text = p.ToString(),
                   CommandName = "Page",
                   CommandArgument = p.ToString()
               };
               
               // The current page keeps its number but cannot be clicked. Its li gets the class
               // "current" for styling.
               if (p == current)
               {
                   page.Enabled = false;
                   page.CssClass = "disabled";
                   li.Attributes["class"] = "current";
               }

               li.Controls.Add(page);
               container.Controls.Add(li);
           }
        }

        private void CreateLink(Control container, string caption, string command, bool enabled)
        {
            HtmlGenericControl li = new HtmlGenericControl("li");
            li.Attributes["class"] = "arrow";

            if (!enabled)
            {                 
                // A disabled arrow ends up with the class "arrow unavailable". Its LinkButton is
                // also disabled, so it posts nothing back.
                li.Attributes["class"] += " unavailable";
            }

            LinkButton lb = new LinkButton()
            {
                Text = caption,
                CommandName = command,
                Enabled = enabled
            };

            if (!enabled)
            {
                lb.CssClass = "disabled";                
            }

            li.Controls.Add(lb);
            container.Controls.Add(li);
        }

        /// <summary>
        /// The CreateDataPagers method is called at data-binding time.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="totalRowCount"></param>
        /// <param name="fieldIndex"></param>
        public override void CreateDataPagers(DataPagerFieldItem container, int startRowIndex, int maximumRows,
             int totalRowCount, int fieldIndex)
        {
            // Both indices are zero-based, and maximumRows must be positive or the division
            // throws. For example, startRowIndex 40 with 10 rows per page gives currentPage 4.
            int currentPage = startRowIndex / maximumRows;
            int totalPages = totalRowCount / maximumRows;

            // This rounds the page count up. With 95 rows and 10 per page, 9 × 10 = 90 < 95, so
            // totalPages becomes 10. With 0 rows it stays 0, no numbers are shown and both arrows
            // are disabled.
            if (totalPages * maximumRows < totalRowCount)
            {
                totalPages++;
            }

            HtmlGenericControl ul = new HtmlGenericControl("ul");
            ul.Attributes["class"] = "pagination";

            container.Controls.Add(ul);

            this.CreateLink(ul, this.PreviousText, "Prev", currentPage > 0);//Create previous button

            // Calculate starting and ending indices.
            int startPage = Math.Max(currentPage - _buttonCount / 2, 0);
            // The window is centred on the current page where possible. With currentPage 4 and
            // ButtonCount 5, startPage is 2 and endPage is 7, which shows pages 3 to 7.
            int endPage = Math.Min(startPage + _buttonCount, totalPages);

             // Calculate number of pages to display. 
            int pages = endPage - startPage;

            // Near the last page the window is pushed left to stay full. With currentPage 9 of 10,
            // the window 7 to 10 holds only 3 pages, so startPage moves to 5 and pages 6 to 10 are
            // shown.
            if (pages < _buttonCount)
            {
                startPage = Math.Max(endPage - _buttonCount, 0);
                pages = endPage - startPage;
            }

            // Page numbers are shifted to 1-based here, which is why HandleEvent subtracts 1.
            this.CreatePages(ul, Enumerable.Range(startPage + 1, pages), currentPage + 1);

            // Next is enabled only when a later page exists; on page 10 of 10 it is disabled.
            this.CreateLink(ul, this.NextText, "Next", currentPage + 1 < totalPages); 
        }

        /// <summary>
        /// The HandleEvent method is called when a command is passed from a child control.
        /// </summary>
        /// <param name="e"></param>
        public override void HandleEvent(CommandEventArgs e)
        {
            // -1 marks "no move", so an unknown command or an out-of-range request leaves the
            // pager as it is.
            int startIndex = -1;
            switch (e.CommandName)
            {
                case ("Prev"):
                    // Prev cannot go below row 0; on the first page nothing happens.
                    if (this.DataPager.StartRowIndex >= this.DataPager.PageSize)
                    {
                        startIndex = this.DataPager.StartRowIndex -
                            this.DataPager.PageSize;
                    }
                    break;
                case ("Next"):
                    // Next moves only if at least one row lies beyond the current page.
                    if ((this.DataPager.StartRowIndex + this.DataPager.PageSize) <
                        this.DataPager.TotalRowCount)
                    {
                        startIndex = this.DataPager.StartRowIndex + this.DataPager.PageSize;
                    }
                    break;
                case ("Page"):
                    int newPage;

                    if (Int32.TryParse(e.CommandArgument.ToString(), out newPage))
                    {
                        // This converts the 1-based page number back into a start row. For
                        // example, page 3 with PageSize 10 starts at row 20.
                        int newStartIndex = ((newPage - 1) * this.DataPager.PageSize);
                        if ((newStartIndex >= 0) ||
                            (newStartIndex < this.DataPager.TotalRowCount))
                        {
                            startIndex = newStartIndex;
                        }
                    }
                    break;
            }

            // Rebinds with the existing MaximumRows, so only the start row changes.
            if (startIndex >= 0)
            {
                this.DataPager.SetPageProperties(startIndex,
                    this.DataPager.MaximumRows, true);
            }
        }
    }
}
