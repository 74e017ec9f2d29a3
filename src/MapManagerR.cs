/*
 * Builds a fixed list of seven MapR entries at construction and tracks which one is current,
 * letting callers fetch maps, attach scene objects to them by position, unlock them, and turn a
 * zombie-mode level into a map number. The current index is 1-based while the list is 0-based, so
 * GetCurMap subtracts one and GetMapByIndex does not.
 */
using System;
using System.Collections;
using UnityEngine;

public class MapManagerR
{
	private GameResR gameRes;

	/// <summary>
	/// 1-based position of the current map; InitMaps, run by the constructor, overwrites this
	/// starting value with 4.
	/// </summary>
	private int _curMapIndex = 1;

	public MapR curUnlockMap;

	public ArrayList maps = new ArrayList();
	public int[] mapMaping = {9, 10, 7, 8, 5, 6, 11, 12, 13, 14};

	public MapManagerR()
	{
		this.InitMaps();
	}

	public int curMapIndex
	{
		get { return this._curMapIndex; }
		set { this._curMapIndex = value; }
	}

	public void SetCurMapIndex(int cmi)
	{
		this.curMapIndex = cmi;
	}

	public int GetCurMapIndex()
	{
		return this.curMapIndex;
	}

	public MapR GetCurMap()
	{
		// With the value 4 set by InitMaps, this reads maps[3], which is map4.
		return (MapR)this.maps[this.curMapIndex - 1];
	}

	public MapR GetMapByIndex(int index)
	{
		return (MapR)this.maps[index];
	}

	public void InitMaps()
	{
		MapR map1 = new MapR();
		map1.setName("map1");
		map1.setIndex(0);
		map1.setPrice(20000);
		map1.setSpriteName("map1t");
		map1.setActive(true);
		map1.playerPosCount = 8;
		map1.initMap();
		this.maps.Add(map1);

		MapR map2 = new MapR();
		map2.setName("map2");
		map2.setIndex(1);
		map2.setPrice(20000);
		map2.setSpriteName("map2t");
		map2.setActive(true);
		map2.playerPosCount = 8;
		map2.initMap();
		this.maps.Add(map2);

		MapR map3 = new MapR();
		map3.setName("map3");
		map3.setIndex(2);
		map3.setPrice(20000);
		map3.setSpriteName("map5t");
		map3.setActive(true);
		map3.playerPosCount = 8;
		map3.initMap();
		this.maps.Add(map3);

		MapR map4 = new MapR();
		map4.setName("map4");
		map4.setIndex(3);
		map4.setPrice(21000);
		map4.setSpriteName("map4t");
		map4.setActive(true);
		map4.playerPosCount = 9;
		map4.initMap();
		this.maps.Add(map4);

		MapR map5 = new MapR();
		map5.setName("map5");
		map5.setIndex(4);
		map5.setPrice(21000);
		map5.setSpriteName("map4t");
		map5.setActive(true);
		map5.playerPosCount = 8;
		map5.initMap();
		this.maps.Add(map5);

		MapR map6 = new MapR();
		map6.setName("map6");
		map6.setIndex(5);
		map6.setPrice(21000);
		map6.setSpriteName("map4t");
		map6.setActive(true);
		map6.playerPosCount = 9;
		map6.initMap();
		this.maps.Add(map6);

		MapR map7 = new MapR();
		map7.setName("map7");
		map7.setIndex(6);
		map7.setPrice(21000);
		map7.setSpriteName("map4t");
		map7.setActive(true);
		map7.playerPosCount = 9;
		map7.initMap();
		this.maps.Add(map7);

		this.curMapIndex = 4;
	}

	public void CreateMap()
	{
	}

	public void ClearAllMaps()
	{
		// Destroy takes effect at the end of the frame, and the maps list is left unchanged.
		GameObject[] mapObjs = GameObject.FindGameObjectsWithTag("MAP");
		foreach (GameObject obj in mapObjs)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}

	public void SetCurUnlockMap(MapR map)
	{
		this.curUnlockMap = map;
	}

	public void UnlockAllMaps()
	{
		for (int i = 0; i < this.maps.Count; i++)
		{
			((MapR)this.maps[i]).setActive(true);
		}
	}

	public void setMapsRref(GameObject[] mapsO)
	{
		// Pairs objects with maps by position, so an array longer than the seven maps throws on
		// the ArrayList access.
		for (int i = 0; i < mapsO.Length; i++)
		{
			((MapR)this.maps[i]).setPref(mapsO[i]);
		}
	}

	public int getZombieModeMap(int level)
	{
		// Levels repeat every ten: levels 1 and 11 both give index 0, read 9 from mapMaping and
		// return 10. A level below 1 gives a negative remainder in C#, and the array access
		// throws.
		int index = (level - 1)%10;
		return this.mapMaping[index] + 1;
	}

}
