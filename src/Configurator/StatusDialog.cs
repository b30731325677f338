using System.Windows.Forms;

namespace Configurator
{
	/// <summary>
	/// A message box made from any thread: it is shown on the owner form's thread.
	/// </summary>
	internal class StatusDialog
	{
		public StatusDialog(Form owner, string text, string caption, MessageBoxIcon icon)
		{
			owner.BeginInvoke((MethodInvoker)delegate
			{
				MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, icon);
			});
		}
	}
}
