using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BFDX.ZENDETIA
{
    internal sealed partial class ReportPrinter
    {
        private readonly Font titleFont;

        private readonly Font headingFont;

        private readonly Font textFont;

        private StringFormat stringFormat;

        private PrintDocument printDocument;

        private int currentPage;

        private bool hasMorePages;

        private int currentLine;

        private int currentItem;

        private string title;

        private System.Collections.ArrayList items;

        private System.Collections.ArrayList columns;

        private List<string> lines;

        public ReportPrinter()
        {
            // Readonly fonts may be passed by ref only inside a constructor, so this call cannot
            // move to a helper method outside it.
            InitializeFields(ref this.titleFont, ref this.headingFont, ref this.textFont, ref this.printDocument, ref this.title, ref this.items, ref this.columns, ref this.lines);
            this.InitializeDocument();
        }
    }
}
