/*
 * Gives the pixel offset of a gun from a Bonome for its facing: the hero uses a fixed table per
 * cardinal direction, and the laser variant adds a 0–10 pixel sway driven by the game tick.
 */
using ZombieGame;
public abstract class GunPositionDescriptor
{
	public abstract PixelPosition GetOffSetFromBonome(Bonome pBonome, clsOrientation pOrientation);
}
public class HeroGunPositionDescriptor : GunPositionDescriptor
{
	public override PixelPosition GetOffSetFromBonome(Bonome pBonome, clsOrientation pOrientation)
	{
		switch (pOrientation.Cardinal)
		{
		case Orientation.Down:
			return new PixelPosition(-10, 15);
		case Orientation.DownLeft:
			return new PixelPosition(-18, 5);
		case Orientation.Left:
			return new PixelPosition(-15, -11);
		case Orientation.LeftUp:
			return new PixelPosition(-4, -17);
		case Orientation.Right:
			return new PixelPosition(15, 11);
		case Orientation.RightDown:
			return new PixelPosition(3, 17);
		case Orientation.Up:
			return new PixelPosition(10, -14);
		case Orientation.UpRight:
			return new PixelPosition(16, -3);
		// Radial and unlisted facings give null.
		case Orientation.Radial:
			break;
		default:
			return null;
		}
			return null;
	}
}
public class LaserHeroGunPositionDescriptor : HeroGunPositionDescriptor
{
	public override PixelPosition GetOffSetFromBonome(Bonome pBonome, clsOrientation pOrientation)
	{
		PixelPosition offSetFromBonome = base.GetOffSetFromBonome(pBonome, pOrientation);
		// Triangle wave over 22 ticks: tick 0 → 10, tick 10 → 0, tick 11 → 0, tick 14 → 3, tick 21
		// → 10.
		int num = (int)(pBonome.m_gameData.Tick % 11L);
		if (pBonome.m_gameData.Tick % 22L < 11L)
		{
			num = 10 - num;
		}
		// Vertical facings sway along x, horizontal ones along y, diagonals along both.
		if (pOrientation.Cardinal == Orientation.Down || pOrientation.Cardinal == Orientation.Up)
		{
			offSetFromBonome.x += num;
			return offSetFromBonome;
		}
		if (pOrientation.Cardinal == Orientation.Left || pOrientation.Cardinal == Orientation.Right)
		{
			offSetFromBonome.y += num;
			return offSetFromBonome;
		}
		offSetFromBonome.x += num;
		offSetFromBonome.y += num;
		return offSetFromBonome;
	}
}
