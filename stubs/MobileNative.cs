// Stand-in for the native share plugin, a device feature that is not rebuilt: the message is
// printed on one line instead of going to the share sheet.
using System;

public static class MobileNative
{
    public static void ShareMessage(string message)
    {
        Console.WriteLine("share: " + message.Replace("\n", "\\n"));
    }
}
