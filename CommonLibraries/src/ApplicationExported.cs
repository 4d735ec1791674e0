/*
 * Serializable container carrying an application's name, identifier, key and secret.
 */
using System;

namespace CommonLibraries {
	[System.Serializable]
	public class ApplicationExported {
		public string AppName { get; set; }
		public string AppId { get; set; }
		public string AppKey { get; set; }
		public string AppSecret { get; set; }
	}
}
