using System;

public class Shop
{
	/// <summary>
	/// Buys as many of count as the player's coins pay for at price each, takes their cost and
	/// returns how many; when none is affordable, says so and returns 0.
	/// </summary>
	public static int Buy(int count, int price)
	{
		int bought = Math.Min(count, PlayerRManager.player.coins / price);
		if (bought <= 0)
		{
			ShowMessage.msg.showMsg("Not enough coins!");
			return 0;
		}
		PlayerRManager.player.setCoins(PlayerRManager.player.coins - bought * price);
		return bought;
	}
}
