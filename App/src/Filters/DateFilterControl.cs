/*
 * A year, month and day filter built from three drop-down lists. On Load, FillItems adds years
 * from 2011 to the current year and months 1 to 12, preselects today, and builds the day list
 * through FillDays. After that, each year or month change rebuilds the day list. Year, Month and
 * Day return 0 when the leading decoded item is selected, and a change of day selection is passed
 * on through SelectedIndexChanged. IsAllYear, IsAllMonth and ShowMode are read only while Load
 * fills the lists, so set them before the control loads.
 */
namespace App.Filters
{
    using XLuSharpLibrary.CommonFunction;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DateFilterControl : UserControl
    {
        private Label lblDay;
        private ComboBox cboDay;
        private Label lblMonth;
        private ComboBox cboMonth;
        private Label lblYear;
        private ComboBox cboYear;
        private IContainer components = null;
        /// <summary>
        /// Stays false until FillItems finishes, so the year and month handlers skip FillDays while
        /// the lists are still being filled.
        /// </summary>
        private bool isLoaded = false;
        private bool isAllYear = false;
        private bool isAllMonth = false;
        private ToggleState showMode;

        public DateFilterControl()
        {
            this.InitializeComponent();
        }

        public bool IsAllYear
        {
            get
            {
                return this.isAllYear;
            }
            set
            {
                this.isAllYear = value;
            }
        }

        public int Year
        {
            get
            {
                int year;
                if (this.IsAllYear && (this.cboYear.SelectedIndex <= 0))
                {
                    year = 0;
                }
                else
                {
                    year = int.Parse(this.cboYear.Text);
                }
                return year;
            }
        }

        public bool IsAllMonth
        {
            get
            {
                return this.isAllMonth;
            }
            set
            {
                this.isAllMonth = value;
            }
        }

        public int Month
        {
            get
            {
                int month;
                if (this.IsAllMonth && (this.cboMonth.SelectedIndex <= 0))
                {
                    month = 0;
                }
                else
                {
                    month = int.Parse(this.cboMonth.Text);
                }
                return month;
            }
        }

        /// <summary>
        /// Index 0 is always the decoded item that FillDays adds first, and -1 means nothing is
        /// selected, so both give 0. With ShowMode not On, that item is the only one, so Day is
        /// always 0.
        /// </summary>
        public int Day
        {
            get
            {
                int day;
                if (this.cboDay.SelectedIndex <= 0)
                {
                    day = 0;
                }
                else
                {
                    day = int.Parse(this.cboDay.Text);
                }
                return day;
            }
        }

        public ToggleState ShowMode
        {
            get
            {
                return this.showMode;
            }
            set
            {
                this.showMode = value;
            }
        }

        /// <summary>
        /// Setting Text on a DropDownList selects the matching item, which is how today's year and
        /// month get preselected. The day is preselected only when ShowMode is On, because only
        /// then does the list hold day numbers.
        /// </summary>
        private void FillItems()
        {
            if (this.IsAllYear)
            {
                this.cboYear.Items.Add(TextCodec.DecodeText("兪釩"));
            }
            for (int year = 2011; year <= DateTime.Now.Year; year++)
            {
                this.cboYear.Items.Add(year.ToString());
            }
            this.cboYear.Text = DateTime.Now.Year.ToString();
            if (this.IsAllMonth)
            {
                this.cboMonth.Items.Add(TextCodec.DecodeText("兪釩"));
            }
            for (int month = 1; month <= 12; month++)
            {
                this.cboMonth.Items.Add(month.ToString());
            }
            this.cboMonth.Text = DateTime.Now.Month.ToString();
            this.FillDays();
            if (this.ShowMode == ToggleState.On)
            {
                this.cboDay.Text = DateTime.Now.Day.ToString();
            }
        }

        /// <summary>
        /// Clears and refills the day list: the decoded item first, then, only when ShowMode is On
        /// and neither year nor month shows that decoded text, one entry per day from 1 to the
        /// count DateTimeClass.GetMonthMaxDay gives for the selected year and month.
        /// </summary>
        private void FillDays()
        {
            this.cboDay.Items.Clear();
            this.cboDay.Items.Add(TextCodec.DecodeText("兪釩"));
            if (this.ShowMode == ToggleState.On)
            {
                string allText = TextCodec.DecodeText("兪釩");
                if (this.cboYear.Text != allText && this.cboMonth.Text != allText)
                {
                    int year = int.Parse(this.cboYear.Text);
                    int month = int.Parse(this.cboMonth.Text);
                    int monthMaxDay = DateTimeClass.GetMonthMaxDay(year, month);
                    for (int i = 1; i <= monthMaxDay; i++)
                    {
                        this.cboDay.Items.Add(i.ToString());
                    }
                }
            }
            // Selecting the first item raises cboDay's SelectedIndexChanged, so each rebuild also
            // fires this control's event and leaves Day at 0.
            this.cboDay.SelectedIndex = 0;
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.FillDays();
            }
        }

