/*
 * WinForms text box helpers: KeyPress handlers block disallowed characters, and TextChanged
 * handlers rebuild the text and write it back only when it changed. The validators share
 * CheckChars for length and character rules. They pass their result through Mark, which tints the
 * box's background and returns the result unchanged.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// 文本框输入检查
    /// </summary>
    public static class ControlCheck
    {
        #region 按键过滤
        /// <summary>
        /// 只允许输入十进制数字
        /// </summary>
        public static void Dec_KeyPress(object s, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace and Ctrl+V still work; pasted text does not go
            // through KeyPress, so only the TextChanged handlers filter it.
            if (!char.IsControl(e.KeyChar) && !IsDec(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// 只允许输入十六进制数字
        /// </summary>
        public static void Hex_KeyPress(object s, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsHex(e.KeyChar))
                e.Handled = true;
        }
        #endregion

        #region 文本修改限制
        /// <summary>
        /// 密码：最多 12 位十进制数字，多余或非数字字符被去掉
        /// </summary>
        public static void Dev12_TextChange(object s, EventArgs e)
        {
            TextBox t = (TextBox)s;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in t.Text)
            {
                // Non-digits are dropped and digits past the twelfth are ignored: pasting
                // "12a3456789012345" leaves "123456789012".
                if (IsDec(ch) && sb.Length < 12)
                    sb.Append(ch);
            }
            // The rewrite raises TextChanged again; the second pass finds nothing to change, so
            // SetText does not write and the cycle ends.
            SetText(t, sb.ToString());
        }

        /// <summary>
        /// 描述：UTF8 编码后最多 64 字节（PackStr 字段长度）
        /// </summary>
        public static void Lenght64_TextChange(object s, EventArgs e)
        {
            TextBox t = (TextBox)s;
            string text = t.Text;
            // Trims one character at a time until the UTF8 size fits, e.g. 22 Chinese characters
            // (66 bytes) become 21 (63 bytes).
            while (Encoding.UTF8.GetByteCount(text) > 64)
                text = text.Substring(0, text.Length - 1);
            SetText(t, text);
        }
        #endregion

        #region 数值检查
        /// <summary>
        /// 十六进制字符串，长度在 [minLen, maxLen] 内
        /// </summary>
        public static bool checkHexNumberValue(string s, int minLen, int maxLen)
        {
            return CheckChars(s, minLen, maxLen, IsHex);
        }

        /// <summary>
        /// 检查十六进制文本框，不合法时标红
        /// </summary>
        public static bool HandlerHexNumberValue(TextBox t, int minLen, int maxLen)
        {
            return Mark(t, checkHexNumberValue(t.Text, minLen, maxLen));
        }

        /// <summary>
        /// 检查十进制文本框：长度在 [minLen, maxLen] 内且数值在 [min, max] 内，不合法时标红
        /// </summary>
        public static bool HandlerDecNumberValue(TextBox t, int minLen, int maxLen, int min, int max)
        {
            bool ok = CheckChars(t.Text, minLen, maxLen, IsDec);
            if (ok)
            {
                // Parsing happens only after the digit check. With min 1 and max 255, "0300"
                // passes the characters but fails the range as 300.
                long v = Convert.ToInt64(t.Text);
                ok = v >= min && v <= max;
            }
            return Mark(t, ok);
        }
        #endregion

        /// <summary>
        /// 长度在 [minLen, maxLen] 内且每个字符都满足 isValid
        /// </summary>
        private static bool CheckChars(string s, int minLen, int maxLen, Func<char, bool> isValid)
        {
            // Null always fails; an empty string passes when minLen is 0.
            if (s == null || s.Length < minLen || s.Length > maxLen)
                return false;
            foreach (char ch in s)
            {
                if (!isValid(ch))
                    return false;
            }
            return true;
        }

        private static bool IsDec(char ch)
        {
            return ch >= '0' && ch <= '9';
        }

        private static bool IsHex(char ch)
        {
            // Both letter cases are accepted.
            return IsDec(ch) || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
        }

        private static bool Mark(TextBox t, bool ok)
        {
            // Valid input restores the default window color, so re-validating clears an earlier
            // red mark.
            t.BackColor = ok ? SystemColors.Window : Color.MistyRose;
            return ok;
        }

        private static void SetText(TextBox t, string text)
        {
            // Writing only on a real difference stops the handler's own write from looping through
            // TextChanged.
            if (t.Text != text)
            {
                t.Text = text;
                // Replacing Text puts the caret at the start; this puts it back at the end so
                // typing continues naturally.
                t.SelectionStart = text.Length;
            }
        }
    }
}
