using Alvimex.Comm;
using Alvimex.Controls;

using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Extension methods that give a DataGridView the dark colour scheme. The grid is also made
/// read-only, with whole-row selection and no adding or deleting of rows by the user.
/// </summary>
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

        // DisplayedCells sizes columns from the visible rows only, so widths can change while
        // scrolling.
        view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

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

    /// <summary>
    /// Keeps only the columns defined in advance, because bound data adds none once
    /// AutoGenerateColumns is off.
    /// </summary>
    public static void ApplyDarkThemeFixedColumns(this DataGridView view)
    {
        ApplyDarkTheme(view);
        view.AutoGenerateColumns = false;
    }
}
