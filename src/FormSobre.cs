/*
 * About dialog that fills its name and version labels from the assembly's product attributes,
 * replacing the designer's placeholder texts.
 */
using System;
using System.Windows.Forms;

namespace TORVIRIA
{
    public partial class FormSobre : Form
    {
        public FormSobre()
        {
            InitializeComponent();

            lblNome.Text = Application.ProductName;
            lblVersao.Text = "Versão " + Application.ProductVersion;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
