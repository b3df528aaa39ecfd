using System;
using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
            foreach (Define.LoginIds id in Enum.GetValues(typeof(Define.LoginIds)))
            {
                if (id != Define.LoginIds.None)
                {
                    cbLogin.Items.Add(id);
                }
            }
            cbLogin.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The table was built at the first use of Define; rebuild it under this login's rules.
            Define.LoginId = (Define.LoginIds)cbLogin.SelectedItem;
            Define.RegControl.RegistRegisters();
            DialogResult = DialogResult.OK;
        }
    }
}
