// Plays the PAC utility's part: creates the CIO for the slot given on the command line
// and hands it to the plug-in.
using System;
using IOModuleCollect;

namespace LANNOTRA
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CIO io = new CIO();
            io.module = new IOModule();
            io.module.ID = "I-8024W";
            io.slotLocate = short.Parse(args[0]);
            new I8024W().Execute(io, false);
        }
    }
}
