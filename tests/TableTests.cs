/*
 * Tests for the data tables after the first scene starts. They check that every table loads, that
 * each id one table stores is a key of the table it points at, and that the tables survive a scene
 * change. They also check that numbers parse the same under a comma-decimal culture, that stage
 * data still arrives when the server is set down, and that the CSV reader splits rows correctly.
 * Each test calls Start, sometimes with a setting pair, and then reads through
 * DataTableManager.Instance.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class TableTests : Game
{
	/// <summary>
	/// The singleton is read again on every access, so a test sees the instance that exists after
	/// Start or a scene load rather than one captured earlier.
	/// </summary>
	static DataTableManager Tables { get { return DataTableManager.Instance; } }

	[Fact]
	public void FirstSceneLoadsEveryTableFromTheShippedFiles()
	{
		Start(("Language", 2));
		Assert.Contains("csv...LOAD done", Type("show"));
		Assert.Equal("Stage", Tables.GetLanguageData(345));	// no Japanese texts: English
		Assert.Equal("Not enough tickets.", Tables.GetInfortextData(195));
		Assert.Equal("Zombie 1", Tables.GetDatatext(0));
		Assert.Equal("Gun 50", Tables.GetWeaponName(Tables.refWeapons[50].W_NAME));
		// Material ids held by other tables are looked up one higher, here index 35 as key 36. The
		// reference test repeats that offset for W_M3_INDEX and ITEM_DROP_ITEM_2.
		Assert.Equal("Silver", Tables.GetSkinName(Tables.refMaterial[35 + 1].S_NAME));
		Assert.Equal("Robot 4", Tables.GetInfortextData(Tables.refRobot[4].W_NAME));
		Assert.Equal("Base 1", Tables.GetInfortextData(Tables.refBase[0].INT_BASE_NAME));
		Assert.Equal("Time Drone", Tables.GetSkinName(Tables.refDrone[8].DR_NAME_INT));
		Assert.Equal("Collection 22", Tables.GetSkinName(Tables.refSkinCollect[22].S_SCO_NAME_INT));
		Assert.Equal(5, Tables.refSkin[199].S_STAR);
		Assert.Equal(1.5f, Tables.refStage[1].STAGE_TERM);
		Assert.Equal(100, Tables.refStage_B[10].STAGE_LV);
		Assert.Equal(2f, Tables.refZombie[0].ITEM_ATSPEED);
		Assert.Equal(50, Tables.refZombie_Boss[29].ITEM_DROP_ITEM_2);
	}

	[Fact]
	public void EveryIdATablePointsAtIsInItsTable()
	{
		Start();
		var d = Tables;
		foreach (RefStage s in d.refStage.Values)
			foreach (int z in new[] { s.STAGE_B1_INDEX, s.STAGE_B2_INDEX, s.STAGE_B3_INDEX, s.STAGE_M1_INDEX, s.STAGE_M2_INDEX, s.STAGE_M3_INDEX, s.STAGE_M1_SP_INDEX })
				Assert.True(d.refZombie.ContainsKey(z) && d.refZombie_Boss.ContainsKey(z));
		foreach (RefZombie z in d.refZombie_Boss.Values) Assert.True(d.refWeapons.ContainsKey(z.ITEM_DROP_ITEM_2));
		foreach (KeyValuePair<int, RefStage_BR> s in d.refStage_B)	// the raid's button reads refStage too
			Assert.True(d.refWeapons.ContainsKey(s.Value.STAGE_WEAPON_INDEX) && d.refStage.ContainsKey(s.Key));
		foreach (RefWeapons w in d.refWeapons.Values) Assert.True(d.refWeaponName.ContainsKey(w.W_NAME) && d.refMaterial.ContainsKey(w.W_M3_INDEX + 1));
		foreach (RefSkin s in d.refSkin.Values) Assert.True(d.refSkinName.ContainsKey(s.S_NAME));
		foreach (RefSkinCollect c in d.refSkinCollect.Values) Assert.True(d.refSkin.ContainsKey(c.S_SCO_S6));
		foreach (RefZombie z in d.refZombie.Values) Assert.True(d.refDataText.ContainsKey(z.ITEM_UNLOCK_NEED_NUMB) && d.refMaterial.ContainsKey(z.ITEM_DROP_ITEM_2 + 1));
		// Keys 1 through 100 are read by indexer, so a gap throws KeyNotFoundException rather than
		// failing the assertion.
		for (int m = 1; m <= 100; m++) Assert.True(d.refSkinName.ContainsKey(d.refMaterial[m].S_NAME));
	}

	[Fact]
	public void TablesStayLoadedInTheScenesAfterTheFirst()
	{
		Start();
		// Waiting 3.1 seconds lets the first scene hand over to the comic scene, which the next
		// line confirms.
		Type("wait 3.1");
		Assert.Equal(Scenes.Comic, Application.loadedLevelName);
		// This relies on UnityEngine.Object's implicit bool conversion, which is false for a
		// destroyed object even when the reference is not null.
		Assert.True(Tables);	// kept across the load, not a destroyed leftover
		Assert.Equal("Stage 50", Tables.refStage[50].STAGE_NAME);
	}

	[Fact]
	public void NumbersReadTheSameInACommaDecimalCulture()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The culture is switched before Start so that loading parses under de-DE, where '.' is
		// not the decimal mark. The finally block restores the previous culture for later tests.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			Start();
			Assert.Equal(0.52f, Tables.refWeapons[1].W_AT_SPEED);
			// Loading must read numbers correctly without changing the thread's culture.
			Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
		}
		finally { CultureInfo.CurrentCulture = culture; }
	}

	[Fact]
	public void ServerDownStagesComeFromTheSheetAndFromTheShippedFilesWhenItFails()
	{
		Start(("serverdown", 1));
		// Waiting 0.1 seconds gives the failed fetch time to log its error before the log is read.
		// The stage values afterwards show that the shipped files filled both stage tables.
		Assert.Contains("ERROR DOWN STAGE", Type("wait 0.1", "show"));
		Assert.Equal("Stage 50", Tables.refStage[50].STAGE_NAME);
		Assert.Equal(100, Tables.refStage_B[10].STAGE_LV);
	}

	[Fact]
	public void CsvKeepsQuotedCellsWholeAndSkipsHeaderAndBlankLines()
	{
		var rows = new List<string[]>();
		// The header row is dropped, and the quoted cell keeps its comma with each doubled quote
		// reduced to one. The empty line is skipped, so only two rows reach the callback.
		MADUtils.CSVLoad_Text("ID,EN\r\n1,\"Hello, \"\"you\"\"\"\r\n\r\n2,Bye", rows.Add);
		Assert.Equal(2, rows.Count);
		Assert.Equal(new[] { "1", "Hello, \"you\"" }, rows[0]);
		Assert.Equal(new[] { "2", "Bye" }, rows[1]);
	}
}
