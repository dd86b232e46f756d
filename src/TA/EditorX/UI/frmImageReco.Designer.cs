using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TA.CustomControls;
using Automation.Common;
using static Automation.Common.Routines;
using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmImageReco : Form
    {
        private IContainer components;
        private AAHeaderPanel headerPanel;
        private AAPanel aaPanel1;
        private AAFooterPanel footerPanel;
        private Panel panel1;
        private Panel panel2;
        private AAF2Tip tip1;
        private AAF2Tip tip2;
        private AATextBox textBox1;
        private AALabel label1;
        private AATextBox textBox2;
        private AALabel label2;
        private AAF2Tip tip3;
        private AAF2Tip tip4;
        private AATextBox textBox3;
        private AALabel label3;
        private AATextBox textBox4;
        private AALabel label4;
        private AACheckBox checkBox1;
        private AACommandButton button1;
        private AALabel label5;
        private AALabel label6;
        private AALineControl lineControl1;
        private AAComboRefresh comboRefresh1;
        private AALabel label7;
        private AARadioButton radioButton1;
        private Panel panel3;
        private AACommandButton button2;
        private AALabel label8;
        private AAComboRefresh comboRefresh2;
        private AARadioButton radioButton2;
        private AALineControl lineControl2;
        private AALabel label9;
        private AALabel label10;
        private Panel panel4;
        private AALabel label11;
        private AARadioButton radioButton3;
        private AALabel label12;
        private AATextBox textBox5;
        private AAF2Tip tip5;
        private AALabel label13;
        private AACheckBox checkBox2;
        private AAPanel aaPanel2;
        private Panel panel5;
        private PictureBox pictureBox1;
        private AALabel label14;
        private PictureBox pictureBox2;
        private AALabel label15;
        private AABrowseControl browseControl1;
        private AABrowseControl browseControl2;
        private AAF2Tip tip6;
        private AAF2Tip tip7;
        private AALabel label16;
        private AALabel label17;
        private AALabel label18;
        private AALabel label19;
        private ComboBox comboBox1;
        private AATextBox textBox6;
        private AAF2Tip tip8;
        private AATextBox textBox7;
        private AATextBox textBox8;
        private AACommandButton button3;
        private AATextBox textBox9;
        private AACommandButton button4;
        private AATextBox textBox10;
        private Panel panel6;
        private AACommandButton button5;
        private AACommandButton button6;
        private AATextBox textBox11;
        private AALabel label20;
        private Panel panel7;
        private AATextBox textBox12;
        private AALabel label21;
        private AATextBox textBox13;
        private AALabel label22;
        private AACheckBox checkBox3;
        private ICommand command;
        private Window window;
        private int intValue1;
        private int intValue2;
        private Bitmap bitmap1;
        private Bitmap bitmap2;
        private Bitmap bitmap3;
        private bool flag1;
        private ProductTypes productType;
        private bool flag2;
        private bool flag3;
        private string text1;
        private bool flag4;
        private string text2;
        private string text3;
        private string text4;
        private List<string> items;
        private string text5;
        private bool flag5;
        private string text6;
        private string text7;
        private Bitmap bitmap4;

        #region WinForms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
