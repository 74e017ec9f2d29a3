/*
 * Plain data for one map, filled in through one setter per field. Unlike WeaponR, nothing here is
 * read from or written to PlayerPrefs, so the values last only as long as the object.
 */
using UnityEngine;

public class MapR
{
	public string name;

	public int index;

	public int price;

	public string spriteName;

	public bool active;

	public int playerPosCount;

	public GameObject pref;

	public void setName(string name)
	{
		this.name = name;
	}

	public void setIndex(int index)
	{
		this.index = index;
	}

	public void setPrice(int price)
	{
		this.price = price;
	}

	public void setSpriteName(string spriteName)
	{
		this.spriteName = spriteName;
	}

	public void setActive(bool active)
	{
		this.active = active;
	}

	/// <summary>A map starts with no scene objects; setPref attaches them.</summary>
	public void initMap()
	{
		this.pref = null;
	}

	public void setPref(GameObject pref)
	{
		this.pref = pref;
	}
}
