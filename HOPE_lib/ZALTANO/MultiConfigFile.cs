using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ZALTANO {
  public class MultiConfigFile : PropertyListBase {
    public MultiConfigFile() {
    } 
    /// <summary>
    /// Loads every file named short_filename, starting in initial_directory and then going upwards
    /// through the parent directories until the root directory is reached.
    /// </summary>
    /// <param name="short_filename"></param>
    /// <param name="initial_directory"></param>
    public virtual void SetFromShortFile(string short_filename,string initial_directory) {
      // Files are added nearest first, so ConfigFiles[0] comes from initial_directory and the last
      // from the directory closest to the root. Directories without the file are skipped, and
      // files added earlier stay.
      for(var full_filename=Path.Combine(initial_directory,short_filename);full_filename!=null;full_filename=GetNextFile(full_filename)) {
        if(File.Exists(full_filename)) {
          var config = new PropertyList();
          config.SetFromFile(full_filename);
          AddConfigFile(config);
        }
      }
    }

    public void AddConfigFile(PropertyList config_file) {
      ConfigFiles.Add(config_file);
    }

    public virtual void Reload() {
      foreach(var cf in ConfigFiles) cf.Reload();
    }

    public virtual void SetFromFile(string configFilename) {
      var p = new PropertyList(configFilename);
      AddConfigFile(p);
    }

    public virtual void Save() {
      foreach(var cf in ConfigFiles) cf.Save();
    }

    public IEnumerable<string> ConfigFileNames {
      get {
        foreach(var cf in ConfigFiles) if(cf.IsFromFile) yield return cf.Filename;
      }
    }

    protected static string GetNextFile(string full_filename) {
      string res = null;
      var filename = Path.GetFileName(full_filename);
      var dir = Path.GetDirectoryName(full_filename);
      // GetParent returns null at the root, which ends the upward walk. "/a/b/app.cfg" gives
      // "/a/app.cfg".
      var parent = Directory.GetParent(dir);
      if(parent!=null) res = Path.Combine(parent.FullName,filename);
      return res;
    }

    /// <summary>
    /// Override add method from PropertyList.
    /// This impementation stores a new property value in the LAST added file
    /// if override_existing is <c>false</c> and in the FIRST added file if it is <c>true</c>.
    /// The logic are that the same config file should be set from several
    /// sources (user, application, system)
    /// @see ZALTANO.PropertyList
    /// </summary>
    /// <param name="item"></param>
    /// <param name="override_existing"></param>
    public override void Add(PropertyItem item,bool override_existing) {
      // Ensures a target list exists so First() and Last() cannot throw.
      if(ConfigFiles.Count==0) ConfigFiles.Add(new PropertyList());
      var pl = override_existing ? ConfigFiles.First() : ConfigFiles.Last();
      // The override flag is passed on only when the chosen file already holds the name.
      bool o = pl.ContainsKey(item.Name) ? override_existing : false;
      pl.Add(item,o);
    }

    /// <summary>
    /// Yields the items of every file in list order, so a name set in several files appears once
    /// per file.
    /// </summary>
    public override IEnumerable<PropertyItem> Items {
      get {
        foreach(var cf in ConfigFiles) {
          foreach(var pi in cf.Items) yield return pi;
        }
      }
    }

    //// PROTECTED MEMBERS

    protected List<PropertyList> ConfigFiles = new List<PropertyList>();
  }
}
