/*
 * Edits a single employee record in a dialog, opened either for a new employee or, through the id
 * constructor, for an existing one. On load the lists and dates are filled with defaults, then
 * overwritten from the stored Employee when an id is given. OK validates the inputs, rejects an
 * employee code already held by another record, and then inserts or updates. The post and status
 * handlers react only in edit mode and only after loading has finished, guarded by
 * statusChangeFlag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    public partial class EmployeeEditForm : Form
    {
        /// <summary>
        /// Zero for a new employee; a positive value selects the record to load and decides between
        /// update and insert on save.
        /// </summary>
        int id;
        /// <summary>
        /// Empty for a new employee and "修改" for an edit; both change handlers and the leave-date
        /// rule test it.
        /// </summary>
        string mode = "";
        /// <summary>
        /// Stays false while Frm_Load fills the controls, so the SelectedIndexChanged events raised
        /// by that filling do not overwrite loaded salary, bonus or picker state.
        /// </summary>
        bool statusChangeFlag;

        /// <summary>
        /// New-employee form: mode stays empty and the status list keeps only the items set in the
        /// designer.
        /// </summary>
        public EmployeeEditForm()
        {
            InitializeComponent();
        }


        #region 构造函数
        //修改员工资料
        public EmployeeEditForm(int id)
        {
            InitializeComponent();
            this.id = id;
            this.Text = "修改员工资料";
            // Only this constructor sets edit mode and appends 作废 as a fourth status, so status
            // index 3 exists only while editing.
            mode = "修改";
            //初始化员工状态
            statusComb.Items.Add("作废");
        }
        #endregion

        #region 载入窗口时初始化内容
        //初始化
        void InitData()
        {
            // The post list must be bound before anything selects a post; binding raises
            // SelectedIndexChanged while statusChangeFlag is still false.
            InitPost();
            statusComb.SelectedIndex = 0;
            //当前日期设置为当前系统时间
            dateTimePicker1.Value = DateTime.Now.Date;
            outputPicker.Value = DateTime.Now.Date;
            sexComb.SelectedIndex = 0;
        }
        //初始化岗位
        void InitPost()
        {
            List<Post> list = new Post().SelectList();
            Post post = new Post();
            post.ID = 0;
            post.Name = "";
            // Placeholder post with ID 0 at index 0, which okBt_Click refuses as "no post chosen".
            list.Insert(0, post);
            postComb.DataSource = list;
            postComb.ValueMember = "ID";
            postComb.DisplayMember = "Name";
        }


        void Frm_Load(object send, EventArgs e)
        {
            InitData();
            if (id > 0)
            {
                // Sex and Status are used directly as list indexes, and Input goes through
                // DateTime.Parse, which throws on text it cannot read; Salary and Bonus must lie
                // within the up-down ranges, or setting Value throws.
                Employee employee = new Employee(id);
                codeTxt.Text = employee.Code.ToString();
                nameTxt.Text = employee.Name;
                sexComb.SelectedIndex = employee.Sex;
                phoneTxt.Text = employee.Phone;
                postComb.SelectedValue = employee.PostId;
                salaryUD.Value = employee.Salary;
                bonusUD.Value = Decimal.Parse(employee.Bonus.ToString());
                dateTimePicker1.Value = DateTime.Parse(employee.Input);
                statusComb.SelectedIndex = employee.Status;
                remarkTxt.Text = employee.Remark;
                addressTxt.Text = employee.Address;
                cardTxt.Text = employee.CardNumber;
                mobieTxt.Text = employee.Mobile;
                // An employee with status 3 is opened for viewing only: the save button is hidden
                // and the stored leave date is shown.
                if (employee.Status == 3)
                {
                    okBt.Visible = false;
                    hiddenBt.Visible = false;
                    this.Text = TextCodec.DecodeText("呜峦䷣据");
                    cancelBt.Text = "";
                    outputPicker.Visible = true;
                    outputPicker.Value = DateTime.Parse(employee.Output);

                }
            }
            // From here on, user changes to post or status are handled.
            statusChangeFlag = true;
        }
        #endregion

        #region 按钮操作

        //保存
        void okBt_Click(object send, EventArgs e)
        {
            //验证文本框不能为空
            int code;
            // Checks run in order and stop at the first failure, focusing the field that needs
            // input.
            if (!int.TryParse(codeTxt.Text, out code))
            {
                MessageBox.Show("请填写员工编号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeTxt.Focus();
                return;
            }
            else if (nameTxt.Text == "")
            {
                MessageBox.Show("请填写员工姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nameTxt.Focus();
                return;
            }
            else if (postComb.SelectedIndex == 0)
            {
                MessageBox.Show("请选择员工岗位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                postComb.Focus();
                return;
            }
            else if (mobieTxt.Text == "")
            {
                MessageBox.Show("请填写员工手机", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mobieTxt.Focus();
                return;
            }
            Employee employee = new Employee();
            employee.Code = code;
            employee.Name = nameTxt.Text.Trim();
            employee.Sex = sexComb.SelectedIndex;
            employee.Phone = phoneTxt.Text.Trim();
            employee.PostId = int.Parse(postComb.SelectedValue.ToString());
            employee.Salary = salaryUD.Value;
            employee.Bonus = Double.Parse(bonusUD.Value.ToString());
            employee.Input = dateTimePicker1.Value.ToShortDateString();

            // A leave date is kept only for an employee set to 作废 (the fourth status).
            if (mode == "修改" && statusComb.SelectedIndex == 3)
            {
                employee.Output = outputPicker.Value.ToShortDateString();
            }
            else
            {
                employee.Output = "";
            }
            employee.Status = statusComb.SelectedIndex;
            employee.Remark = remarkTxt.Text.Trim();
            employee.Address = addressTxt.Text.Trim();
            employee.Mobile = mobieTxt.Text.Trim();
            employee.CardNumber = cardTxt.Text.Trim();

            // Example: while editing id 5, a code held by id 5 passes, but a code held by id 7 is
            // rejected; for a new employee any positive result is rejected.
            int existsID = employee.ExistsEmployeeCode(employee.Code);
            if (id > 0)
            {
                employee.ID = id;
                if (existsID > 0 && existsID != id)
                {
                    MessageBox.Show("员工编号已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeTxt.Focus();
                    return;
                }
                employee.UpdateEmployee();
            }
            else
            {
                if (existsID > 0)
                {
                    MessageBox.Show("员工编号已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeTxt.Focus();
                    return;
                }
                employee.InsertEmployee();
            }

            // OK is returned only after a successful insert or update, so the caller can tell a
            // save from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消
        void cancelBt_Click(object send, EventArgs e)
        {
            // Closes without setting OK, so the caller sees no save.
            this.Close();
        }
        #endregion

        private void HandlePostChange(object sender, EventArgs e)
        {

            // New employees and loading-time events keep the values already entered.
            if (mode != "修改" || !statusChangeFlag)
            {
                return;
            }
            // SelectedValue is the post ID because ValueMember is "ID"; the post's salary and
            // bonus replace whatever was typed.
            int postId = int.Parse(postComb.SelectedValue.ToString());
            Post pst = new Post(postId);
            salaryUD.Value = pst.Salary;
            bonusUD.Value = Decimal.Parse(pst.Bonus.ToString());



        }

        private void HandleStatusChange(object sender, EventArgs e)
        {

            if (mode != "修改" || !statusChangeFlag)
            {
                return;
            }
            // The leave-date picker is shown only for the fourth status, the one okBt_Click stores
            // a leave date for.
            if (statusComb.SelectedIndex == 3)
            {
                outputPicker.Visible = true;

            }
            else
                outputPicker.Visible = false;
        }

        //释放空间
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
