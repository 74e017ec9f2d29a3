using UnityEngine;

/// <summary>
/// One weapon of the table. Ownership and clips are saved in PlayerPrefs by the setters, unless
/// bInit says the value is being loaded from there.
/// </summary>
public class WeaponR
{
	public string name;

	public string spriteName;

	public int attackPower;

	public int FRATES;

	public int price;

	public int clipPrice;

	public int clips;

	public bool active;

	private int index;

	public WeaponR(int index, string name, string spriteName, int attackPower, int FRATES, int price, int clipPrice, int clips)
	{
		this.index = index;
		this.name = name;
		this.spriteName = spriteName;
		this.attackPower = attackPower;
		this.FRATES = FRATES;
		this.price = price;
		this.clipPrice = clipPrice;
		this.setActive(PlayerPrefs.GetInt("WeaponActive" + index, index == 0 ? 1 : 0) == 1, true);
		this.setClips(PlayerPrefs.GetInt("WeaponClips" + index, clips), true);
	}

	public int getClipPrice()
	{
		return this.clipPrice;
	}

	public void setActive(bool active, bool bInit)
	{
		this.active = active;
		if (!bInit)
		{
			PlayerPrefs.SetInt("WeaponActive" + this.index, active ? 1 : 0);
		}
	}

	public void setClips(int clips, bool bInit)
	{
		this.clips = clips;
		if (!bInit)
		{
			PlayerPrefs.SetInt("WeaponClips" + this.index, clips);
		}
	}
}
