// Stand-in for the separate updater program that Update Manager starts. It appends the
// application id it was given to RAUpdate_MainShell.log beside itself and ends.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string sLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RAUpdate_MainShell.log");
        File.AppendAllText(sLog, string.Join(" ", args) + Environment.NewLine);
    }
}
