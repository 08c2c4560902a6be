/*
 * Checks the save round trip and a new save's defaults. The first test changes the live GameData,
 * saves it, resets, and compares the reloaded copy field for field through its JsonUtility text.
 * Added_Gold takes 2,500,000,000, a value above int's range, so that field must be wider than int.
 */
using UnityEngine;
using Xunit;

public class SaveTests : Game
{
	[Fact]
	public void ASavedGameIsTheSameAfterARestart()
	{
		Start();
		GameData data = Singleton<DataManager>.Instance.gameData;
		data.gold = 1000000000; data.Added_Gold = 2500000000; data.playerLevel = 7;
		data.Skin_Bool[199] = true; data.Weapon_Inven[5] = 12; data.LastTime_Buff[3] = 1.5f;
		Singleton<DataManager>.Instance.SaveData_Cloud();
		Runtime.Reset();
		GameData read = DataManager.Instance.gameData;
		Assert.NotSame(data, read);
		Assert.Equal(2500000000, read.Added_Gold);
		Assert.Equal(12, read.Weapon_Inven[5]);
		Assert.Equal(JsonUtility.ToJson(data), JsonUtility.ToJson(read));
	}

	[Fact]
	public void ANewGameStartsAtLevelZeroOwningWhatItHasSelectedAndEquipped()
	{
		Start();
		GameData data = DataManager.Instance.gameData;
		Assert.Equal(0, data.playerLevel);
		Assert.True(data.Map_Unlock[data.Selected_Map_Number]);
		Assert.True(data.Zombie_Attract_Bool[data.Selected_Zombie_Attract]);
		int[] skins = { data.Skin_Equiped, data.Friend_Equiped[0], data.Friend_Equiped[1] };
		// A new save wears skin 1 with skins 2 and 3 as friends, and all three are owned.
		Assert.Equal(new[] { 1, 2, 3 }, skins);
		Assert.All(skins, s => Assert.True(data.Skin_Bool[s]));
		Assert.Equal(1, data.Weapon_Equiped[0]);
	}
}
