// Stand-in for the PAC utility (the host program that loads this plug-in), which is not here:
// only the members that the plug-in uses.
using System;
using System.IO;

namespace IOModuleCollect
{
    public class IOModule
    {
        public string ID;
    }
}

namespace LANNOTRA
{
    public interface IPlugin
    {
        void Execute(CIO io, bool ifOffline);
    }

    public class CIO
    {
        public IOModuleCollect.IOModule module;
        public short slotLocate;
    }

    public class EventCenter
    {
        public static void Raise(string source, string message)
        {
            Console.Error.WriteLine(source + ": " + message);
        }
    }

    public class Platform
    {
        public static string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        }
    }
}
