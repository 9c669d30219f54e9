// The start: boots the game as the engine player would, then runs typed commands, one a line, from standard input.
using System;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Session session = new Session(Environment.GetEnvironmentVariable("GAME_DATA") ?? "userdata", Console.Out);
            session.Boot();
            Console.WriteLine("Type 'help' for the commands.");
            string line;
            while (!session.Ended && (line = Console.ReadLine()) != null)
            {
                session.Execute(line);
            }
            session.End();
            return 0;
        }
    }
}
