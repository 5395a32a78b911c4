/*
 * Prints a DataGridView as a paged table through a print preview dialog. PrintGrid stores the grid
 * and title in static fields, swaps in per-column style copies, and shows the preview. The
 * PrintDocument then calls PrintDocument_PrintPage once per page, and each call draws the title, a
 * header row and as many body rows as fit. rowIndex carries the next row over to the following
 * call, and the row, page and rows-per-page counters are shared by all calls and reset by
 * BeginPrint at the start of each print run.
 */
namespace App.Accounting
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    internal class ReportPrinter
    {
        /// <summary>
        /// Grid being printed; set by PrintGrid and read by every page call, which needs it
        /// non-null.
        /// </summary>
        private static DataGridView grid;
        private static string title = TextCodec.DecodeText("");
        /// <summary>
        /// Index of the next grid row to draw; it survives between page calls so each page
        /// continues where the last one stopped.
        /// </summary>
        private static int rowIndex = 0;
        /// <summary>
        /// One-based page number shown in the footer and advanced at the end of every page call.
        /// </summary>
        private static int pageNumber = 1;
        /// <summary>
        /// Number of rows that fit on page one; counted only while pageNumber is 1, then used as
        /// the per-page figure for the footer's page total.
        /// </summary>
        private static int rowsPerPage = 0;

        /// <summary>
        /// Does nothing for a null grid; otherwise blocks in ShowDialog until the preview closes,
        /// then disposes the dialog and document and restores the column styles.
        /// </summary>
        public static void PrintGrid(DataGridView dataGridView, string reportTitle)
        {
            if (dataGridView == null)
            {
                return;
            }
            title = reportTitle;
            grid = dataGridView;
            // Mono's column style does not inherit the grid's font and fore colour, so the columns would measure with no font and headers draw in no colour:
            // the print takes copies that hold them, and each column gets its own style back after the preview (Mono repaints the grid only when asked).
            DataGridViewCellStyle[] columnStyles = new DataGridViewCellStyle[grid.Columns.Count];
            foreach (DataGridViewColumn c in grid.Columns)
            {
                columnStyles[c.Index] = c.DefaultCellStyle;
                c.DefaultCellStyle = new DataGridViewCellStyle(c.DefaultCellStyle);
                c.DefaultCellStyle.Font = c.DefaultCellStyle.Font ?? grid.Font;
                c.DefaultCellStyle.ForeColor = c.DefaultCellStyle.ForeColor.IsEmpty ? grid.ForeColor : c.DefaultCellStyle.ForeColor;
            }
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.PrintPreviewControl.Zoom = 1.0;
            PrintDocument document = new PrintDocument();
            // The page size is fixed here rather than taken from the printer; the two numbers are
            // width and height in hundredths of an inch, as PaperSize expects.
            document.DefaultPageSettings.PaperSize = new PaperSize(TextCodec.DecodeText("BĶȡ"), 0x33a, 0x49d);
            // These margins define MarginBounds, which every page call uses for the table layout
            // and for placing the title and footer.
            document.DefaultPageSettings.Margins = new Margins(60, 60, 60, 60);
            preview.Document = document;
            preview.WindowState = FormWindowState.Maximized;
            // Each print, the preview's own and one from its print button, starts from the first row and page.
            document.BeginPrint += (sender, e) => { rowIndex = 0; pageNumber = 1; rowsPerPage = 0; };
            document.PrintPage += new PrintPageEventHandler(ReportPrinter.PrintDocument_PrintPage);
            preview.ShowDialog();
            preview.Dispose();
            document.Dispose();
            foreach (DataGridViewColumn c in grid.Columns)
            {
                c.DefaultCellStyle = columnStyles[c.Index];
            }
            grid.Invalidate();
        }

        /// <summary>
        /// Draws one page and sets HasMorePages when rows remain; x and y act as the pen position,
        /// moving top to bottom, with x returning to the left margin after each row.
        /// </summary>
        private static void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font titleFont = new Font(TextCodec.DecodeText("安乒"), 16.0f, FontStyle.Bold);
            // Measuring with the margin width lets a long title wrap, and its height places the
            // title directly above the top margin, so the table starts at MarginBounds.Top.
            SizeF titleSize = e.Graphics.MeasureString(ReportPrinter.title, titleFont, e.MarginBounds.Width);
            int x = e.MarginBounds.Left;
            int y = Convert.ToInt32(e.MarginBounds.Top - titleSize.Height);
            int width = e.MarginBounds.Width;
            e.Graphics.DrawString(ReportPrinter.title, titleFont, Brushes.Black, x + ((width - titleSize.Width) / 2.0f), y);
            titleFont.Dispose();
            y += (int) titleSize.Height;
            int headerHeight = 0;
            int padding = 6;
            // Sum of visible column widths, the denominator that scales each column to the
            // printable width.
            int totalWidth = 0;
            foreach (DataGridViewColumn gridColumn in ReportPrinter.grid.Columns)
            {
                if (gridColumn.Visible)
                {
                    totalWidth += gridColumn.Width;
                }
            }
            int cellSize = 0;
            float offsetX = 0.0f;
            float offsetY = 0.0f;
            foreach (DataGridViewColumn column in ReportPrinter.grid.Columns)
            {
                // Each column gets floor(Width / totalWidth * printable width); widths 100 and 300
                // on a 700-wide area give 175 and 525, and flooring can leave a row a few units
                // short of the right margin.
                cellSize = (int) Math.Floor((double) column.Width / totalWidth * width);
                // Header height is the tallest wrapped header text plus padding above and below,
                // so all header cells share one height.
                int headerCellHeight = ((int) e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, cellSize).Height) + (2 * padding);
                if (headerCellHeight > headerHeight)
                {
                    headerHeight = headerCellHeight;
                }
            }
            foreach (DataGridViewColumn column in ReportPrinter.grid.Columns)
            {
                if (!column.Visible)
                {
                    continue;
                }
                cellSize = (int) Math.Floor((double) column.Width / totalWidth * width);
                // Centres the header text horizontally; when the text is wider than the cell, the
                // offset is clamped to 0 and the text starts at the cell's left edge.
                offsetX = (cellSize - e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, cellSize).Width) / 2.0f;
                if (offsetX < 0f)
                {
                    offsetX = 0f;
                }
                // Vertical centring adds padding once more: with text 20 high and padding 6,
                // headerHeight is 32 and offsetY is (32 + 6 - 20) / 2 = 9.
                offsetY = (headerHeight + padding - e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, cellSize).Height) / 2.0f;
                if (offsetY < 0f)
                {
                    offsetY = 0f;
                }
                e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle(x, y, cellSize, headerHeight));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(x, y, cellSize, headerHeight));
                using (SolidBrush brush = new SolidBrush(column.InheritedStyle.ForeColor))
                    e.Graphics.DrawString(column.HeaderText, column.InheritedStyle.Font, brush, new RectangleF(x + offsetX, y + offsetY, cellSize, headerHeight));
                x += cellSize;
            }
            x = e.MarginBounds.Left;
            y += headerHeight;
            // Starts from rowIndex rather than 0, so a later page call picks up after the last row
            // of the previous page.
            while (rowIndex < ReportPrinter.grid.Rows.Count)
            {
                DataGridViewRow row = ReportPrinter.grid.Rows[rowIndex];
                int rowHeight = 0;
                int cellWidth = 0;
                // The first pass finds the row height, the tallest wrapped cell text plus padding,
                // so every cell in the row is drawn at the same height.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    DataGridViewColumn column = ReportPrinter.grid.Columns[cell.ColumnIndex];
                    if (!column.Visible)
                    {
                        continue;
                    }
                    cellWidth = (int) Math.Floor((double) column.Width / totalWidth * width);
                    // A null value is measured and drawn as a fixed decoded text instead of
                    // calling ToString on it.
                    if (cell.Value != null)
                    {
                        cellSize = ((int) e.Graphics.MeasureString(cell.Value.ToString(), column.InheritedStyle.Font, cellWidth).Height) + (2 * padding);
                    }
                    else
                    {
                        cellSize = ((int) e.Graphics.MeasureString(TextCodec.DecodeText(""), column.InheritedStyle.Font, cellWidth).Height) + (2 * padding);
                    }
                    if (cellSize > rowHeight)
                    {
                        rowHeight = cellSize;
                    }
                }
                // The second pass draws each visible cell's border and centred text using the same
                // proportional widths as the header, so the columns line up.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    DataGridViewColumn column = ReportPrinter.grid.Columns[cell.ColumnIndex];
                    if (!column.Visible)
                    {
                        continue;
                    }
                    cellSize = (int) Math.Floor((double) column.Width / totalWidth * width);
                    if (cell.Value != null)
                    {
                        offsetX = (cellSize - e.Graphics.MeasureString(cell.Value.ToString(), cell.InheritedStyle.Font, cellSize).Width) / 2.0f;
                    }
                    else
                    {
                        offsetX = (cellSize - e.Graphics.MeasureString(TextCodec.DecodeText(""), cell.InheritedStyle.Font, cellSize).Width) / 2.0f;
                    }
                    if (offsetX < 0f)
                    {
                        offsetX = 0f;
                    }
                    if (cell.Value != null)
                    {
                        offsetY = (rowHeight + padding - e.Graphics.MeasureString(cell.Value.ToString(), cell.InheritedStyle.Font, cellSize).Height) / 2.0f;
                    }
                    else
                    {
                        offsetY = (rowHeight + padding - e.Graphics.MeasureString(TextCodec.DecodeText(""), cell.InheritedStyle.Font, cellSize).Height) / 2.0f;
                    }
                    if (offsetY < 0f)
                    {
                        offsetY = 0f;
                    }
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle(x, y, cellSize, rowHeight));
                    SolidBrush brush = new SolidBrush(cell.InheritedStyle.ForeColor);
                    if (cell.Value != null)
                    {
                        e.Graphics.DrawString(cell.Value.ToString(), column.InheritedStyle.Font, brush, new RectangleF(x + offsetX, y + offsetY, cellSize, rowHeight));
                    }
                    else
                    {
                        e.Graphics.DrawString(TextCodec.DecodeText(""), column.InheritedStyle.Font, brush, new RectangleF(x + offsetX, y + offsetY, cellSize, rowHeight));
                    }
                    brush.Dispose();
                    x += cellSize;
                }
                x = e.MarginBounds.Left;
                y += rowHeight;
                // Counting only on page one makes rowsPerPage the first page's row count; later
                // pages leave it unchanged.
                if (ReportPrinter.pageNumber == 1)
                {
                    ReportPrinter.rowsPerPage++;
                }
                // Breaks when another row of the same height would pass the bottom margin;
                // rowIndex is advanced first so the row just drawn is not repeated on the next
                // page.
                if ((y + rowHeight) > e.MarginBounds.Bottom)
                {
                    ReportPrinter.rowIndex++;
                    e.HasMorePages = true;
                    break;
                }
                ReportPrinter.rowIndex++;
            }
            // The footer shows the page number and a total of ceil(row count / rowsPerPage); with
            // 95 rows and 40 on page one the total is 3. It is built after the row loop, so on
            // page one rowsPerPage is already final.
            string footer = (TextCodec.DecodeText("#種ȡ") + ReportPrinter.pageNumber) + TextCodec.DecodeText("") + Math.Ceiling((double) ReportPrinter.grid.Rows.Count / ReportPrinter.rowsPerPage).ToString() + TextCodec.DecodeText("\"饴");
            // Drawn centred at MarginBounds.Bottom, inside the bottom margin below the table.
            e.Graphics.DrawString(footer, ReportPrinter.grid.Font, Brushes.Black, x + ((width - e.Graphics.MeasureString(footer, ReportPrinter.grid.Font).Width) / 2.0f), e.MarginBounds.Bottom);
            // Advanced after drawing, so the next page call prints the next number and stops
            // incrementing rowsPerPage.
            ReportPrinter.pageNumber++;
        }
    }
}
