/*
 * Edits a list of up to ten address ranges, each a hex start address and a decimal length, and
 * shows each range's derived end address. InitUI builds all ten rows of controls once, in the
 * constructor. RefreshValue then shows only the first randomNums.Count rows by sizing the panel,
 * and copies each range into its row's text boxes. Editing a start or length box runs
 * txb_RandomLenOrStart_TextChanged, which recomputes the end address and writes the row back into
 * randomNums, so the list and the boxes stay in step. The add and delete buttons change the list
 * and call RefreshValue, so setContainer must be called before anything that reaches it.
 */
using MIROZA.FileUtils.P400;
using MIROZA.SubForm.ControlAbout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MIROZA.SolleTro
{
    public partial class EditRandom : UserControl
    {
        /// <summary>
        /// Parallel lists of each row's controls, indexed by row number; InitUI fills each with
        /// exactly max entries, and RefreshValue and RefreshLanguage index them directly.
        /// </summary>
        private List<Label> lab_StartList = new List<Label>();
        private List<TextBox> txb_RandomNumStartAddList = new List<TextBox>();
        private List<Label> lab_lenghtList = new List<Label>();
        private List<TextBox> txb_RandomLenList = new List<TextBox>();
        private List<Label> lab_EndList = new List<Label>();
        private List<TextBox> txb_EndList = new List<TextBox>();
        private List<Button> btn_delList = new List<Button>();
        /// <summary>
        /// Ranges being edited; entry i is shown in row i. SetRandomNums replaces this with the
        /// caller's list, so edits here change that list, and GetRandomNums hands the same list
        /// back.
        /// </summary>
        private List<RandomNumModel> randomNums;
        /// <summary>
        /// Caps the number of rows, but is also used as the pixel gap between controls in a row and
        /// as the first row's top margin, so changing it moves the layout too.
        /// </summary>
        private const int max = 10;

        public EditRandom()
        {
            InitializeComponent();
            this.DoubleBuffered = true; //设置本窗体
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            randomNums = new List<RandomNumModel>();
            // All max rows are built here, before any range exists; RefreshValue later decides how
            // many of them show.
            InitUI();

            btn_Add.Click += new EventHandler(btn_Add_Click);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // At max ranges every row is in use, so further clicks do nothing.
            if (randomNums.Count >= max)
                return;

            randomNums.Add(new RandomNumModel());
            RefreshValue();
        }

        public void InitRandomNums()
        {
            // Seeds one empty range only when the list is empty, so calling this after
            // SetRandomNums keeps the loaded ranges.
            if (randomNums.Count == 0)
            {
                randomNums.Add(new RandomNumModel());
                RefreshValue();
            }
        }

        /// <summary>
        /// Group box holding this control. RefreshValue dereferences it and sets its height to this
        /// control's height plus 35, so it must be set before the first refresh.
        /// </summary>
        GroupBox container;
        public void setContainer(GroupBox gb)
        {
            container = gb;
        }

        internal void SetRandomNums(List<RandomNumModel> random)
        {
            // Keeps the reference, not a copy. The list must hold at most max entries, because
            // RefreshValue indexes the row lists by list position.
            randomNums = random;
            RefreshValue();
        }


        private void RefreshUI()
        {

            panel_Random.Controls.Clear();
            int postLeft = 0;
            int postTop = max;

            panel_Random.Height = randomNums.Count * 30;
            this.Height = 30 + randomNums.Count * 30;
            lab_Count.Text = randomNums.Count.ToString("00");
            container.Height = this.Height + 35;


            for (int i = 0; i < randomNums.Count; i++)
            {
                Label lab_Start = new Label();
                TextBox txb_RandomNumStartAdd = new TextBox();
                Label lab_lenght = new Label();
                TextBox txb_RandomLen = new TextBox();
                Label lab_End = new Label();
                TextBox txb_End = new TextBox();

                Button btn_del = new Button();

                panel_Random.Controls.Add(lab_Start); panel_Random.Controls.Add(txb_RandomNumStartAdd);
                panel_Random.Controls.Add(lab_lenght); panel_Random.Controls.Add(txb_RandomLen);
                panel_Random.Controls.Add(lab_End); panel_Random.Controls.Add(txb_End);
                panel_Random.Controls.Add(btn_del);

                postLeft = 0;

                lab_Start.Text = ControlShowValue.StartAddr;
                lab_Start.Top = postTop;
                lab_Start.Left = postLeft;
                lab_Start.AutoSize = true;
                lab_Start.Width = 40;
                postLeft += lab_Start.Width + max;

                txb_RandomNumStartAdd.Top = postTop - 4;
                txb_RandomNumStartAdd.Left = postLeft;
                txb_RandomNumStartAdd.Name = "txb_RandomNumStartAdd" + i.ToString();
                txb_RandomNumStartAdd.Tag = i;
                txb_RandomNumStartAdd.Width = 70;
                txb_RandomNumStartAdd.Text = Convert.ToString(randomNums[i].StartAddr, 16).ToUpper().PadLeft(8, '0');
                postLeft += txb_RandomNumStartAdd.Width + max;

                lab_lenght.Top = postTop;
                lab_lenght.Left = postLeft;
                lab_lenght.Text = ControlShowValue.ArrayLenght;
                lab_lenght.AutoSize = true;
                lab_lenght.Width = 40;
                postLeft += lab_lenght.Width + max;

                txb_RandomLen.Top = postTop - 4;
                txb_RandomLen.Left = postLeft;
                txb_RandomLen.Name = "txb_RandomLen" + i.ToString();
                txb_RandomLen.Tag = i;
                txb_RandomLen.KeyPress += ControlCheck.Dec_KeyPress;
                txb_RandomLen.Width = 70;
                postLeft += txb_RandomLen.Width + max;

                lab_End.Top = postTop;
                lab_End.Left = postLeft;
                lab_End.Text = ControlShowValue.EndAddr;
                lab_End.AutoSize = true;
                lab_End.Width = 40;
                postLeft += lab_End.Width + max;

                txb_End.Top = postTop - 4;
                txb_End.Left = postLeft;
                txb_End.ReadOnly = true;
                txb_End.Tag = i;
                txb_End.Name = "txb_AddressEnd" + i.ToString();
                txb_End.Width = 70;
                postLeft += txb_End.Width + max;

                btn_del.Top = postTop - 4;
                btn_del.Left = postLeft;
                btn_del.Text = ControlShowValue.Del;
                btn_del.Tag = i;
                postLeft += btn_del.Width + max;

                postTop += 30;

                txb_RandomNumStartAdd.KeyPress += ControlCheck.Hex_KeyPress;
                txb_RandomNumStartAdd.TextChanged += new System.EventHandler(txb_RandomLenOrStart_TextChanged);
                txb_RandomLen.TextChanged += new System.EventHandler(txb_RandomLenOrStart_TextChanged);

                txb_RandomLen.Text = Convert.ToString(randomNums[i].Lenght);

                btn_del.Click += new System.EventHandler(btn_Del_Click);
            }
        }

        private void txb_RandomLenOrStart_TextChanged(object sender, EventArgs e)
        {
            // The Tag holds the row number set in InitUI, and the three boxes of that row are
            // found by the names built from it. Find with false searches only the panel's direct
            // children.
            TextBox textBox = (TextBox)sender;
            int i = Convert.ToInt32(textBox.Tag);

            TextBox txb_RandomNumStartAdd = (TextBox)(panel_Random.Controls.Find("txb_RandomNumStartAdd" + i.ToString(), false)[0]);
            TextBox txb_End = (TextBox)panel_Random.Controls.Find("txb_AddressEnd" + i.ToString(), false)[0];
            TextBox txb_RandomLen = (TextBox)panel_Random.Controls.Find("txb_RandomLen" + i.ToString(), false)[0];

            GetAddressEnd(txb_RandomNumStartAdd, txb_RandomLen, txb_End);
            // With an empty length or start address the end address is still revalidated, but
            // the stored range keeps its previous values. A clipped row past the ranges (reached
            // with Tab) has no range to store.
            if (txb_RandomLen.Text == null || txb_RandomLen.Text.Length == 0 || txb_RandomNumStartAdd.Text.Length == 0 || i >= randomNums.Count)
            {
                return;
            }

            // StartAddr is parsed from hex and Lenght from decimal, and the entry is replaced with
            // a new model rather than changed in place.
            randomNums[i] = new RandomNumModel() { StartAddr = Utils.StrHexArrToUint32(txb_RandomNumStartAdd.Text), Lenght = Convert.ToUInt32(txb_RandomLen.Text) };
        }

        /// <summary>
        /// Writes start + length - 1 as hex into the end box only when both ControlCheck calls
        /// return true and the start is not empty; otherwise the end box keeps its old text. For
        /// example, start 00001000 and length 16 give 0x1000 + 16 - 1 = 0x100F, shown as 0000100f,
        /// lower case because ToUpper is not applied here.
        /// </summary>
        private void GetAddressEnd(TextBox tbStart, TextBox tbLenght, TextBox tbEnd)
        {
            if (ControlCheck.HandlerHexNumberValue(tbStart, 1, 8)
                 && ControlCheck.HandlerDecNumberValue(tbLenght, 1, 4, 0, 4096))
                if (tbStart.Text.Length > 0)

                    tbEnd.Text = Convert.ToString(Convert.ToInt32(tbStart.Text, 16) + Convert.ToInt32(tbLenght.Text) - 1, 16).PadLeft(8, '0');
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {

            // Tag is the row number. Removing the range shifts later ranges down by one, and
            // RefreshValue rewrites the remaining rows so each shows its new entry.
            int currentIndex = Convert.ToInt32((sender as Button).Tag);
            // A clipped row past the ranges (reached with Tab) has no range to delete.
            if (currentIndex >= randomNums.Count)
                return;
            randomNums.RemoveAt(currentIndex);
            RefreshValue();
        }

        /// <summary>
        /// Returns the live list, not a copy, so the caller and this control share it.
        /// </summary>
        internal List<RandomNumModel> GetRandomNums()
        {
            return randomNums;
        }

        /// <summary>
        /// Builds all max rows once. Each row holds a start label and hex box, a length label and
        /// decimal box, an end label and read-only end box, and a delete button, laid left to right
        /// with a gap of max pixels after each control's width.
        /// </summary>
        private void InitUI()
        {
            int postLeft = 0;
            // Row i sits at top max + 30 * i, each row 30 pixels below the previous one: 10, 40,
            // 70 and so on.
            int postTop = max;

            for (int i = 0; i < max; i++)
            {
                Label lab_Start = new Label();
                TextBox txb_RandomNumStartAdd = new TextBox();
                Label lab_lenght = new Label();
                TextBox txb_RandomLen = new TextBox();
                Label lab_End = new Label();
                TextBox txb_End = new TextBox();

                Button btn_del = new Button();


                lab_StartList.Add(lab_Start);
                txb_RandomNumStartAddList.Add(txb_RandomNumStartAdd);
                lab_lenghtList.Add(lab_lenght);
                txb_RandomLenList.Add(txb_RandomLen);
                lab_EndList.Add(lab_End);
                txb_EndList.Add(txb_End);
                btn_delList.Add(btn_del);

                panel_Random.Controls.Add(lab_Start); panel_Random.Controls.Add(txb_RandomNumStartAdd);
                panel_Random.Controls.Add(lab_lenght); panel_Random.Controls.Add(txb_RandomLen);
                panel_Random.Controls.Add(lab_End); panel_Random.Controls.Add(txb_End);
                panel_Random.Controls.Add(btn_del);

                postLeft = 0;

                lab_Start.Text = ControlShowValue.StartAddr;
                lab_Start.Top = postTop;
                lab_Start.Left = postLeft;
                lab_Start.AutoSize = true;
                lab_Start.Width = 40;
                postLeft += lab_Start.Width + max;

                // Text boxes sit 4 pixels above the labels of their row.
                txb_RandomNumStartAdd.Top = postTop - 4;
                txb_RandomNumStartAdd.Left = postLeft;
                // txb_RandomLenOrStart_TextChanged searches for this name and reads the row from
                // the Tag, so the name format must match the one used there.
                txb_RandomNumStartAdd.Name = "txb_RandomNumStartAdd" + i.ToString();
                txb_RandomNumStartAdd.Tag = i;
                txb_RandomNumStartAdd.Width = 70;
                postLeft += txb_RandomNumStartAdd.Width + max;

                lab_lenght.Top = postTop;
                lab_lenght.Left = postLeft;
                lab_lenght.Text = ControlShowValue.ArrayLenght;
                lab_lenght.AutoSize = true;
                lab_lenght.Width = 40;
                postLeft += lab_lenght.Width + max;

                txb_RandomLen.Top = postTop - 4;
                txb_RandomLen.Left = postLeft;
                txb_RandomLen.Name = "txb_RandomLen" + i.ToString();
                // Set before TextChanged is hooked up below, so construction does not run the
                // handler.
                txb_RandomLen.Text = "0";
                txb_RandomLen.Tag = i;
                txb_RandomLen.KeyPress += ControlCheck.Dec_KeyPress;
                txb_RandomLen.Width = 70;
                postLeft += txb_RandomLen.Width + max;

                lab_End.Top = postTop;
                lab_End.Left = postLeft;
                lab_End.Text = ControlShowValue.EndAddr;
                lab_End.AutoSize = true;
                lab_End.Width = 40;
                postLeft += lab_End.Width + max;

                txb_End.Top = postTop - 4;
                txb_End.Left = postLeft;
                txb_End.ReadOnly = true;
                txb_End.Tag = i;
                txb_End.Name = "txb_AddressEnd" + i.ToString();
                txb_End.Width = 70;
                postLeft += txb_End.Width + max;

                btn_del.Top = postTop - 4;
                btn_del.Left = postLeft;
                btn_del.Text = ControlShowValue.Del;
                btn_del.Tag = i;
                postLeft += btn_del.Width + max;

                postTop += 30;

                // Both boxes share one TextChanged handler, which tells rows apart by Tag.
                txb_RandomNumStartAdd.KeyPress += ControlCheck.Hex_KeyPress;
                txb_RandomNumStartAdd.TextChanged += new System.EventHandler(txb_RandomLenOrStart_TextChanged);
                txb_RandomLen.TextChanged += new System.EventHandler(txb_RandomLenOrStart_TextChanged);
                // Every delete button shares one handler, which reads its row from the Tag.
                btn_del.Click += new System.EventHandler(btn_Del_Click);
            }
        }

        /// <summary>
        /// Sizes everything to randomNums.Count rows. The panel is Count * 30 high, so rows past
        /// Count are clipped but keep their old text. For 3 ranges the panel is 90 high and shows
        /// the rows at 10, 40 and 70, this control is 120 high (30 for the header line), and the
        /// container is 155.
        /// </summary>
        private void RefreshValue()
        {
            panel_Random.Height = randomNums.Count * 30;
            this.Height = 30 + randomNums.Count * 30;
            // The "00" format shows two digits, for example 03.
            lab_Count.Text = randomNums.Count.ToString("00");
            container.Height = this.Height + 35;


            for (int i = 0; i < randomNums.Count; i++)
            {

                // Setting Text fires txb_RandomLenOrStart_TextChanged, which writes the row back
                // into randomNums[i], taking the length box's old text when the start is set; so
                // the range is read first. After both fields are set, the entry matches the field
                // texts.
                RandomNumModel range = randomNums[i];
                txb_RandomNumStartAddList[i].Text = Convert.ToString(range.StartAddr, 16).ToUpper().PadLeft(8, '0');
                txb_RandomLenList[i].Text = Convert.ToString(range.Lenght);

            }
        }

        /// <summary>
        /// Updates the captions of all max rows, hidden ones included, so rows that appear later
        /// already use the current language.
        /// </summary>
        public void RefreshLanguage()
        {
            label1.Text = ControlShowValue.RanddomNums;
            btn_Add.Text = ControlShowValue.AddAGroup;
            for (int i = 0; i < max; i++)
            {
                lab_StartList[i].Text = ControlShowValue.StartAddr;
                lab_lenghtList[i].Text = ControlShowValue.ArrayLenght;
                lab_EndList[i].Text = ControlShowValue.EndAddr;
                btn_delList[i].Text = ControlShowValue.Del;

            }


        }
    }
}
