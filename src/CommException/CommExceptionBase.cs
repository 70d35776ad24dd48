/*
 * Base for these exceptions: text lives in ExpMessage, not Exception.Message, and subclasses fetch
 * localized text by key.
 */
using CommLanguage;
using System;

namespace CommException {
	public class CommExceptionBase : Exception {
		public String ExpMessage {
			get {
				return expMessage;
			}
			set {
				expMessage = value;
			}
		}
		protected String expMessage = "";
		

		public CommExceptionBase() : base() { }
		public CommExceptionBase(String message) : base() {
			expMessage = message;
		}

		/// <summary>
		/// Null or empty keys yield "" without a lookup.
		/// </summary>
		protected string GetString(string stringName) {
			if (String.IsNullOrEmpty(stringName))
				return "";
			return LanguageManager.GetString(stringName);
		}
	}
}
