/*
 * Inserts an image, hyperlink or voice code into the caller's editor box. The mode picks the kind:
 * 0 圖文訊息 (乄I[path]), 1 超連結 (乄U[url]) and 3 語音訊息 (乄V[path]). Modes 0 and 3 have a file
 * button that stores the chosen path in the value box. Confirm with an empty value does nothing;
 * otherwise it appends the code at the end of the editor box and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obrevo
{
	public class FrmReplyCode : Form
	{
		private TextBox textbox;

		private string code;

		/// <summary>
		/// Stays null in mode 1 and in any mode not handled below, which hides the file button.
		/// </summary>
		private string filter;

		private IContainer components = null;

		private TextBox txtvalue;

		private Button btnthroughfiles;

		private Button btnsure;

		public FrmReplyCode(int mode, ref TextBox txt)
		{
			InitializeComponent();
			textbox = txt;
			// A mode other than 0, 1 or 3 leaves code, filter and the title unset.
			switch (mode)
			{
			case 0:
				this.Text = "圖文訊息";
				code = "乄I[";
				filter = "圖片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";
				break;
			case 1:
				this.Text = "超連結";
				code = "乄U[";
				break;
			case 3:
				this.Text = "語音訊息";
				code = "乄V[";
				filter = "語音檔(*.mp3;*.wav;*.amr)|*.mp3;*.wav;*.amr";
				break;
			}
			btnthroughfiles.Visible = filter != null;
		}

		private void btnthroughfiles_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = filter;
			openFileDialog.FilterIndex = 1;
			// The chosen path replaces whatever the value box held; cancelling leaves it
			// unchanged.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtvalue.Text = openFileDialog.FileName;
			}
		}

		private void btnsure_Click(object sender, EventArgs e)
		{
			// An empty value returns early, so the dialog stays open and the editor box is
			// untouched.
			if (txtvalue.Text == "")
			{
				return;
			}
			// AppendText adds at the end whatever the caret position.
			textbox.AppendText(code + txtvalue.Text + "]");
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtvalue = new System.Windows.Forms.TextBox();
			this.btnthroughfiles = new System.Windows.Forms.Button();
			this.btnsure = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.txtvalue.Location = new System.Drawing.Point(12, 6);
			this.txtvalue.Name = "txtvalue";
			this.txtvalue.Size = new System.Drawing.Size(357, 21);
			this.txtvalue.TabIndex = 0;
			this.btnthroughfiles.Location = new System.Drawing.Point(375, 5);
			this.btnthroughfiles.Name = "btnthroughfiles";
			this.btnthroughfiles.Size = new System.Drawing.Size(75, 23);
			this.btnthroughfiles.TabIndex = 1;
			this.btnthroughfiles.Text = "檔    案";
			this.btnthroughfiles.UseVisualStyleBackColor = true;
			this.btnthroughfiles.Click += new System.EventHandler(btnthroughfiles_Click);
			this.btnsure.Location = new System.Drawing.Point(375, 32);
			this.btnsure.Name = "btnsure";
			this.btnsure.Size = new System.Drawing.Size(75, 23);
			this.btnsure.TabIndex = 2;
			this.btnsure.Text = "確    認";
			this.btnsure.UseVisualStyleBackColor = true;
			this.btnsure.Click += new System.EventHandler(btnsure_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(462, 61);
			base.Controls.Add(this.btnsure);
			base.Controls.Add(this.btnthroughfiles);
			base.Controls.Add(this.txtvalue);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmReplyCode";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