        private void cboMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.FillDays();
            }
        }

        public event EventHandler SelectedIndexChanged;

        private void cboDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(sender, e);
            }
        }

        private void DateFilterControl_Load(object sender, EventArgs e)
        {
            this.FillItems();
            // The flag must be set only after filling. If it were true earlier, selecting the year
            // would run FillDays while the month list is still empty, and with ShowMode On,
            // int.Parse would throw on the empty month text.
            this.isLoaded = true;
        }

        /// <summary>
        /// Places year, month and day boxes left to right and hooks Load, which is what starts
        /// FillItems.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDay = new Label();
            this.cboDay = new ComboBox();
            this.lblMonth = new Label();
            this.cboMonth = new ComboBox();
            this.lblYear = new Label();
            this.cboYear = new ComboBox();
            base.SuspendLayout();
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(0xd9, 3);
            this.lblDay.Name = "h̬̚Ȕ̳ĢҢС";
            this.lblDay.Size = new System.Drawing.Size(0x11, 12);
            this.lblDay.TabIndex = 0x2b;
            this.lblDay.Text = TextCodec.DecodeText("旤");
            this.cboDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDay.FormattingEnabled = true;
            this.cboDay.Location = new System.Drawing.Point(0xa1, 0);
            this.cboDay.MaxDropDownItems = 12;
            this.cboDay.Name = "ṟϠ˛˕ɥݲեƱ";
            this.cboDay.Size = new System.Drawing.Size(50, 20);
            this.cboDay.TabIndex = 0x2a;
            this.cboDay.SelectedIndexChanged += new EventHandler(this.cboDay_SelectedIndexChanged);
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(0x8a, 3);
            this.lblMonth.Name = "ќ̓Ӟ̓ιýԫ̦";
            this.lblMonth.Size = new System.Drawing.Size(0x11, 12);
            this.lblMonth.TabIndex = 0x29;
            this.lblMonth.Text = TextCodec.DecodeText("有");
            this.cboMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.ItemHeight = 12;
            this.cboMonth.Location = new System.Drawing.Point(0x52, 0);
            this.cboMonth.MaxDropDownItems = 13;
            this.cboMonth.Name = "ήφˀѫǛ֪ȷʨ";
            this.cboMonth.Size = new System.Drawing.Size(50, 20);
            this.cboMonth.TabIndex = 40;
            
            this.cboMonth.SelectedIndexChanged += new EventHandler(this.cboMonth_SelectedIndexChanged);
            
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(0x3b, 3);
            this.lblYear.Name = "ɮ̓ʞ˂̌˻V";
            this.lblYear.Size = new System.Drawing.Size(0x11, 12);
            this.lblYear.TabIndex = 0x27;
            this.lblYear.Text = TextCodec.DecodeText("幵");
            this.cboYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new System.Drawing.Point(3, 0);
            this.cboYear.MaxDropDownItems = 12;
            this.cboYear.Name = "ɢ˯̷ˀˁ彫ვ";
            this.cboYear.Size = new System.Drawing.Size(50, 20);
            this.cboYear.TabIndex = 0x26;
            this.cboYear.SelectedIndexChanged += new EventHandler(this.cboYear_SelectedIndexChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lblDay);
            base.Controls.Add(this.cboDay);
            base.Controls.Add(this.lblMonth);
            base.Controls.Add(this.cboMonth);
            base.Controls.Add(this.lblYear);
            base.Controls.Add(this.cboYear);
            base.Name = "̬ʵɢˆ俰矊";
            base.Size = new System.Drawing.Size(0xed, 20);
            base.Load += new EventHandler(this.DateFilterControl_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
