/*
 * Declares two plugin interfaces sharing a read-only string and Click; BtnPlugin adds a second
 * string.
 */
namespace PluginSDK
{
	public interface BtnPlugin
	{
		string ShowInStatusBar { get; }

		string Btnimage { get; }

		void Click();
	}

	public interface IdPlugin
	{
		string ShowInStatusBar { get; }

		void Click();
	}
}
