/*
 * Shows the software name, trimmed of surrounding whitespace, and the version date as
 * year-month-day in two labels.
 */
using System.Windows.Forms;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// 关于我们：软件名称与版本日期
    /// </summary>
    public partial class FormAboutUs : Form
    {
        public FormAboutUs()
        {
            InitializeComponent();
            lab_Name.Text = ApplicationConstant.SoftworeName.Trim();
            lab_Ver.Text = ApplicationConstant.dtVer.ToString("yyyy-MM-dd");
        }
    }
}
