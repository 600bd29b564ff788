using System;
using System.IO;

/// <summary>
/// Starts the game on the scene that the start builds, and reads what the stand-ins print.
/// </summary>
static class Game
{
    public static GameManager Start(Action<GameManager> before = null)
    {
        GameManager gameManager = Scene.Build();
        before?.Invoke(gameManager);
        Scene.Load();
        return gameManager;
    }

    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
