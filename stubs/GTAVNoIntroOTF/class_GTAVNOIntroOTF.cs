// Stand-in for the outside intro-bypass library, which patches the running game and can't be had
// here. It only waits for the game's process, says what it would do and, when asked, closes the
// program the way the library does.
using System;
using System.Diagnostics;
using System.Threading;

namespace GTAVNoIntroOTF
{
    public static class class_GTAVNOIntroOTF
    {
        public static void Init(bool closeAfterLaunch)
        {
            Thread waiter = new Thread(() =>
            {
                while (Process.GetProcessesByName("GTA5").Length == 0)
                    Thread.Sleep(500);

                Console.WriteLine("GTAVNoIntroOTF stand-in: GTA5 is running, its intros would be skipped now.");
                if (closeAfterLaunch)
                    Environment.Exit(0);
            });
            waiter.IsBackground = true;
            waiter.Start();
        }
    }
}
