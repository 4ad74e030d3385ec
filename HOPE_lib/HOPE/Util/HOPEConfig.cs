// this configuration file is for configuring HOPE - not to be confused with compiler config etc.
using ZALTANO;
using System;
using System.Collections.Generic;
using HOPE.Types;
using System.IO;

namespace HOPE.Util
{
	/// <summary>
	/// Configuration from hope.ini-style files that reloads itself when any of its files change.
	/// </summary>
	public class HOPEConfig : MultiConfigFile
	{
		public static string StartUpDirectory { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		public const string default_short_filename = "hope.ini";

		public virtual void SetFromDefaultFile()
		{			
			// hope.ini in the application base directory.
			SetFromShortFile(default_short_filename, StartUpDirectory);
		}

		public override void SetFromShortFile(string short_filename, string initial_directory)
		{
			//Clear watchers and recreate on setfromshortfile since the config might be different the second time
			m_watchers.Clear();
			// The loop below reads ConfigFileNames, so it must run after this load.
			base.SetFromShortFile(short_filename, initial_directory);

			foreach (var filename in NullSafe.Items(ConfigFileNames))
			{
				var watcher = new ZALTANO.BFileSystemWatcher(filename);
				watcher.OnChanged += Watcher_OnChanged;
				m_watchers.Add(watcher);
			}
		}

		private void Watcher_OnChanged(object sender, FileSystemEventArgs e)
		{
			// Serializes reloads so two change events never reload at the same time.
			lock (this)
			{
				Reload();
			}
		}

		protected  List<BFileSystemWatcher> m_watchers = new List<BFileSystemWatcher>();

	}
}
