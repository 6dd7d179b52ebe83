using System;
using System.IO;
using NetSMInterfsCom;

// Does a COM caller's part: creates SMInterfsGui and calls it through NetSMInterface.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: Example <document> [<config file>]");
            return;
        }
        NetSMInterface sm = new SMInterfsGui();
        string label = "", id = "", level = "", limit = "", version = "";
        Console.WriteLine("NetSM_GetCustomPropValue: {0} [{1}]", sm.NetSM_GetCustomPropValue(args[0], ref label), label);
        int code = sm.NetSM_GetCustomProperties(args[0], ref id, ref level, ref limit);
        Console.WriteLine("NetSM_GetCustomProperties: {0} [{1}] [{2}] [{3}]", code, id, level, limit);
        if (args.Length > 1)
        {
            sm.NetSM_WriteConfigFile(File.ReadAllText(args[1]));
            sm.NetSM_GetConfigVersion(ref version);
            Console.WriteLine("NetSM_GetConfigVersion: {0}", version);
        }
    }
}
