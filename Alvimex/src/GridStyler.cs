/*
 * Extension methods that give a DataGridView a read-only, full-row-select dark look, number its
 * rows in the row header, and scroll it by whole rows on the mouse wheel. ApplyDarkTheme wires in
 * the numbering and scrolling handlers before it sets the colours, and ApplyDarkThemeFixedColumns
 * adds one setting on top of it. Each numbering or scrolling call subscribes a new event handler,
 * so a grid should be themed only once.
 */
using Alvimex.Comm;

using System;
using System.Drawing;
using System.Windows.Forms;

internal static class GridStyler
{
    public static void ApplyDarkTheme(this DataGridView view)
    {
        view.ShowRowNumber();
        view.SetManualScrollMode();

        view.EnableHeadersVisualStyles = false;
        view.AllowUserToAddRows = false;
        view.AllowUserToDeleteRows = false;
        view.ReadOnly = true;
        view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        view.BorderStyle = BorderStyle.None;

        view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

        // Alternating rows reuse the grid background colour, so only the non-alternating rows
        // stand out from the empty area.
        view.BackgroundColor = Color.FromArgb(5, 31, 76);
        view.ForeColor = Color.FromArgb(0, 255, 255);
        view.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
        view.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(5, 31, 76);

        view.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        view.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        view.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        view.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        view.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        view.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        view.GridColor = Color.FromArgb(27, 64, 148);
    }

    public static void ApplyDarkThemeFixedColumns(this DataGridView view)
    {
        // Columns must be defined by the caller, because AutoGenerateColumns is turned off after
        // the theme is applied.
        ApplyDarkTheme(view);
        view.AutoGenerateColumns = false;
    }

    /// <summary>
    /// Paints each row's number (from 1) in its row header.
    /// </summary>
    public static void ShowRowNumber(this DataGridView view)
    {
        view.RowPostPaint += (sender, e) =>
        {
            // The header rectangle starts at the row's left edge and is RowHeadersWidth wide, so
            // the number sits inside the row header area.
            var header = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, view.RowHeadersWidth, e.RowBounds.Height);
            // RowIndex is zero-based, so the first row shows 1. If the row-header style has no
            // font, the grid's own font is used.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), view.RowHeadersDefaultCellStyle.Font ?? view.Font,
                header, view.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        };
    }

    /// <summary>
    /// Double-buffers the grid and moves it by whole rows on the mouse wheel instead of leaving the
    /// wheel to the scroll bar.
    /// </summary>
    public static void SetManualScrollMode(this DataGridView view)
    {
        view.SetDoubleBuffer();
        view.MouseWheel += (sender, e) =>
        {
            // Empty grids and wheel events that cannot be marked handled keep the default
            // behaviour.
            if (view.RowCount > 0 && e is HandledMouseEventArgs handled)
            {
                // A positive Delta (wheel away from the user) moves the top row up. For example,
                // with row 10 on top and 3 wheel lines, one notch up gives 7.
                var first = view.FirstDisplayedScrollingRowIndex - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
                // The result is clamped to 0..RowCount-1, so scrolling past either end stops at
                // the first or last row.
                view.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(view.RowCount - 1, first));
                // Setting Handled stops the grid's own wheel scrolling from also running.
                handled.Handled = true;
            }
        };
    }
}
