// Stand-in for the Unity player: the host that loads the game assembly (Assembly-CSharp),
// builds the scene it is told to open and runs its frames.
using System;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        string scene = "SMain";
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--scene") scene = args[i + 1];

        Assembly game = typeof(NRange).Assembly;
        if (game.GetType("NGlobal") == null)
        {
            Console.Error.WriteLine("Player: cannot open scene " + scene + ": NGlobal, the root of SMain, is not in the build yet "
                + "(it waits for the engine, NGUI, uLua, protocol and own-class parts; README.md lists the files left out).");
            return 2;
        }
        Console.Error.WriteLine("Player: the scene table is not written yet.");
        return 2;
    }
}
