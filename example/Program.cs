// Stands in for the game's script host: creates ScriptTutorial, ticks it,
// and hands it each key named on a line of standard input.
using System;
using System.Windows.Forms;

static class Program
{
    static void Main()
    {
        var script = new ScriptTutorial();
        script.DoTick();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Key names match case-insensitively; a line naming no key is skipped without a tick.
            if (Enum.TryParse(line.Trim(), true, out Keys key))
            {
                script.PressKey(key);
                script.DoTick();
            }
        }
    }
}
