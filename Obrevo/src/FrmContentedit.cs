/*
 * Edits a reply template in a modal form. The caller passes the starting text, the Load handler
 * copies it into the editor box, and OK copies the editor text back into the public Strtxt before
 * closing. Link labels either append fixed codes to the end of the text or open FrmReplyCode with
 * a mode number and the editor box. Each edit refreshes the read-only preview through
 * Sideword.ReplaceGrm while the preview box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TbCommon;

namespace Obrevo
{
	public class FrmContentedit : Form
	{
		/// <summary>
		/// Carries the text in and out; if the form closes without OK, it keeps the constructor's
		/// value, or empty.
		/// </summary>
		public string Strtxt = "";

		/// <summary>
		/// Never assigned in InitializeComponent, so Dispose finds it null and only the base
		/// disposal runs.
		/// </summary>
		private IContainer components = null;
		
		private TextBox txtstr;

		private TextBox txtTest;

		private LinkLabel llblCapitalletter;

		private LinkLabel llblMinuscule;

		private LinkLabel llblNumbers;

		private LinkLabel llblText;

		private LinkLabel llblImage;

		private CheckBox chkPreview;

		private LinkLabel llblUrl;

		private Button btnOk;
		private LinkLabel llblvoice;

		public FrmContentedit(string str)
		{
			// Only the empty string is screened out; a null argument passes this check and is
			// stored in Strtxt as is.
			if (str != "")
			{
				Strtxt = str;
			}
			// Strtxt is not shown yet; the Load handler copies it into the editor when the form is
			// first displayed.
			InitializeComponent();
		}

		public FrmContentedit()
		{
			// Leaves Strtxt at its initial empty value, so the editor opens blank.
			InitializeComponent();
		}

		private void llblImage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// FrmReplyCode receives the editor box by reference and a mode number; the modal call
			// blocks until it closes.
			FrmReplyCode frmReplyCode = new FrmReplyCode(0, ref txtstr);
			frmReplyCode.ShowDialog();
		}

		private void llblUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same dialog as the image link, with mode 1; no link in this form passes mode 2.
			FrmReplyCode frmReplyCode = new FrmReplyCode(1, ref txtstr);
			frmReplyCode.ShowDialog();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Strtxt = txtstr.Text;
			// btnOk sets no DialogResult, so a modal caller gets Cancel from ShowDialog even after
			// OK and must read Strtxt instead of testing the result.
			Close();
		}

		private void FrmContentedit_Load(object sender, EventArgs e)
		{
			// Assigning Text raises TextChanged, and chkPreview starts checked, so the preview is
			// filled as the form opens.
			txtstr.Text = Strtxt;
		}

		private void llblCapitalletter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// AppendText adds at the end rather than at the caret, and it raises TextChanged, so
			// the preview refreshes too.
			txtstr.AppendText("乄M");
		}

		private void llblMinuscule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			txtstr.AppendText("乄R");
		}

		private void llblNumbers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			txtstr.AppendText("乄S");
		}

		private void llblText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			txtstr.AppendText("乄T");
		}

		private void txtstr_TextChanged(object sender, EventArgs e)
		{
			// While unchecked, the preview keeps its last text until an edit happens with the box
			// checked again.
			if (chkPreview.Checked)
			{
				// The whole preview is rebuilt from the full editor text on every change,
				// including each appended code.
				txtTest.Text = Sideword.ReplaceGrm(txtstr.Text);
			}
		}

		private void llblvoice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FrmReplyCode frmReplyCode = new FrmReplyCode(3, ref txtstr);
			frmReplyCode.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The preview box is created disabled, so the user cannot type in it while code still sets
		/// its text.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtstr = new System.Windows.Forms.TextBox();
			this.txtTest = new System.Windows.Forms.TextBox();
			this.llblCapitalletter = new System.Windows.Forms.LinkLabel();
			this.llblMinuscule = new System.Windows.Forms.LinkLabel();
			this.llblNumbers = new System.Windows.Forms.LinkLabel();
			this.llblText = new System.Windows.Forms.LinkLabel();
			this.llblImage = new System.Windows.Forms.LinkLabel();
			this.chkPreview = new System.Windows.Forms.CheckBox();
			this.llblUrl = new System.Windows.Forms.LinkLabel();
			this.btnOk = new System.Windows.Forms.Button();
			this.llblvoice = new System.Windows.Forms.LinkLabel();
			base.SuspendLayout();
			this.txtstr.Location = new System.Drawing.Point(12, 12);
			this.txtstr.Multiline = true;
			this.txtstr.Name = "txtstr";
			this.txtstr.Size = new System.Drawing.Size(440, 183);
			this.txtstr.TabIndex = 0;
			this.txtstr.TextChanged += new System.EventHandler(txtstr_TextChanged);
			this.txtTest.Enabled = false;
			this.txtTest.Location = new System.Drawing.Point(10, 223);
			this.txtTest.Multiline = true;
			this.txtTest.Name = "txtTest";
			this.txtTest.Size = new System.Drawing.Size(442, 101);
			this.txtTest.TabIndex = 0;
			this.llblCapitalletter.AutoSize = true;
			this.llblCapitalletter.Location = new System.Drawing.Point(92, 202);
			this.llblCapitalletter.Name = "llblCapitalletter";
			this.llblCapitalletter.Size = new System.Drawing.Size(53, 12);
			this.llblCapitalletter.TabIndex = 1;
			this.llblCapitalletter.TabStop = true;
			this.llblCapitalletter.Text = "大寫字母";
			this.llblCapitalletter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblCapitalletter_LinkClicked);
			this.llblMinuscule.AutoSize = true;
			this.llblMinuscule.Location = new System.Drawing.Point(151, 202);
			this.llblMinuscule.Name = "llblMinuscule";
			this.llblMinuscule.Size = new System.Drawing.Size(53, 12);
			this.llblMinuscule.TabIndex = 1;
			this.llblMinuscule.TabStop = true;
			this.llblMinuscule.Text = "小寫字母";
			this.llblMinuscule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblMinuscule_LinkClicked);
			this.llblNumbers.AutoSize = true;
			this.llblNumbers.Location = new System.Drawing.Point(210, 202);
			this.llblNumbers.Name = "llblNumbers";
			this.llblNumbers.Size = new System.Drawing.Size(29, 12);
			this.llblNumbers.TabIndex = 1;
			this.llblNumbers.TabStop = true;
			this.llblNumbers.Text = "數字";
			this.llblNumbers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblNumbers_LinkClicked);
			this.llblText.AutoSize = true;
			this.llblText.Location = new System.Drawing.Point(245, 202);
			this.llblText.Name = "llblText";
			this.llblText.Size = new System.Drawing.Size(29, 12);
			this.llblText.TabIndex = 1;
			this.llblText.TabStop = true;
			this.llblText.Text = "文字";
			this.llblText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblText_LinkClicked);
			this.llblImage.AutoSize = true;
			this.llblImage.Location = new System.Drawing.Point(280, 202);
			this.llblImage.Name = "llblImage";
			this.llblImage.Size = new System.Drawing.Size(53, 12);
			this.llblImage.TabIndex = 1;
			this.llblImage.TabStop = true;
			this.llblImage.Text = "圖文訊息";
			this.llblImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblImage_LinkClicked);
			this.chkPreview.AutoSize = true;
			this.chkPreview.Checked = true;
			this.chkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPreview.Location = new System.Drawing.Point(12, 201);
			this.chkPreview.Name = "chkPreview";
			this.chkPreview.Size = new System.Drawing.Size(72, 16);
			this.chkPreview.TabIndex = 2;
			this.chkPreview.Text = "預覽效果";
			this.chkPreview.UseVisualStyleBackColor = true;
			this.llblUrl.AutoSize = true;
			this.llblUrl.Location = new System.Drawing.Point(339, 202);
			this.llblUrl.Name = "llblUrl";
			this.llblUrl.Size = new System.Drawing.Size(53, 12);
			this.llblUrl.TabIndex = 1;
			this.llblUrl.TabStop = true;
			this.llblUrl.Text = "超連結＋";
			this.llblUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblUrl_LinkClicked);
			this.btnOk.Location = new System.Drawing.Point(377, 328);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "確　認";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			this.llblvoice.AutoSize = true;
			this.llblvoice.Location = new System.Drawing.Point(396, 202);
			this.llblvoice.Name = "llblvoice";
			this.llblvoice.Size = new System.Drawing.Size(53, 12);
			this.llblvoice.TabIndex = 1;
			this.llblvoice.TabStop = true;
			this.llblvoice.Text = "語音訊息";
			this.llblvoice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblvoice_LinkClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(459, 355);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.chkPreview);
			base.Controls.Add(this.llblvoice);
			base.Controls.Add(this.llblUrl);
			base.Controls.Add(this.llblImage);
			base.Controls.Add(this.llblText);
			base.Controls.Add(this.llblNumbers);
			base.Controls.Add(this.llblMinuscule);
			base.Controls.Add(this.llblCapitalletter);
			base.Controls.Add(this.txtTest);
			base.Controls.Add(this.txtstr);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmContentedit";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "編輯文字";
			base.Load += new System.EventHandler(FrmContentedit_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
