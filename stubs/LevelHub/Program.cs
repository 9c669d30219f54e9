// Stand-in for the game's web server and mail server: the start (dotnet run --project stubs/LevelHub -- --urls http://127.0.0.1:5080 [--smtp-port 2525]).
namespace LevelHub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            LevelHubServer.Build(args).Run();
        }
    }
}
