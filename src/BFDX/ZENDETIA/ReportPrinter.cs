/*
 * Holds the fonts, print document, title and the item, column and line lists for a printable
 * report. The constructor creates them in a fixed order: InitializeFields fills the readonly and
 * collection fields first, then InitializeDocument builds the string format and names the print
 * document after the title. The title is still empty at that point, so the document name starts
 * empty.
 */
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
            // The readonly fonts can only be passed by ref because this call sits in the
            // constructor, and it must come before InitializeDocument, which reads printDocument
            // and title.
            InitializeFields(ref this.titleFont, ref this.headingFont, ref this.textFont, ref this.printDocument, ref this.title, ref this.items, ref this.columns, ref this.lines);
            this.InitializeDocument();
        }

        private static void InitializeFields(ref Font titleFont, ref Font headingFont, ref Font textFont, ref PrintDocument printDocument, ref string title, ref System.Collections.ArrayList items, ref System.Collections.ArrayList columns, ref List<string> lines)
        {
            // The title is 14-point bold, while headings and body text share 10 points and differ
            // only in weight.
            titleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            headingFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
            textFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
            printDocument = new PrintDocument();
            title = string.Empty;
            items = new System.Collections.ArrayList();
            columns = new System.Collections.ArrayList();
            lines = new List<string>();
        }

        private void InitializeDocument()
        {
            this.stringFormat = new StringFormat();
            // This copies the empty string set by InitializeFields; a later change to title does
            // not change DocumentName.
            this.printDocument.DocumentName = this.title;
        }
    }
}
