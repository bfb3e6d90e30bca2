/*
 * Persists player choices, purchases, power-up counts and mission counters between sessions as
 * named integers in Unity's PlayerPrefs, plus two integer arrays through PlayerPrefsX. Each value
 * has a static Save method that overwrites its key and a Load method that reads the same key back;
 * every int Load passes 0 as the default, so a key never written reads as zero. Nothing is
 * clamped, added or cached here, so callers read, change and write back whole values themselves.
 * PlayerPrefs keeps writes in its store until PlayerPrefs.Save or a normal quit writes them to
 * disk, and none of these methods calls Save.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static, so callers use calls such as
/// GameData.LoadCoin() without any instance in the scene.
/// </summary>
public class GameData : MonoBehaviour {

	//the Player  variable
	public static void SavePlayer(int player) {
		// Key "Player" holds one int for the chosen character; the outfit keys below always add
		// digits after the word, so they never use this exact key.
		PlayerPrefs.SetInt("Player", player);
	}
	public static int LoadPlayer() {
		return PlayerPrefs.GetInt("Player", 0);
	}

	//the Player  variable
	public static void SavePlayerOutfit(int player,int playerindex,int outfitindex) {
		// Key is "Player" followed by both indices as decimal text, so playerindex 2 and
		// outfitindex 1 give "Player21", and the value stored under it is the player argument.
		PlayerPrefs.SetInt("Player"+playerindex.ToString()+""+outfitindex.ToString(), player);
	}
	public static int LoadPlayerOutfit(int playerindex,int outfitindex) {
		// Must build the key exactly as SavePlayerOutfit does; any index pair never saved reads
		// back as 0.
		return PlayerPrefs.GetInt("Player"+playerindex.ToString()+""+outfitindex.ToString(), 0);
	}

	//the PurchasedOutfit  variable
	public static void SavePurchasedOutfit(int purchasedOutfit) {
		// Renaming any key string here leaves values saved under the old name unreachable, so they
		// read back as 0 afterwards.
		PlayerPrefs.SetInt("PurchasedOutfit", purchasedOutfit);
	}
	public static int LoadPurchasedOutfit() {
		return PlayerPrefs.GetInt("PurchasedOutfit", 0);
	}

	//the Selected Outfit  variable
	public static void SaveSelectedOutfit(int[] SelectedOutfit) {
		// Goes through the PlayerPrefsX helper because PlayerPrefs itself only stores single ints,
		// floats and strings.
		PlayerPrefsX.SetIntArray("SelectedOutfit", SelectedOutfit);
	}
	public static int[] LoadSelectedOutfit() {
		// No default is passed, so the result for a never-saved key depends on PlayerPrefsX alone.
		return PlayerPrefsX.GetIntArray("SelectedOutfit");
	}


	//the coin variable
	public static void SaveCoin(int coin) {
		// Replaces the stored balance; adding or spending coins means loading, changing and saving
		// the whole amount.
		PlayerPrefs.SetInt("Coin", coin);
	}
	public static int LoadCoin() {
		return PlayerPrefs.GetInt("Coin", 0);
	}


	//the Total distance variable
	public static void SaveTotalDistance(int totaldistance) {
		// PlayerPrefs ints are 32-bit, so this running total cannot go past 2,147,483,647.
		PlayerPrefs.SetInt("TotalDistance", totaldistance);
	}
	public static int LoadTotalDistance() {
		return PlayerPrefs.GetInt("TotalDistance", 0);
	}

	//the Total Score variable
	public static void SaveTotalScore(int totalscore) {
		// Same 32-bit limit as TotalDistance applies to this running total.
		PlayerPrefs.SetInt("TotalScore", totalscore);
	}
	public static int LoadTotalScore() {
		return PlayerPrefs.GetInt("TotalScore", 0);
	}

	//the Key variable
	public static void SaveKey(int key) {
		PlayerPrefs.SetInt("Key", key);
	}
	public static int LoadKey() {
		return PlayerPrefs.GetInt("Key", 0);
	}


	//the HighScore variable
	public static void SaveHighScore(int highscore) {
		// Stores whatever is passed; comparing against the previous best is up to the caller.
		PlayerPrefs.SetInt("HighScore", highscore);
	}
	public static int LoadHighScore() {
		return PlayerPrefs.GetInt("HighScore", 0);
	}

	//the Magnet variable
	public static void SaveGetMagnet(int getmagnet) {
		// The Get* counters from here down to GetFriend have Mission* twins further down under
		// separate keys, so changing or zeroing one set leaves the other as it was.
		PlayerPrefs.SetInt("GetMagnet", getmagnet);
	}
	public static int LoadGetMagnet() {
		return PlayerPrefs.GetInt("GetMagnet", 0);
	}
	
	//the Sprint variable
	public static void SaveGetSprint(int getsprint) {
		PlayerPrefs.SetInt("GetSprint", getsprint);
	}
	public static int LoadGetSprint() {
		return PlayerPrefs.GetInt("GetSprint", 0);
	}

	//the Multiplier variable
	public static void SaveGetMultiplier(int getmultiplier) {
		PlayerPrefs.SetInt("GetMultiplier", getmultiplier);
	}
	public static int LoadGetMultiplier() {
		return PlayerPrefs.GetInt("GetMultiplier", 0);
	}


	//the JetPack variable
	public static void SaveGetJetPack(int getjetpack) {
		PlayerPrefs.SetInt("GetJetPack", getjetpack);
	}
	public static int LoadGetJetPack() {
		return PlayerPrefs.GetInt("GetJetPack", 0);
	}
	
	//the Double Jump variable
	public static void SaveGetDoubleJump(int getdoublejump) {
		PlayerPrefs.SetInt("GetDoubleJump", getdoublejump);
	}
	public static int LoadGetDoubleJump() {
		return PlayerPrefs.GetInt("GetDoubleJump", 0);
	}
	
	//the Fly Time variable
	public static void SaveGetFlyTime(int getflytime) {
		PlayerPrefs.SetInt("GetFlyTime", getflytime);
	}
	public static int LoadGetFlyTime() {
		return PlayerPrefs.GetInt("GetFlyTime", 0);
	}

	//the Death variable
	public static void SaveGetDeath(int getdeath) {
		// Save is SaveGetDeath while Load is LoadDeath, but both use the key "GetDeath", so the
		// pair reads back what was written.
		PlayerPrefs.SetInt("GetDeath", getdeath);
	}
	public static int LoadDeath() {
		return PlayerPrefs.GetInt("GetDeath", 0);
	}

	//the friend variable
	public static void SaveGetFriend(int getfriend) {
		// As with the death pair, the key "GetFriend" is shared by SaveGetFriend and LoadFriend
		// despite their different names.
		PlayerPrefs.SetInt("GetFriend", getfriend);
	}
	public static int LoadFriend() {
		return PlayerPrefs.GetInt("GetFriend", 0);
	}
	

	//the Missiontotalcoin variable
	public static void SaveMissionTotalCoin(int coin) {
		// Stored apart from "Coin", so this counter can be reset without touching the spendable
		// balance.
		PlayerPrefs.SetInt("MissionTotalCoin", coin);
	}
	public static int LoadMissionTotalCoin() {
		return PlayerPrefs.GetInt("MissionTotalCoin", 0);
	}
	
	//the Missiontotaldistance variable
	public static void SaveMissionTotalDistance(int totaldistance) {
		PlayerPrefs.SetInt("MissionTotalDistance", totaldistance);
	}
	public static int LoadMissionTotalDistance() {
		return PlayerPrefs.GetInt("MissionTotalDistance", 0);
	}
	
	//the Missiontotalscore variable
	public static void SaveMissionTotalScore(int totalscore) {
		PlayerPrefs.SetInt("MissionTotalScore", totalscore);
	}
	public static int LoadMissionTotalScore() {
		return PlayerPrefs.GetInt("MissionTotalScore", 0);
	}
	
	//the MissionKey variable
	public static void SaveMissionKey(int key) {
		PlayerPrefs.SetInt("MissionKey", key);
	}
	public static int LoadMissionKey() {
		return PlayerPrefs.GetInt("MissionKey", 0);
	}

	//the Missionmagnet variable
	public static void SaveMissionGetMagnet(int getmagnet) {
		PlayerPrefs.SetInt("MissionGetMagnet", getmagnet);
	}
	public static int LoadMissionGetMagnet() {
		return PlayerPrefs.GetInt("MissionGetMagnet", 0);
	}
	
	//the Missionsprint variable
	public static void SaveMissionGetSprint(int getsprint) {
		PlayerPrefs.SetInt("MissionGetSprint", getsprint);
	}
	public static int LoadMissionGetSprint() {
		return PlayerPrefs.GetInt("MissionGetSprint", 0);
	}
	
	//the Missionmultiplier variable
	public static void SaveMissionGetMultiplier(int getmultiplier) {
		PlayerPrefs.SetInt("MissionGetMultiplier", getmultiplier);
	}
	public static int LoadMissionGetMultiplier() {
		return PlayerPrefs.GetInt("MissionGetMultiplier", 0);
	}
	
	
	//the MissionJetPack variable
	public static void SaveMissionGetJetPack(int getjetpack) {
		PlayerPrefs.SetInt("MissionGetJetPack", getjetpack);
	}
	public static int LoadMissionGetJetPack() {
		return PlayerPrefs.GetInt("MissionGetJetPack", 0);
	}
	
	//the MissionDoubleJump variable
	public static void SaveMissionGetDoubleJump(int getdoublejump) {
		PlayerPrefs.SetInt("MissionGetDoubleJump", getdoublejump);
	}
	public static int LoadMissionGetDoubleJump() {
		return PlayerPrefs.GetInt("MissionGetDoubleJump", 0);
	}
	
	//the MissionFlyTime variable
	public static void SaveMissionGetFlyTime(int getflytime) {
		// "MissionGetFlyTime" is a different key from "Mission_FlyTime" further down; a value
		// saved through one pair is never seen by the other.
		PlayerPrefs.SetInt("MissionGetFlyTime", getflytime);
	}
	public static int LoadMissionGetFlyTime() {
		return PlayerPrefs.GetInt("MissionGetFlyTime", 0);
	}
	
	//the Death variable
	public static void SaveMissionGetDeath(int getdeath) {
		PlayerPrefs.SetInt("MissionGetDeath", getdeath);
	}
	/// <summary>
	/// LoadMissionDeath reads the same "MissionGetDeath" key that SaveMissionGetDeath writes.
	/// </summary>
	public static int LoadMissionDeath() {
		return PlayerPrefs.GetInt("MissionGetDeath", 0);
	}
	
	//the friend variable
	public static void SaveMissionGetFriend(int getfriend) {
		PlayerPrefs.SetInt("MissionGetFriend", getfriend);
	}
	public static int LoadMissionGetFriend() {
		return PlayerPrefs.GetInt("MissionGetFriend", 0);
	}

	//the Mission Current Score variable
	public static void SaveMissionCurrentScore(int currentScore) {
		PlayerPrefs.SetInt("MissionCurrentScore", currentScore);
	}
	public static int LoadMissionCurrentScore() {
		return PlayerPrefs.GetInt("MissionCurrentScore", 0);
	}

	//the Achivement  variable
	public static void SaveAchivement(int[] achivement) {
		// Method name and key differ: the array lives under "AchivementLevel", and any other
		// reader must use that exact spelling.
		PlayerPrefsX.SetIntArray("AchivementLevel", achivement);
	}
	public static int[] LoadAchivement() {
		// No default is passed, so, as with LoadSelectedOutfit, what comes back before the first
		// save depends on PlayerPrefsX alone.
		return PlayerPrefsX.GetIntArray("AchivementLevel");
	}

	//the Missioncoin variable
	public static void SaveMissionCoin(int MissionCoin) {
		PlayerPrefs.SetInt("MissionCoin", MissionCoin);
	}
	public static int LoadMissionCoin() {
		return PlayerPrefs.GetInt("MissionCoin", 0);
	}

	//the MissionScore variable
	public static void SaveMissionScore(int MissionScore) {
		PlayerPrefs.SetInt("MissionScore", MissionScore);
	}
	public static int LoadMissionScore() {
		return PlayerPrefs.GetInt("MissionScore", 0);
	}

	//the MissionPowerups variable
	public static void SaveMissionPowerups(int MissionPowerups) {
		PlayerPrefs.SetInt("MissionPowerups", MissionPowerups);
	}
	public static int LoadMissionPowerups() {
		return PlayerPrefs.GetInt("MissionPowerups", 0);
	}

	//the MissionJump variable
	public static void SaveMissionJump(int MissionJump) {
		PlayerPrefs.SetInt("MissionJump", MissionJump);
	}
	public static int LoadMissionJump() {
		return PlayerPrefs.GetInt("MissionJump", 0);
	}

	//the MissionSprint variable
	public static void SaveMissionSprint(int MissionSprint) {
		PlayerPrefs.SetInt("MissionSprint", MissionSprint);
	}
	public static int LoadMissionSprint() {
		return PlayerPrefs.GetInt("MissionSprint", 0);
	}

	//the Mission_Hoverbike_use variable
	public static void SaveMission_Hoverbike_use(int Mission_Hoverbike_use) {
		PlayerPrefs.SetInt("Mission_Hoverbike_use", Mission_Hoverbike_use);
	}
	public static int LoadMission_Hoverbike_use() {
		return PlayerPrefs.GetInt("Mission_Hoverbike_use", 0);
	}


	//the MissionRoll variable
	public static void SaveMission_Roll(int Mission_Roll) {
		PlayerPrefs.SetInt("Mission_Roll", Mission_Roll);
	}
	public static int LoadMission_Roll() {
		return PlayerPrefs.GetInt("Mission_Roll", 0);
	}

	//the Mission_FlyTime variable
	public static void SaveMission_FlyTime(int Mission_FlyTime) {
		// Separate key from "MissionGetFlyTime"; the two fly-time counters never share a value.
		PlayerPrefs.SetInt("Mission_FlyTime", Mission_FlyTime);
	}
	public static int LoadMission_FlyTime() {
		return PlayerPrefs.GetInt("Mission_FlyTime", 0);
	}

	//the Mission_Spend_Coins variable
	public static void SaveMission_Spend_Coins(int Mission_Spend_Coins) {
		PlayerPrefs.SetInt("Mission_Spend_Coins", Mission_Spend_Coins);
	}
	public static int LoadMission_Spend_Coins() {
		return PlayerPrefs.GetInt("Mission_Spend_Coins", 0);
	}

	//the Mission_Dodge_Barrier variable
	public static void SaveMission_Dodge_Barrier(int Mission_Dodge_Barrier) {
		PlayerPrefs.SetInt("Mission_Dodge_Barrier", Mission_Dodge_Barrier);
	}
	public static int LoadMission_Dodge_Barrier() {
		return PlayerPrefs.GetInt("Mission_Dodge_Barrier", 0);
	}

	//the Mission_HoverBike_Purchase variable
	public static void SaveMission_HoverBike_Purchase(int Mission_HoverBike_Purchase) {
		PlayerPrefs.SetInt("Mission_HoverBike_Purchase", Mission_HoverBike_Purchase);
	}
	public static int LoadMission_HoverBike_Purchase() {
		return PlayerPrefs.GetInt("Mission_HoverBike_Purchase", 0);
	}

	//the Mission_Magnet variable
	public static void SaveMission_Magnet(int Mission_Magnet) {
		PlayerPrefs.SetInt("Mission_Magnet", Mission_Magnet);
	}
	public static int LoadMission_Magnet() {
		return PlayerPrefs.GetInt("Mission_Magnet", 0);
	}


	//the Mission_Beat_HighScore variable
	public static void SaveMission_Beat_HighScore(int Mission_Beat_HighScore) {
		PlayerPrefs.SetInt("Mission_Beat_HighScore", Mission_Beat_HighScore);
	}
	public static int LoadMission_Beat_HighScore() {
		return PlayerPrefs.GetInt("Mission_Beat_HighScore", 0);
	}

	//the Mission_JetPack variable
	public static void SaveMission_JetPack(int Mission_JetPack) {
		PlayerPrefs.SetInt("Mission_JetPack", Mission_JetPack);
	}
	public static int LoadMission_JetPack() {
		return PlayerPrefs.GetInt("Mission_JetPack", 0);
	}


	//the Mission_Hoverbike_Use_withoutcrashing variable
	public static void SaveMission_Hoverbike_Use_withoutcrashing(int Mission_Hoverbike_Use_withoutcrashing) {
		// Kept apart from "Mission_Hoverbike_Use_Crashing" below, so the with-crash and
		// without-crash counts are stored independently.
		PlayerPrefs.SetInt("Mission_Hoverbike_Use_withoutcrashing", Mission_Hoverbike_Use_withoutcrashing);
	}
	public static int LoadMission_Hoverbike_Use_withoutcrashing() {
		return PlayerPrefs.GetInt("Mission_Hoverbike_Use_withoutcrashing", 0);
	}

	//the Mission_Coin_with_Magnet variable
	public static void SaveMission_Coin_with_Magnet(int Mission_Coin_with_Magnet) {
		PlayerPrefs.SetInt("Mission_Coin_with_Magnet", Mission_Coin_with_Magnet);
	}
	public static int LoadMission_Coin_with_Magnet() {
		return PlayerPrefs.GetInt("Mission_Coin_with_Magnet", 0);
	}

	//the Mission_Jump_Train variable
	public static void SaveMission_Jump_Train(int Mission_Jump_Train) {
		PlayerPrefs.SetInt("Mission_Jump_Train", Mission_Jump_Train);
	}
	public static int LoadMission_Jump_Train() {
		return PlayerPrefs.GetInt("Mission_Jump_Train", 0);
	}

	//the Mission_Coin_without_Magnet variable
	public static void SaveMission_Coin_without_Magnet(int Mission_Coin_without_Magnet) {
		PlayerPrefs.SetInt("Mission_Coin_without_Magnet", Mission_Coin_without_Magnet);
	}
	public static int LoadMission_Coin_without_Magnet() {
		return PlayerPrefs.GetInt("Mission_Coin_without_Magnet", 0);
	}

	//the Mission_Roll_Middle_lane variable
	public static void SaveMission_Roll_Middle_lane(int Mission_Roll_Middle_lane) {
		PlayerPrefs.SetInt("Mission_Roll_Middle_lane", Mission_Roll_Middle_lane);
	}
	public static int LoadMission_Roll_Middle_lane() {
		return PlayerPrefs.GetInt("Mission_Roll_Middle_lane", 0);
	}

	//the Mission_Bump_Boxes variable
	public static void SaveMission_Bump_Boxes(int Mission_Bump_Boxes) {
		PlayerPrefs.SetInt("Mission_Bump_Boxes", Mission_Bump_Boxes);
	}
	public static int LoadMission_Bump_Boxes() {
		return PlayerPrefs.GetInt("Mission_Bump_Boxes", 0);
	}

	//the Mission_Heart variable
	public static void SaveMission_Heart(int Mission_Heart) {
		PlayerPrefs.SetInt("Mission_Heart", Mission_Heart);
	}
	public static int LoadMission_Heart() {
		return PlayerPrefs.GetInt("Mission_Heart", 0);
	}

	//the Mission_Score_Without_Coins variable
	public static void SaveMission_Score_Without_Coins(int Mission_Score_Without_Coins) {
		PlayerPrefs.SetInt("Mission_Score_Without_Coins", Mission_Score_Without_Coins);
	}
	public static int LoadMission_Score_Without_Coins() {
		return PlayerPrefs.GetInt("Mission_Score_Without_Coins", 0);
	}

	//the Mission_Hoverbike_Use_Crashing variable
	public static void SaveMission_Hoverbike_Use_Crashing(int Mission_Hoverbike_Use_Crashing) {
		// Its own key, distinct from the without-crashing counter above.
		PlayerPrefs.SetInt("Mission_Hoverbike_Use_Crashing", Mission_Hoverbike_Use_Crashing);
	}
	public static int LoadMission_Hoverbike_Use_Crashing() {
		return PlayerPrefs.GetInt("Mission_Hoverbike_Use_Crashing", 0);
	}
	
	//the Missioncomplete variable
	public static void SaveMissionComplete(int MissionComplete) {
		// A single int under "MissionComplete"; any meaning given to its value is decided by the
		// caller.
		PlayerPrefs.SetInt("MissionComplete", MissionComplete);
	}
	public static int LoadMissionComplete() {
		return PlayerPrefs.GetInt("MissionComplete", 0);
	}

	//the Faces variable
	public static void SaveFaces(int Faces) {
		PlayerPrefs.SetInt("Faces", Faces);
	}
	public static int LoadFaces() {
		return PlayerPrefs.GetInt("Faces", 0);
	}

	//the OutFits variable
	public static void SaveOutFits(int OutFits) {
		PlayerPrefs.SetInt("OutFits", OutFits);
	}
	public static int LoadOutFits() {
		return PlayerPrefs.GetInt("OutFits", 0);
	}

	//the FBTopRunnerBeat
	public static void SaveFBTopRunnerBeat(int Runnerbeat) {
		// Method parameter name differs from the key; the key "FBTopRunnerBeat" is what must stay
		// stable.
		PlayerPrefs.SetInt("FBTopRunnerBeat", Runnerbeat);
	}
	public static int LoadFBTopRunnerBeat() {
		return PlayerPrefs.GetInt("FBTopRunnerBeat", 0);
	}

	//the FaceHunter_Dis variable
	public static void SaveFaceHunter_Dis(int FaceHunter_Dis) {
		PlayerPrefs.SetInt("FaceHunter_Dis", FaceHunter_Dis);
	}
	public static int LoadFaceHunter_Dis() {
		return PlayerPrefs.GetInt("FaceHunter_Dis", 0);
	}

	//the Headstart variable
	public static void SaveHeadstart(int Headstart) {
		// Read with default 0, so a key never written reads the same as a stored zero.
		PlayerPrefs.SetInt("Headstart", Headstart);
	}
	public static int LoadHeadstart() {
		return PlayerPrefs.GetInt("Headstart", 0);
	}

	//the 5XMultiplier variable
	public static void Save5XMultiplier(int Multiplier) {
		// The key starts with a digit; PlayerPrefs keys are ordinary strings, so it is stored like
		// any other.
		PlayerPrefs.SetInt("5XMultiplier", Multiplier);
	}
	public static int Load5XMultiplier() {
		// Returns 0 until Save5XMultiplier has written the key at least once.
		return PlayerPrefs.GetInt("5XMultiplier", 0);
	}
}
