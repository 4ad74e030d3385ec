/*
 * Base class for commands in a text command loop: each has a name, a description, a visibility
 * flag, an ordered list of argument descriptors and an abstract Action that receives the split
 * command line. Static helpers read tokens by position and read switches from that string array,
 * and they fall back to a default when a token is missing or can't be parsed. Syntax,
 * ArgumentDescription and HelpString build help text from Arguments, and HelpString needs Handler
 * to be set. The subclasses give a hidden help command, a section header and a command that ends
 * the loop.
 */
using System;

using System.Linq;
using System.Collections.Generic;
using System.Text;
using ZALTANO;


namespace ZALTANO {
public
  abstract class CommandDescriptor {
    public CommandHandler Handler;
    public string         Name        = "";
    public string         Description = "";
    public bool           Visible     = true;
    public CommandDescriptor() {}

    public CommandDescriptor(string name) { Name = name; }

    public CommandDescriptor(string name, string descr) {
      Name        = name;
      Description = descr;
    }

    public virtual void Init() {}

    //
    // コマンドラインから, コマンド名, 引数を取り出す．
    //
    public static string getSafe(int idx, string[] commandline, string default_value) {
      // Out-of-range indexes, negative or past the end, give the default, e.g. idx 3 on a
      // two-element array.
      var rc = default_value;
      if (0 <= idx && idx < commandline.Length) {
        rc = commandline[idx];
      }

      return rc;
    }

    public static string getCommand(int idx, string[] commandline, string default_value) {
      var rc = default_value;
      if (0 <= idx && idx < commandline.Length) {
        var c = commandline[idx];
        // A token that starts with the switch token is not taken as a command, and the default is
        // returned instead.
        if (!isSwitch(c)) rc = c;
      }

      return rc;
    }

    public static int getSafeInt(int idx, string[] commandline, int default_value) {
      return getSafeInt(getSafe(idx, commandline, null), default_value);
    }

    public static int getSafeInt(string s, int default_value) {
      var rc = default_value;
      if (!(s is null)) {
        // TryParse writes 0 when it fails, so the default is restored, e.g. "abc" with default 7
        // gives 7, not 0.
        if (!Int32.TryParse(s, out rc)) {
          rc = default_value;
        }
      }

      return rc;
    }

    /// <summary>
    /// A descriptor's position in this list sets which command-line token it reads.
    /// </summary>
    public List<ArgumentDescriptor> Arguments = new List<ArgumentDescriptor>();

    //
    // 引数
    //
    public virtual string getArgument(ArgumentDescriptor arg, string[] commandline,
                                      string              default_value) {
      var rc   = default_value;
      var argi = Arguments.FindIndex(a => a == arg);
      // Index 0 holds the command name, so argument i reads token i+1; with Arguments [a, b], b
      // reads commandline[2]. A descriptor not in the list gives the default.
      if (argi >= 0) rc = getSafe(argi + 1, commandline, default_value);
      return rc;
    }

    //
    // スイッチ
    // In：(name, Path=/hoge/fuga)
    // Out : /hoge/fuga
    //
    public static string getSwitchValue(string name, string[] commandline,
                                        string default_value = "") {
      string rc;
      // The default is used both when the switch is absent and when it appears with no separator
      // and value.
      if (!tryGetSwitch(name, commandline, out rc) || rc == null) rc = default_value;

      return rc;
    }

    public static bool tryGetSwitch(string name, string[] commandline, out string value) {
      var rc = false;
      value = null;
      // The first matching token wins; the split stops at two pieces, so the value may itself
      // contain separator characters.
      foreach (var s in EnumExt.NullSafe.ExistingItems(commandline)) {
        var token = s.Split(SwitchDescriptor.SwitchSeparator.ToCharArray(), 2);
        // The comparison is ordinal and case-sensitive, and the name must follow the switch token
        // directly.
        if (token[0].Equals(SwitchDescriptor.SwitchToken + name)) {
          rc = true;
          if (!(token.Length < 2)) value = token[1];

          break;
        }
      }

      return rc;
    }

