// The player's commands for the jobs that need more than a button press: each area of jobs adds its own in a file of its own.
namespace Player
{
    public partial class Session
    {
        private void AddGameCommands()
        {
            AddCustomizeCommands();
            AddLevelCommands();
            AddEditorCommands();
            AddMusicCommands();
            AddAccountCommands();
            AddCommunityCommands();
            AddSpriteEditorCommands();
            AddMultiplayerCommands();
        }

        partial void AddCustomizeCommands();
        partial void AddLevelCommands();
        partial void AddEditorCommands();
        partial void AddMusicCommands();
        partial void AddAccountCommands();
        partial void AddCommunityCommands();
        partial void AddSpriteEditorCommands();
        partial void AddMultiplayerCommands();
    }
}
