/*
 * Abstract base for game objects. It stores the shared GameData and requires each subclass to
 * supply Tick, Move and Draw.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

public abstract class Objet
{
    public GameData m_gameData;

    public abstract void Tick();
    public abstract void Move();
    public abstract void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect);

    public Objet(GameData pGameData)
    {
        this.m_gameData = pGameData;
    }

}
