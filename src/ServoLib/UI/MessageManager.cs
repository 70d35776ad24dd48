/*
 * Shows message boxes on an owner form through MessageService, with MessageManager ignoring any
 * request made while its own box is still open.
 */
using System.Windows.Forms;

namespace ServoLib.UI
{
	public abstract class MessageBase
	{
		protected MessageBase()
		{
		}
		
		public abstract void ShowSingletonMessage(string message, MessageIcon icon, MessageBoxButtons buttons);
	}
	
	public class MessageManager:MessageBase
	{
		private Form owner = null;
		private bool singletonMessageVisible = false;
		
		public MessageManager(Form msgOwner)
		{
			owner = msgOwner;
		}
		
		public override void ShowSingletonMessage(string message, MessageIcon icon, MessageBoxButtons buttons)
		{
			// A call made while this instance's box is still open returns at once, so boxes never
			// stack.
			if(singletonMessageVisible)
				return;
			singletonMessageVisible = true;
			MessageService.ShowMessageBox(owner, message, icon, buttons);
			singletonMessageVisible = false;
		}
	}
}
