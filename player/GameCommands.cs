// The player's commands for the jobs that need more than a button press.
namespace Player
{
    public partial class Session
    {
        private void AddGameCommands()
        {
        }
    }
}
