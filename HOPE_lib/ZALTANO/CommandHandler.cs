using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZALTANO {
/// <summary>
/// Holds the registered commands and dispatches the first word of a command line to the command
/// of that name, one-shot or in an interactive loop.
/// </summary>
public class CommandHandler {
    public string Indent = "    ";
    public string Prompt = "> ";
    public List<CommandDescriptor> Commands = new List<CommandDescriptor>();
    public bool ShowInvisible = false;
    protected bool m_exit = false;

    public virtual void Add(CommandDescriptor cmd) {
      cmd.Handler = this;
      cmd.Init();
      Commands.Add(cmd);
    }

    /// <summary>
    /// "?" shows the help, the hidden "??" toggles the invisible commands and "exit" ends the loop.
    /// </summary>
    public virtual void AddStandardCommands() {
      Add(new CmdSection("General"));
      Add(new HelpCmd());
      Add(new MakeAllVisibleCmd(this));
      Add(new ZALTANO.ExitCommandLoop("exit", "Exit the command loop", this));
    }

    /// <summary>
    /// Case-insensitive; the first registered command of a name wins. Sections have no name.
    /// </summary>
    public virtual CommandDescriptor Find(string name) {
      return Commands.FirstOrDefault(c => c.Name != "" && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public virtual void ShowHelp(bool toggle_invisible) {
      if (toggle_invisible) ShowInvisible = !ShowInvisible;
      foreach (var cmd in Commands)
        if (cmd.Visible || ShowInvisible) Console.WriteLine(cmd.HelpString);
    }

    public virtual void ExitCommandLoop() {
      m_exit = true;
    }

    /// <summary>
    /// Splits at white space; text in double quotes stays one word.
    /// </summary>
    public static string[] Split(string line) {
      return Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>()
        .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
    }

    public virtual bool Execute(string[] commandline) {
      var cmd = Find(CommandDescriptor.getCommand(0, commandline, ""));
      if (cmd == null) {
        Console.WriteLine("Unknown command: " + string.Join(" ", commandline));
        return false;
      }
      try {
        cmd.Action(commandline);
        return true;
      } catch (Exception ex) {
        Console.WriteLine("ERROR: " + ex.Message);
        return false;
      }
    }

    public virtual void CommandLoop() {
      m_exit = false;
      while (!m_exit) {
        Console.Write(Prompt);
        var line = Console.ReadLine();
        if (line == null) break;
        var commandline = Split(line);
        if (commandline.Length > 0) Execute(commandline);
      }
    }

    /// <summary>
    /// Runs the arguments as one command, or the interactive loop when there are none.
    /// </summary>
    public virtual int Run(string[] args) {
      if (args != null && args.Length > 0) return Execute(args) ? 0 : 1;
      CommandLoop();
      return 0;
    }
  }

  public class HelpCmd : CommandDescriptor {
    public HelpCmd() : base("?", "Show this help") {}

    public override void Action(string[] commandline) {
      Handler.ShowHelp(false);
    }
  }

  public class SwitchDescriptor : ArgumentDescriptor {
    public static string SwitchToken = "-";
    public static string SwitchSeparator = "=";
    public string ValueName = "";

    public SwitchDescriptor(string name, string value_name, string description, bool optional = true)
      : base(name, description, optional) {
      ValueName = value_name ?? "";
    }

    public override string Syntax => SwitchToken + Name + (ValueName == "" ? "" : SwitchSeparator + ValueName);

    public bool hasSwitch(string[] commandline) {
      return CommandDescriptor.hasSwitch(this, commandline);
    }
  }
}
