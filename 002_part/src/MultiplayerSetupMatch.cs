/*
 * Menu handlers for the multiplayer screen. BackToMenu brings the panel named MainMenu in at once
 * through menuPanelManager.
 */
using UnityEngine;

public class MultiplayerSetupMatch : MonoBehaviour {
    public SpriteText backText, playNowText, inviteText;
    public UIPanelManager menuPanelManager;
    private string MENU_PANEL = "MainMenu";
    
    public void Start()
    {
    }
    
	public void InvitFriends()
    {
    }
    
	public void BackToMenu()
    {
		this.menuPanelManager.BringInImmediate(this.MENU_PANEL);
    }

    public void SetupMultiplayer()
    {
    }
}
