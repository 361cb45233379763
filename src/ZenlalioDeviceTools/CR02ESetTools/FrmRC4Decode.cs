/*
 * A small form that reads a code and a key from two text boxes and shows the decrypted text from
 * Tools.DecryptRC4 in a read-only box. A leading "CB01" on the code is removed before decryption.
 */
using System;
using System.Windows.Forms;

namespace QRCodeTicketsBoard
{
    /// <summary>
    /// 动态测试码的RC4解码窗口
    /// </summary>
    public class FrmRC4Decode : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnDecode;
        private System.Windows.Forms.TextBox txtResult;

        public FrmRC4Decode()
        {
            // Builds the controls and hooks btnDecode's Click to btnDecode_Click.
            InitializeComponent();
        }

        private void btnDecode_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            string key = txtKey.Text.Trim();
            // If either field is blank after trimming, nothing happens and the previous result
            // stays on screen.
            if (code.Length == 0 || key.Length == 0)
            {
                return;
            }
            if (code.StartsWith("CB01"))
            {
                // Only the first four characters are cut, so "CB01ABC" becomes "ABC".
                code = code.Substring(4);
            }
            txtResult.Text = Tools.DecryptRC4(code, key);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnDecode = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Text = "测试码";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(70, 12);
            this.txtCode.Size = new System.Drawing.Size(400, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Text = "密钥";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(70, 42);
            this.txtKey.Size = new System.Drawing.Size(200, 21);
            // 
            // btnDecode
            // 
            this.btnDecode.Location = new System.Drawing.Point(290, 40);
            this.btnDecode.Size = new System.Drawing.Size(80, 25);
            this.btnDecode.Text = "解码";
            this.btnDecode.Click += new System.EventHandler(this.btnDecode_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 76);
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.txtResult.Size = new System.Drawing.Size(458, 60);
            // 
            // FrmRC4Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 150);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnDecode);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Text = "RC4解码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
