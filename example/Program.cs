// The host's part, and no more: composes the plug-in from this folder through MEF, as the host does,
// and runs one of its commands or activities.
using System;
using System.Activities;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Text;
using XHE.Plugin;

/// <summary>
/// Loads every Plgn_*.dll beside the executable into a MEF container, takes its one PluginBase
/// export and acts on the arguments. With no arguments it prints the plug-in's Russian name and its
/// command names. "activity &lt;TypeName&gt; &lt;path&gt;" runs the exported activity of that type
/// with ImagePath set. Anything else runs as a command, with an optional image path, and prints its
/// result.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        // UTF-8 without a byte-order mark, so non-ASCII names print intact and no mark comes
        // first.
        Console.OutputEncoding = new UTF8Encoding(false);
        var container = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory, "Plgn_*.dll"));
        // MEF throws here unless exactly one PluginBase export is found.
        var plugin = container.GetExportedValue<PluginBase>();

        if (args.Length == 0)
        {
            Console.WriteLine(plugin.GetFullName("ru"));
            foreach (var command in plugin.Commands)
                Console.WriteLine("  " + command.Name);
            return 0;
        }

        if (args[0] == "activity" && args.Length == 3)
        {
            // First throws when no type name matches; the cast assumes the activity returns a
            // string.
            var activity = (CodeActivity<string>)container.GetExportedValues<Activity>().First(a => a.GetType().Name == args[1]);
            activity.GetType().GetProperty("ImagePath").SetValue(activity, new InArgument<string>(args[2]));
            Console.WriteLine(activity.DisplayName);
            Console.WriteLine(WorkflowInvoker.Invoke(activity));
            return 0;
        }

        // "activity" with the wrong argument count lands here as an ordinary command. Example:
        // "snils a.png" runs snils with image_path "a.png"; later arguments are ignored.
        var commandArgs = new NameValueCollection();
        if (args.Length > 1)
            commandArgs["image_path"] = args[1];
        Console.WriteLine(plugin.RunCommand(args[0], commandArgs).Result);
        return 0;
    }
}
