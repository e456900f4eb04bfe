/*
 * Imports lines of a text file into a ListBox owned by the caller. The file button stores the
 * chosen path in a disabled box. The confirm button reads every line with the system default
 * encoding, skips empty lines, and adds each other line wrapped in the prefix and suffix text. The
 * dialog stays open after importing, so confirming twice adds the lines twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Obrevo
{
	public class FrmImportStr : Form
	{
		/// <summary>
		/// The caller's ListBox; items go straight into it, so the caller sees them without any
		/// result being passed back.
		/// </summary>
		private ListBox listbox;

		private IContainer components = null;

		private Label label1;

		private TextBox txtPath;

		private Label label2;

		private TextBox txtPrefix;

		private Label label3;

		private TextBox txtSuffix;

		private Button btnthroughfiles;

		private Button btnsure;

		private Button btncancel;

		public FrmImportStr()
		{
			// Only the ref overload sets listbox; this one leaves it unset.
			InitializeComponent();
		}

		public FrmImportStr(ref ListBox _listbox)
		{
			InitializeComponent();
			listbox = _listbox;
		}

		private void btnthroughfiles_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "文字檔(*.txt)|*.txt";
			openFileDialog.FilterIndex = 1;
			// Cancelling the file dialog keeps the earlier path.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtPath.Text = openFileDialog.FileName;
			}
		}

		private void btncancel_Click(object sender, EventArgs e)
		{
			// Items added by earlier confirms stay in the caller's list.
			Close();
		}

		private void btnsure_Click(object sender, EventArgs e)
		{
			// Without a chosen path, confirm does nothing.
			if (txtPath.Text == "")
			{
				return;
			}
			// All lines are read before any is added, so a read error leaves the list unchanged
			// and propagates out of the handler.
			foreach (string text in File.ReadAllLines(txtPath.Text, Encoding.Default))
			{
				// For example, with prefix "<", suffix ">" and lines "a", "" and "b", the items
				// "<a>" and "<b>" are added.
				if (text != "")
				{
					listbox.Items.Add(txtPrefix.Text + text + txtSuffix.Text);
				}
			}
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPrefix = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtSuffix = new System.Windows.Forms.TextBox();
			this.btnthroughfiles = new System.Windows.Forms.Button();
			this.btnsure = new System.Windows.Forms.Button();
			this.btncancel = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "路徑";
			this.txtPath.Enabled = false;
			this.txtPath.Location = new System.Drawing.Point(47, 6);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(403, 21);
			this.txtPath.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "前綴";
			this.txtPrefix.Location = new System.Drawing.Point(47, 33);
			this.txtPrefix.Name = "txtPrefix";
			this.txtPrefix.Size = new System.Drawing.Size(403, 21);
			this.txtPrefix.TabIndex = 1;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "後綴";
			this.txtSuffix.Location = new System.Drawing.Point(47, 60);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(403, 21);
			this.txtSuffix.TabIndex = 1;
			this.btnthroughfiles.Location = new System.Drawing.Point(456, 5);
			this.btnthroughfiles.Name = "btnthroughfiles";
			this.btnthroughfiles.Size = new System.Drawing.Size(75, 23);
			this.btnthroughfiles.TabIndex = 2;
			this.btnthroughfiles.Text = "檔    案";
			this.btnthroughfiles.UseVisualStyleBackColor = true;
			this.btnthroughfiles.Click += new System.EventHandler(btnthroughfiles_Click);
			this.btnsure.Location = new System.Drawing.Point(456, 32);
			this.btnsure.Name = "btnsure";
			this.btnsure.Size = new System.Drawing.Size(75, 23);
			this.btnsure.TabIndex = 2;
			this.btnsure.Text = "確    認";
			this.btnsure.UseVisualStyleBackColor = true;
			this.btnsure.Click += new System.EventHandler(btnsure_Click);
			this.btncancel.Location = new System.Drawing.Point(456, 59);
			this.btncancel.Name = "btncancel";
			this.btncancel.Size = new System.Drawing.Size(75, 23);
			this.btncancel.TabIndex = 2;
			this.btncancel.Text = "取    消";
			this.btncancel.UseVisualStyleBackColor = true;
			this.btncancel.Click += new System.EventHandler(btncancel_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(543, 87);
			base.Controls.Add(this.btncancel);
			base.Controls.Add(this.btnsure);
			base.Controls.Add(this.btnthroughfiles);
			base.Controls.Add(this.txtSuffix);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.txtPrefix);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtPath);
			base.Controls.Add(this.label1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmImportStr";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "導入文字";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
