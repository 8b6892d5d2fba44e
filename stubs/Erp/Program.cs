// Stand-in for the Kalut-Kfula ERP, the host program that is not here: before it starts Archive for a client,
// the ERP writes that client's parameters under HKCU\Software\Norvarix\Kalut-Kfula\ArchiveParams\.
// Usage: Erp.exe ArcPath CliNo CliName [Mail] [Phone1] [Phone2] [Fax]
using System;
using Microsoft.Win32;

internal static class Program
{
    private static readonly string[] Names = { "ArcPath", "CliNo", "CliName", "Mail", "Phone1", "Phone2", "Fax" };

    private static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: Erp.exe ArcPath CliNo CliName [Mail] [Phone1] [Phone2] [Fax]");
            return 2;
        }
        var key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32)
            .CreateSubKey(@"Software\Norvarix\Kalut-Kfula\ArchiveParams\");
        for (var i = 0; i < Names.Length; i++)
            key.SetValue(Names[i], i < args.Length ? args[i] : "");
        key.Close();
        return 0;
    }
}
