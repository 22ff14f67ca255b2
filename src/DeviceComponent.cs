/*
 * Toggles a quit-game overlay with the Escape key: each key release flips state between Normal and
 * BanQuitGame, showing or hiding the BanCanvas UI to match.
 */
using UnityEngine;

namespace ETHotfix
{
    public class DeviceComponent : Component, IAwake, IUpdate
    {
        public DeviceState state;
        public static DeviceComponent Instance { get; private set; }
        public void Awake()
        {
            Instance = this;
        }
        public void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // Any state other than Normal counts as the overlay being open, so the next Escape
                // returns to Normal.
                if (state == DeviceState.Normal)
                {
                    state = DeviceState.BanQuitGame;
                    UGUIComponent.Instance.VisibleUI("BanCanvas", "quitgame");
                }
                else 
                {
                    state = DeviceState.Normal;
                    UGUIComponent.Instance.InVisibilityUI("BanCanvas");
                }
            }  
        }
    }
}
