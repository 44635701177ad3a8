/*
 * Shows a grid as a printed table in a print preview. Print_DataGridView builds a PrintDocument
 * whose PrintPage handler calls PrintPage once per page. A captured local carries the index of the
 * next row from page to page. PrintPage draws the title, a header row and as many data rows as
 * fit, through DrawRow. The visible columns are scaled so that together they span the margin
 * width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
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
            // Printing from the preview runs the document again, so each print pass must start at
            // the first row. Without this reset a second pass would begin after the last row.
            doc.BeginPrint += delegate { nextRow = 0; };
            // The returned index is stored so that the next page continues from the first row not
            // yet drawn.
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
            // The visible columns in the order the grid shows them.
            DataGridViewColumn[] byDisplay = new DataGridViewColumn[dgv.Columns.Count];
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                // DisplayIndex values are distinct and run from 0 to Count-1, so each slot gets
                // exactly one column.
                byDisplay[c.DisplayIndex] = c;
            }
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            int width = 0;
            foreach (DataGridViewColumn c in byDisplay)
            {
                if (c.Visible)
                {
                    columns.Add(c);
                    width += c.Width;
                }
            }
            // Example: widths 100 and 300 on a 600-wide margin give a scale of 1.5, so the cells
            // are 150 and 450 wide. Math.Max keeps zero visible width from dividing by zero.
            float scale = (float)area.Width / Math.Max(1, width);
            string[] texts = new string[columns.Count];
            using (Font titleFont = new Font(dgv.Font, FontStyle.Bold))
            {
                float y = area.Top;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, area.Left, y);
                // The title takes the height of two lines, which leaves a blank line below it.
                y += titleFont.GetHeight(e.Graphics) * 2;
                float rowHeight = dgv.Font.GetHeight(e.Graphics) + 6;
                for (int i = 0; i < columns.Count; i++)
                {
                    texts[i] = columns[i].HeaderText;
                }
                DrawRow(e.Graphics, texts, columns, scale, area.Left, y, rowHeight, titleFont);
                y += rowHeight;
                int row = firstRow;
                // A row is drawn only if it fits wholly above the bottom margin. The header row is
                // repeated on every page.
                for (; row < dgv.Rows.Count && y + rowHeight <= area.Bottom; row++, y += rowHeight)
                {
                    DataGridViewRow r = dgv.Rows[row];
                    for (int i = 0; i < columns.Count; i++)
                    {
                        // Cells are looked up by each column's Index, because the texts follow
                        // display order.
                        texts[i] = Convert.ToString(r.Cells[columns[i].Index].FormattedValue);
                    }
                    DrawRow(e.Graphics, texts, columns, scale, area.Left, y, rowHeight, dgv.Font);
                }
                // Example: with 50 rows and 20 fitting per page, the pages return 20, 40 and 50.
                // Only the last of these sets HasMorePages to false.
                e.HasMorePages = row < dgv.Rows.Count;
                return row;
            }
        }

        private static void DrawRow(Graphics g, string[] texts, List<DataGridViewColumn> columns, float scale, float x, float y,
            float height, Font font)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                // Each cell's width is the grid width times the scale, and x advances by that
                // width. The text is laid out inside the cell rectangle.
                RectangleF cell = new RectangleF(x, y, columns[i].Width * scale, height);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(texts[i], font, Brushes.Black, cell);
                x += cell.Width;
            }
        }
    }
}
