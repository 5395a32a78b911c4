/*
 * A plain Form base that only creates its components container, sets font-based autoscaling and
 * sets a fixed caption; Dispose releases that container along with the form.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace App.Payments
{
    public class BaseForm2:Form
    {
        private IContainer components = null;
        public BaseForm2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DictionaryFormParent";
        }
        #endregion



    }
}
