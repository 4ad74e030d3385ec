/*
 * Watches a directory, or one file, for changes, creations, deletions and renames, and keeps only
 * events whose file name or extension is in a lowercase target list. Matching events are passed on
 * through OnChanged, and the watcher records when they happened and sets a dirty flag. Callers
 * poll TestDirtyAndReset to learn whether a matching change happened at least a given number of
 * seconds ago, so a burst of events can settle first. The event handler and the poll both lock the
 * instance, so the flag and the time are read and written together. ObjectCopier.Clone makes a
 * deep copy through a binary serialization round trip.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZALTANO {
    public class BFileSystemWatcher {
        /// <summary>
        /// Shared by all instances; each constructor takes the next value as its m_instance_id.
        /// </summary>
        public static int s_instance_cnt = 0;
        public event FileSystemEventHandler OnChanged;
        /// <summary>
        /// isDirtyが真で、LastChangedからsecs秒以上経過していれば真を返し、isDirtyをリセットする
        /// </summary>
        public bool TestDirtyAndReset(int secs = 0) {
            lock (this) {
                var rc = false;
                if (IsDirty) {
                    if (LastChanged + TimeSpan.FromSeconds(secs) < DateTime.Now) {
                        rc = true;
                        IsDirty = false;
                    }
                }

                return rc;
            }
        }

        /// <summary>
        /// Uses secs 0, so the flag clears whenever a change was recorded before now; the result is
        /// discarded.
        /// </summary>
        public void Reset() {
            TestDirtyAndReset();
        }

        private FileSystemWatcher m_watcher = new FileSystemWatcher();

        public FileSystemWatcher Watcher {
            get => m_watcher;
            protected set => m_watcher = value;
        }

        /// <summary>
        /// Starts true with LastChanged at MinValue, so the first poll reports dirty even before
        /// any event arrives.
        /// </summary>
        private bool isDirty = true;

        public bool IsDirty {
            get => isDirty;
            protected set => isDirty = value;
        }

        public System.Collections.Generic.List<string> Targets = new System.Collections.Generic.List<string>();
        public int m_instance_id = 0;
        private DateTime lastChanged = DateTime.MinValue;

        public DateTime LastChanged {
            get => lastChanged;
            protected set => lastChanged = value;
        }

        public BFileSystemWatcher(string path, System.Collections.Generic.IEnumerable<string> targets,
            bool includeSubdirectories) {
            m_instance_id = s_instance_cnt++;
            Init(path, targets, includeSubdirectories);
        }

        public BFileSystemWatcher(string long_filename) {
            m_instance_id = s_instance_cnt++;
            InitOne(long_filename);
        }


        /// <summary>
        /// Splits a full path into a directory and a file-name filter, e.g. "C:\data\a.txt" gives
        /// directory "C:\data" and target "a.txt", without subdirectories.
        /// </summary>
        public void InitOne(string long_filename) {
            var dir = Path.GetDirectoryName(long_filename);
            var filter = Path.GetFileName(long_filename);
            Init(dir, new string[] {filter}, false);
        }

        public void Init(string path, System.Collections.Generic.IEnumerable<string> targets,
            bool includeSubdirectories) {
            // Stops events on the current watcher before a new one replaces it; the new watcher
            // raises events only at the end, after path, handlers and Targets are set.
            Watcher.EnableRaisingEvents = false;
            Watcher = new FileSystemWatcher();
            Watcher.Path = path;

            //
            // サブディレクトリを監視するかは引数で指定
            //
            Watcher.IncludeSubdirectories = includeSubdirectories;

            Watcher.Changed += onFileChanged;
            Watcher.Created += onFileChanged;
            Watcher.Deleted += onFileChanged;
            Watcher.Renamed += onFileChanged;
            // The list is replaced, not merged; entries are lowercased and nulls skipped so that
            // matching in onFileChanged ignores case.
            Targets.Clear();
            foreach (var target in HOPE.Util.NullSafe.Items(targets)) {
                if (target is null) continue;
                Targets.Add(target.ToLower());
            }

            Watcher.EnableRaisingEvents = true;
        }

        protected virtual void onFileChanged(object source, FileSystemEventArgs args) {
            lock (this) {
                // args.Name can hold a relative path; only its file-name part is compared.
                var changedFile = Path.GetFileName(args.Name)?.ToLower();
                var extOfFile = Path.GetExtension(changedFile);
                var changedFile_old = changedFile;
                var extOfFile_old = extOfFile;
                // For a rename the old name is checked too, so renaming a file either into or out
                // of a target name counts.
                if (args is RenamedEventArgs r) {
                    changedFile_old = Path.GetFileName(r.OldName)?.ToLower();
                    extOfFile_old = Path.GetExtension(changedFile_old);
                }

                // An empty list matches every event; extension entries need the leading dot that
                // GetExtension returns, e.g. ".log".
                if (Targets.Count ==0 || 
                   (Targets.Contains(extOfFile)) ||
                   (Targets.Contains(extOfFile_old)) ||
                   (Targets.Contains(changedFile)) ||
                   (Targets.Contains(changedFile_old)))
                    
                {
                    // Subscribers run inside the lock, before LastChanged and the dirty flag are
                    // updated.
                    OnChanged?.Invoke(source, args);
                    LastChanged = DateTime.Now;
                    IsDirty = true;
                }
            }
        }
    }

    public static class ObjectCopier {
    public static T Clone<T>(this T source) {
        // The check uses the static type T, not the runtime type of source.
        if (!typeof(T).IsSerializable) {
            throw new ArgumentException("The type must be serializable " + source.GetType().FullName);
        }

        // Don't serialize a null object, simply return the default for that object
        if (source is null) {
            return default(T);
        }

        // Serializes into a memory stream and rewinds to the start before deserializing, so the
        // result is a separate object graph.
        IFormatter formatter = new BinaryFormatter();
        Stream stream = new MemoryStream();
        using (stream) {
            formatter.Serialize(stream, source);
            stream.Seek(0, SeekOrigin.Begin);
            return (T) formatter.Deserialize(stream);
        }
    }
}
}
