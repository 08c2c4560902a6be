using UnityEngine;
using System.IO;

public class DataManager : Singleton<DataManager> {
	public GameData gameData;

	string DataPath { get { return Path.Combine(Application.persistentDataPath, "gamedata.json"); } }

	void Awake(){
		if(File.Exists(DataPath)){
			gameData = JsonUtility.FromJson<GameData>(File.ReadAllText(DataPath));
		}else{
			gameData = new GameData();
		}
	}

	public void SaveData(){
		File.WriteAllText(DataPath, JsonUtility.ToJson(gameData));
	}

	// The cloud upload belongs to the sign-in service, which is not rebuilt: the game is saved here only.
	public void SaveData_Cloud(){
		SaveData();
	}
}
