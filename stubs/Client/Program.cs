// Stand-in for the Epicor client shell that opens a menu item: makes a Session, calls Launch and runs the form.
//   EpicorClient.exe                                                    as the menu opens it
//   EpicorClient.exe <GroupID>                                          as AP Bank File Import entry opens it
//   EpicorClient.exe --agent <agentID> <schedNum> <taskNum>             as the System Monitor opens a task
//   EpicorClient.exe --process <company> <systemCode> <processID> <taskNum>  as a process set opens a task
using System;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.App;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;

namespace Epicor.Client
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string dataFile = Environment.GetEnvironmentVariable("EPICOR_STANDIN_DATA");
            Session session = new Session(string.IsNullOrEmpty(dataFile) ? "apserver.xml" : dataFile);
            session.SsrsPrintOpt = Environment.GetEnvironmentVariable("EPICOR_SSRS_PRINT_OPT") ?? "";
            LaunchFormOptions options;
            if (args.Length == 4 && args[0] == "--agent")
                options = new ReportArgs { agentID = args[1], angetSchedNum = long.Parse(args[2]), agentTaskNum = int.Parse(args[3]) };
            else if (args.Length == 5 && args[0] == "--process")
                options = new ProcessArgs { processCompany = args[1], processSystemCode = args[2], processID = args[3], taskNum = int.Parse(args[4]) };
            else if (args.Length == 1 && !args[0].StartsWith("--"))
                options = new LaunchFormOptions { ValueIn = args[0] };
            else if (args.Length == 0)
                options = null;
            else
            {
                Console.Error.WriteLine("usage: EpicorClient.exe [<GroupID> | --agent <agentID> <schedNum> <taskNum> | --process <company> <systemCode> <processID> <taskNum>]");
                return 2;
            }
            Application.EnableVisualStyles();
            Application.Run(new Launch().StartForm(session, options));
            return 0;
        }
    }
}
