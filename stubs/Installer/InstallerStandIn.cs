// Stand-in for the program's installer, which the web service stand-in offers as the program
// update: when the program starts it, it only notes in its working folder that it ran.
using System;
using System.IO;

public static class InstallerStandIn
{
    public static void Main()
    {
        File.WriteAllText("installer-ran.txt", DateTime.Now.ToString("o"));
    }
}
