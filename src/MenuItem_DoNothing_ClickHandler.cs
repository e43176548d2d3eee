/*
 * Handler with an empty body, so clicking the item changes no game state.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_DoNothing_ClickHandler : IMenuClickHandler
	{
		public MenuItem_DoNothing_ClickHandler()
		{
		}
		public void HandleClick(GameData pGameData)
		{
		}
	}
