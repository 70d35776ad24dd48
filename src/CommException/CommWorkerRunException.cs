/*
 * Exception whose text is the localized string for its own class-name key.
 */
using System;

namespace CommException {
	/// <summary>
	/// 同步执行器执行异常
	/// </summary>
	public class CommWorkerRunException : CommExceptionBase {
		public CommWorkerRunException() : base() {
			expMessage = GetString("CommWorkerRunException");
		}
		/// <summary>
		/// Caller detail follows a slash, e.g. "&lt;text&gt;/timeout".
		/// </summary>
		public CommWorkerRunException(String message) : base() {
			expMessage = GetString("CommWorkerRunException") + "/" + message;
		}
	}
}
