using UnityEngine;

/// <summary>
/// The weapon table; the first weapon is owned from the start. The equipped weapon is saved.
/// </summary>
public class WeaponManagerR
{
	private WeaponR[] weapons = new WeaponR[]
	{
		new WeaponR(0, "Glock", "Glock", 20, 3, 500, 10, 10),
		new WeaponR(1, "AK47", "AK47", 35, 8, 3000, 20, 5),
		new WeaponR(2, "M4A1", "M4A1", 32, 9, 4000, 20, 5),
		new WeaponR(3, "AWP", "AWP", 90, 1, 6000, 40, 5),
		new WeaponR(4, "M249", "M249", 30, 12, 8000, 30, 5),
		new WeaponR(5, "Barrett", "Barrett", 120, 1, 12000, 50, 5)
	};

	private int curGun = PlayerPrefs.GetInt("curGun", 0);

	public WeaponR GetWeapon(int index)
	{
		return this.weapons[index];
	}

	public void EquipeGun(int index)
	{
		this.curGun = index;
		PlayerPrefs.SetInt("curGun", index);
	}

	public bool CheckCurGunEquiped(int index)
	{
		return this.curGun == index;
	}
}