    public static string getSwitchValue(SwitchDescriptor descr, string[] commandline,
                                        string default_value = "") {
      return getSwitchValue(descr.Name, commandline, default_value);
    }

    public static int getSwitchInt(string name, string[] commandline, int default_value) {
      return getSafeInt(getSwitchValue(name, commandline, null), default_value);
    }

    //
    // SwitchTokenで始まるなら真
    //
    public static bool isSwitch(string cmd) {
      // cmd must not be null.
      return cmd.StartsWith(SwitchDescriptor.SwitchToken);
    }

    public static bool hasSwitch(string name, string[] commandline) {
      string value;
      return tryGetSwitch(name, commandline, out value);
    }

    public static bool hasSwitch(SwitchDescriptor descr, string[] commandline) {
      return hasSwitch(descr.Name, commandline);
    }

    /// <summary>
    /// Example: name "copy" with a required argument src and an optional dst gives "copy src
    /// [dst]".
    /// </summary>
    public virtual string Syntax {
      get {
        var tmp = new StringBuilder();
        tmp.Append(Name);
        foreach (var argument in Arguments) {
          tmp.Append(" ");
          if (argument.Optional)
            tmp.Append("[");
          tmp.Append(argument.Syntax);
          if (argument.Optional)
            tmp.Append("]");
        }

        return tmp.ToString();
      }
    }

    public virtual string ArgumentDescription {
      get {
        var tmp = new StringBuilder();
        foreach (var argument in Arguments) {
          tmp.Append(argument.Name);
          tmp.Append(" - ");
          tmp.AppendLine(argument.Description);
        }

        return tmp.ToString();
      }
    }

    public virtual string HelpString {
      get {
        var tmp = new StringBuilder();
        tmp.AppendLine(Syntax);
        // Handler is dereferenced here, so it must be assigned before help is built.
        tmp.AppendLine(Handler.Indent + Description);
        foreach (var arg in Arguments)
          tmp.AppendLine(Handler.Indent + arg.Name + " - " + arg.Description);
        return tmp.ToString();
      }
    }

    public abstract void Action(string[] commandline);
  }

public class MakeAllVisibleCmd : CommandDescriptor {
    /// <summary>
    /// Hidden under the name "??"; its action calls Handler.ShowHelp with true.
    /// </summary>
    public MakeAllVisibleCmd(CommandHandler hdl) : base("??", "Toggle invisible commands") {
      Visible = false;
      Handler = hdl;
    }

    public override void Action(string[] commandline) {
      Handler.ShowHelp(true);
    }
  }

  public class CmdSection : CommandDescriptor {
    public CmdSection(string description) : base("", description) {}
    public override void Action(string[] commandline) {}

    /// <summary>
    /// A section header renders only as a framed title and has no syntax; its Action does nothing.
    /// </summary>
    public override string HelpString => "--- " + Description + " ---";
  }

  public class ExitCommandLoop : CommandDescriptor {
    private readonly CommandHandler m_hdl;

    public ExitCommandLoop(string name, string description, CommandHandler hdl)
      : base(name, description) {
      m_hdl = hdl;
    }

    public override void Action(string[] commandline) {
      m_hdl.ExitCommandLoop();
    }
  }

  public class ArgumentDescriptor {
    public string Name        = "";
    public string Description = "";
    public bool   Optional    = false;
    public ArgumentDescriptor() {}

    public ArgumentDescriptor(string name, string description, bool optional = false) {
      Name        = name;
      Description = description;
      Optional    = optional;
    }

    /// <summary>
    /// Returns Name by default; derived descriptors can override it to show another form in the
    /// command's Syntax.
    /// </summary>
    public virtual string Syntax {
      get { return Name; }
    }
  }
}
