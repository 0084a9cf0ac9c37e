/*
 * Holds the settings for a save prompt: the constructor copies title, default name, extension,
 * dialog name and flags into private fields unchanged, ShowModal throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet on every call, and Filename returns whatever m_file holds.
 */
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows
{
	public sealed class SaveFileDialog
	{
		/// <summary>
		/// Each member is a distinct power of two, so flags combine with | and test separately:
		/// AllowAnyExtension | NoUrls is 4 + 128 = 132. No member is 0, so
		/// default(SaveFileDialogFlags) means no flag set.
		/// </summary>
		[Flags]
		public enum SaveFileDialogFlags
		{
			AllowAnyExtension = 4,
			DefaultIsFolder = 16,
			DoNotWarnIfFileExist = 32,
			DoNotTransferRemoteFiles = 64,
			NoUrls = 128,
			ForceDefaultFolder = 256,
			NoFtpSites = 512,
			NoShellExtensions = 1024
		}
		/// <summary>
		/// Stores the arguments as given, with no checks, so null strings are accepted here.
		/// </summary>
		public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags)
		{
			this.m_title = title;
			this.m_defaultName = defaultName;
			this.m_ext = extension;
			this.m_dialogName = dialogName;
			this.m_flags = flags;
		}

		/// <summary>
		/// The bool? return leaves room for a third, null result besides true and false.
		/// </summary>
		public bool? ShowModal()
		{
			throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public string Filename
		{
			get
			{
				return this.m_file;
			}
		}

		private string m_file;
		private string m_title;
		private string m_defaultName;
		private string m_ext;
		private string m_dialogName;
		private SaveFileDialog.SaveFileDialogFlags m_flags;
	}
}
