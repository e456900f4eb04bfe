/*
 * Example caller of both parts. "import" opens FrmImportStr over a ListBox of its own and prints
 * its items once the dialog closes. Otherwise an add-in that implements BtnPlugin and IdPlugin is
 * used through BtnPlugin: its status-bar text and image are printed, and its Click opens
 * FrmContentedit with the given text and prints Strtxt once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Obrevo;
using PluginSDK;

namespace Example
{
	public class EditPlugin : BtnPlugin, IdPlugin
	{
		private string text;

		public EditPlugin(string text)
		{
			this.text = text;
		}

		public string ShowInStatusBar
		{
			get { return "編輯文字"; }
		}

		public string Btnimage
		{
			get { return "edit.png"; }
		}

		public void Click()
		{
			FrmContentedit frmContentedit = new FrmContentedit(text);
			frmContentedit.ShowDialog();
			Console.WriteLine(frmContentedit.Strtxt);
		}
	}

	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "import")
			{
				ListBox listbox = new ListBox();
				new FrmImportStr(ref listbox).ShowDialog();
				foreach (object item in listbox.Items)
				{
					Console.WriteLine(item);
				}
				return;
			}
			BtnPlugin plugin = new EditPlugin(args.Length > 0 ? args[0] : "");
			Console.WriteLine(plugin.ShowInStatusBar);
			Console.WriteLine(plugin.Btnimage);
			plugin.Click();
		}
	}
}
