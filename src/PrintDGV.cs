using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace velleTo
{
    /// <summary>
    /// Prints a grid under a title, on as many pages as it needs, through the print preview.
    /// </summary>
    public static class PrintDGV
    {
        public static void Print_DataGridView(DataGridView dgv, string title)
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = title;
            int nextRow = 0;
            doc.BeginPrint += delegate { nextRow = 0; };
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e) { nextRow = PrintPage(e, dgv, title, nextRow); };
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = doc;
                preview.ShowDialog();
            }
        }

        /// <summary>
        /// Draws the title, the column headers and the rows from firstRow on that fit the page, and
        /// gives the row the next page starts with.
        /// </summary>
        private static int PrintPage(PrintPageEventArgs e, DataGridView dgv, string title, int firstRow)
        {
            Rectangle area = e.MarginBounds;
            List<DataGridViewColumn> columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            float scale = (float)area.Width / Math.Max(1, columns.Sum(c => c.Width));
            using (Font titleFont = new Font(dgv.Font, FontStyle.Bold))
            {
                float y = area.Top;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(e.Graphics) * 2;
                float rowHeight = dgv.Font.GetHeight(e.Graphics) + 6;
                DrawRow(e.Graphics, columns.Select(c => c.HeaderText), columns, scale, area.Left, y, rowHeight, titleFont);
                y += rowHeight;
                int row = firstRow;
                for (; row < dgv.Rows.Count && y + rowHeight <= area.Bottom; row++, y += rowHeight)
                {
                    DataGridViewRow r = dgv.Rows[row];
                    DrawRow(e.Graphics, columns.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)), columns, scale, area.Left, y, rowHeight, dgv.Font);
                }
                e.HasMorePages = row < dgv.Rows.Count;
                return row;
            }
        }

        private static void DrawRow(Graphics g, IEnumerable<string> texts, List<DataGridViewColumn> columns, float scale, float x, float y, float height, Font font)
        {
            int i = 0;
            foreach (string text in texts)
            {
                RectangleF cell = new RectangleF(x, y, columns[i++].Width * scale, height);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(text, font, Brushes.Black, cell);
                x += cell.Width;
            }
        }
    }
}
