/*
 * Tests of Sideword.ReplaceGrm and of the dialogs, driven as a caller uses them: each form is
 * shown, its controls are found by name, buttons are clicked with PerformClick and links are
 * raised through OnLinkClicked.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Obrevo;
using TbCommon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Forms are really shown so their handlers fire as in use; the assembly attribute runs the
	/// tests one at a time.
	/// </summary>
	public class DialogTests
	{
		/// <summary>
		/// Searches nested controls too and takes the first match; a missing name throws.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Raises the protected OnLinkClicked through reflection with the first link, as a user
		/// click would.
		/// </summary>
		private static void Click(Form form, string name)
		{
			LinkLabel link = Find<LinkLabel>(form, name);
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		}

		[Fact]
		public void ImportAddsWrappedNonEmptyLinesOnlyOnceAPathIsChosen()
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, new[] { "a", "", "b" });
			ListBox listbox = new ListBox();
			using (FrmImportStr form = new FrmImportStr(ref listbox))
			{
				form.Show();
				Find<TextBox>(form, "txtPrefix").Text = "<";
				Find<TextBox>(form, "txtSuffix").Text = ">";
				// Confirming with no path chosen must leave the list empty.
				Find<Button>(form, "btnsure").PerformClick();
				Assert.Empty(listbox.Items);
				Find<TextBox>(form, "txtPath").Text = path;
				Find<Button>(form, "btnsure").PerformClick();
			}
			File.Delete(path);
			// The blank middle line is dropped and each other line is wrapped, so "a" becomes
			// "<a>".
			Assert.Equal(new object[] { "<a>", "<b>" }, listbox.Items.Cast<object>());
		}

		[Fact]
		public void ContentEditLoadsAppendsCodesAndHandsBackOnOk()
		{
			using (FrmContentedit form = new FrmContentedit("你好"))
			{
				form.Show();
				TextBox txtstr = Find<TextBox>(form, "txtstr");
				Assert.Equal("你好", txtstr.Text);
				Click(form, "llblCapitalletter");
				Click(form, "llblMinuscule");
				Click(form, "llblNumbers");
				Click(form, "llblText");
				// Each link appends its code at the end, in click order.
				Assert.Equal("你好乄M乄R乄S乄T", txtstr.Text);
				Find<Button>(form, "btnOk").PerformClick();
				Assert.Equal("你好乄M乄R乄S乄T", form.Strtxt);
			}
		}

		[Fact]
		public void ContentEditClosedWithoutOkKeepsItsText()
		{
			using (FrmContentedit form = new FrmContentedit("你好"))
			{
				form.Show();
				Find<TextBox>(form, "txtstr").Text = "改";
				// Closing without OK must leave Strtxt at the constructor's text, not the edited
				// "改".
				form.Close();
				Assert.Equal("你好", form.Strtxt);
			}
		}

		[Fact]
		public void ReplaceGrmDrawsACharacterOfTheRightClassForEachCode()
		{
			string shown = Sideword.ReplaceGrm("a乄Mb乄Rc乄Sd乄Te乄U[x]");
			// 乄U is not one of M, R, S or T, so it and its bracket pass through unchanged.
			Assert.Matches("^a[A-Z]b[a-z]c[0-9]d[\u4E00-\u9FA5]e乄U\\[x\\]$", shown);
		}

		[Fact]
		public void PreviewFollowsEditsOnlyWhileChecked()
		{
			using (FrmContentedit form = new FrmContentedit())
			{
				form.Show();
				TextBox txtTest = Find<TextBox>(form, "txtTest");
				Find<TextBox>(form, "txtstr").Text = "x乄S";
				// The preview is checked by default and redraws on every edit, so "x乄S" shows as x
				// plus one digit.
				Assert.Matches("^x[0-9]$", txtTest.Text);
				string last = txtTest.Text;
				Find<CheckBox>(form, "chkPreview").Checked = false;
				Find<TextBox>(form, "txtstr").Text = "y";
				// Once unchecked, edits no longer change the preview.
				Assert.Equal(last, txtTest.Text);
			}
		}

		[Fact]
		public void ReplyCodeAppendsItsCodeOnlyWithAValue()
		{
			using (FrmContentedit form = new FrmContentedit("你好"))
			{
				form.Show();
				TextBox txtstr = Find<TextBox>(form, "txtstr");
				// Mode 1 has no file filter, so only typed values can be used.
				FrmReplyCode dialog = new FrmReplyCode(1, ref txtstr);
				dialog.Show();
				Find<Button>(dialog, "btnsure").PerformClick();
				Assert.Equal("你好", txtstr.Text);
				// An empty value keeps the dialog open and the editor text unchanged.
				Assert.True(dialog.Visible);
				Find<TextBox>(dialog, "txtvalue").Text = "http://example.com/a";
				Find<Button>(dialog, "btnsure").PerformClick();
				Assert.Equal("你好乄U[http://example.com/a]", txtstr.Text);
				// The URL holds no random codes, so the refreshed preview equals the editor text.
				Assert.Equal("你好乄U[http://example.com/a]", Find<TextBox>(form, "txtTest").Text);
			}
		}
	}
}
