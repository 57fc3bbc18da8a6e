/*
 * Converts between stored bytes and WinForms controls: flag bytes to and from bool through Utils,
 * and byte Values looked up in ControlParameter lists or combo box items. Each lookup walks items
 * in order and stops at the first match, so duplicate Values resolve to the earliest item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MIROZA.SubForm.ControlAbout;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// 控件值与存储字节之间的转换
    /// </summary>
    internal static class ConvertValue
    {
        #region 标志转换
        /// <summary>
        /// byte 标志转 bool（只有 1 为 true）
        /// </summary>
        public static bool ByteFlagToBool(byte b)
        {
            return Utils.byteFlagToBool(b);
        }

        /// <summary>
        /// bool 标志转 byte
        /// </summary>
        public static byte BoolFlagToByte(bool b)
        {
            return Utils.boolFlagToByte(b);
        }
        #endregion

        #region 参数列表
        /// <summary>
        /// 取列表中 Value 等于 value 的项的名称，找不到返回空串
        /// </summary>
        public static string GetControlParameterStrOfValue<T>(List<T> list, byte value) where T : ControlParameter
        {
            // An empty list, or one with no matching Value, falls through to the empty string.
            foreach (T item in list)
            {
                if (item.Value == value)
                    return item.Name;
            }
            return "";
        }

        /// <summary>
        /// 下拉框当前选中项的 Value，未选中返回 0
        /// </summary>
        public static byte GetComboBoxValue(ComboBox c)
        {
            // The as cast gives null both when nothing is selected and when the item is not a
            // ControlParameter, so 0 cannot be told apart from an item whose Value is 0.
            ControlParameter item = c.SelectedItem as ControlParameter;
            return item == null ? (byte)0 : item.Value;
        }

        /// <summary>
        /// 选中 Value 等于 value 的项，找不到不改变选择
        /// </summary>
        public static void SelectIndex(ComboBox c, byte value)
        {
            for (int i = 0; i < c.Items.Count; i++)
            {
                // Items that are not ControlParameter are skipped rather than causing an
                // exception.
                ControlParameter item = c.Items[i] as ControlParameter;
                if (item != null && item.Value == value)
                {
                    c.SelectedIndex = i;
                    return;
                }
            }
        }
        #endregion
    }
}
