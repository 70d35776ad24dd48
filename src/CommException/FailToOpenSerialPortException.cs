/*
 * Port-open failure exception; its text comes from the localized string keyed by the class name.
 */
using System;

namespace CommException {
	/// <summary>
	/// 打开端口异常
	/// </summary>
	public class FailToOpenSerialPortException : CommExceptionBase {
		public FailToOpenSerialPortException() : base() {
			expMessage = GetString("FailToOpenSerialPortException");
		}
		/// <summary>
		/// Appends caller detail after a slash separator.
		/// </summary>
		public FailToOpenSerialPortException(String message) : base() {
			expMessage = GetString("FailToOpenSerialPortException") + "/" + message;
		}
	}
}
