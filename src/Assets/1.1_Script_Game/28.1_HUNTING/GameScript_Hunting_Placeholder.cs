using UnityEngine;

// PLACEHOLDER, to delete when GameScript_Hunting.cs (the hunting scene's work) comes into the build:
// the lobby's pickups (Item_Gold, Item_Material, Item_Material_Coin, Item_Scroll, Item_Weapon) name
// GameScript_Hunting in the branch they take in the hunting scene only, so they need the name to build.
// No scene here has it; the real file needs Mission_Manager and GameScript_UI_Hunting first.
public class GameScript_Hunting : MonoBehaviour {
	public static GameScript_Hunting instance;
	public void GetGold(int gg_){}
	public void GetMaterial(int gm_){}
	public void GetMaterial(int gm_index, int gm_numb_){}
	public void GetWeapon(int w_numb_){}
	public void GetWeapon_Scroll(int ws_numb_){}
}
