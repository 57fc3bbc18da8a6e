/*
 * Gives a DataGridView one shared look: users cannot add, delete or resize rows, a click selects
 * the whole row, row headers are hidden, the background is white, and every second row is tinted
 * light blue-gray.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// 控件通用样式
    /// </summary>
    public static class ControlStyle
    {
        /// <summary>
        /// 表格通用样式：整行选择、不可增删行、隔行底色
        /// </summary>
        public static void InitDataGeidViewStyle(DataGridView d)
        {
            d.AllowUserToAddRows = false;
            d.AllowUserToDeleteRows = false;
            d.AllowUserToResizeRows = false;
            d.RowHeadersVisible = false;
            d.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            d.BackgroundColor = Color.White;
            d.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }
    }
}
