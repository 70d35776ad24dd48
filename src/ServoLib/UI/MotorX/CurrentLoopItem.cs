/*
 * Holds plain state for elements of a current-loop diagram: a block with focus and selection
 * flags, a bounding rectangle and title and content text, and a cap that has only a rectangle.
 */
using System.Drawing;

namespace ServoLib.UI.MotorX{
	public class CurrentLoopBlock{
		protected bool focused = false;
		protected bool selected = false;
		/// <summary>
		/// Rectangle is a struct, so BorderRect returns a copy; changing that copy leaves the
		/// stored bounds unchanged until it is assigned back.
		/// </summary>
		protected Rectangle borderRect = new Rectangle();

		protected string messageTitle;
		protected string messageContent;
		public bool Focused {
			get { return focused; }
			set { focused = value;}
		}
		public bool Selected {
			get { return selected; }
			set { selected = value; }
		}
		public Rectangle BorderRect
		{
			get { return borderRect; }
			set { borderRect = value; }
		}
		public string MessageTitle
		{
			get { return messageTitle; }
			set { messageTitle = value; }
		}
		public string MessageContent
		{
			get { return messageContent; }
			set { messageContent = value; }
		}
	}

	public class CurrentLoopCap{
		protected Rectangle borderRect = new Rectangle();

		public Rectangle BorderRect
		{
			get { return borderRect; }
			set { borderRect = value; }
		}
	}
}
