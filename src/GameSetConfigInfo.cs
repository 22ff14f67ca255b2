/*
 * Holds the player's game-setting switches. The constructor logs that an instance was created and
 * resets every flag to its default: sound and music are on, and all other flags are off.
 */
using ETModel;
namespace ETHotfix
{
    public class GameSetConfigInfo
    {
        public GameSetConfigInfo()
        {
            Log.DebugGreen("new GameSetConfigInfo");
            IsCloseSpecialEffects = false;
            IsCloseMySpecialEffects = false;
            IsHidePet = false;
            IsSound = true;
            IsMusic = true;
            IsRefuseTeam = false;
            IsRefuseFriend = false;
            CloseChange = false;
        }

        public bool IsCloseSpecialEffects;
        public bool IsCloseMySpecialEffects;
        public bool IsHidePet;
        public bool IsSound;
        public bool IsMusic;
        public bool IsRefuseTeam;
        public bool IsRefuseFriend;
        public bool CloseChange;
    }
}
