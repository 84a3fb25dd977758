/*
 * SaveData holds coins, best score and player data, and is turned into bytes with BinaryFormatter
 * for Google Play Games saved games. The cloudsave_script sets up Play Games, keeps a static
 * signed-in flag, and saves or loads through the "Africa" slot; every cloud call does nothing
 * until sign-in has succeeded. The load button starts LoadGame, fades the screen, moves three UI
 * objects, and five seconds later copies Game_manager values into PlayerPrefs.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using System.Collections;

[System.Serializable]
public class SaveData
{
	public	int		save_coin;
	public	float 	save_best_score;
	
	public	int 	save_player_data_1;
	public	int 	save_player_data_2;
	public	int 	save_player_data_3;
	public	int		save_player_get_num;
	
	public static byte[] ToBytes(SaveData data) 
	{

    	var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
    	using (var stream = new System.IO.MemoryStream()) {
			formatter.Serialize(stream, data);
			return stream.ToArray();
    	}
	}

	/// <summary>
	/// The stream's position sits at the end after Write, so the Seek back to zero is needed before
	/// Deserialize can read the object.
	/// </summary>
	public static SaveData FromBytes (byte[] data)
	{
    	using (var stream = new System.IO.MemoryStream()) {
			var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Binder = new SaveDataBinder();
			stream.Write(data, 0, data.Length);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			var save_data = (SaveData)formatter.Deserialize(stream);
				return save_data;
    	}
	}
	
	/// <summary>
	/// Accepts only the SaveData type name; any other type found in the stream makes Deserialize
	/// throw a SerializationException, which LoadGame catches and logs.
	/// </summary>
	sealed class SaveDataBinder : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(SaveData).FullName) {
				return typeof(SaveData);
			}
			throw new System.Runtime.Serialization.SerializationException("Unexpected type in save data: " + typeName);
		}
	}
}

public class cloudsave_script : MonoBehaviour {
	
	public string		btn_name;
	
	/// <summary>
	/// Set to true only by a successful Authenticate callback; it gates every read, write, save and
	/// load below.
	/// </summary>
	public static bool userSignedIn;
	
	private ISavedGameMetadata currentGame;
	
	public static cloudsave_script singleton;
	
	private bool				mouse_in_chk;
	
	// Use this for initialization
	void Start () {
		InitPlayServices();
		singleton = this;
	}
	
	void InitPlayServices(){
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames().Build();
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
	}
	
	public void SignInUser() {
		// A repeat call after sign-in does nothing.
		if (!userSignedIn) {
			PlayGamesPlatform.Instance.Authenticate(CallbackSignInUser);
		}
	}
	
	void CallbackSignInUser(bool success) {
		if (success) {
			userSignedIn = true;
		}
	}
	
	void ReadSaveGame(string filename, Action<SavedGameRequestStatus, ISavedGameMetadata> callback) {
	 	if (userSignedIn) {
			// Opens the named slot, reading from the cache or the network, and settles conflicting
			// copies by keeping the one with the longest play time.
			PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution (
				filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, callback);
		}
	}
	
	void WriteSaveGame(ISavedGameMetadata game, byte[] savedData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback) {
	  if (userSignedIn) {
			SavedGameMetadataUpdate updatedMetadata = new SavedGameMetadataUpdate.Builder()
				.WithUpdatedPlayedTime (TimeSpan.FromMinutes (game.TotalTimePlayed.TotalMinutes + 1)).WithUpdatedDescription ("Saved at: " + DateTime.Now).Build ();
			PlayGamesPlatform.Instance.SavedGame.CommitUpdate (game, updatedMetadata, savedData, callback);
		}
	}
	
	public void SaveGame()
	{
		if (userSignedIn) {
			
			// The commit result is ignored, so a failed write is not reported.
			Action<SavedGameRequestStatus, ISavedGameMetadata> whatever = (SavedGameRequestStatus status, ISavedGameMetadata game) => {};
			
			Action<SavedGameRequestStatus, byte[]> readBinaryCallback = (SavedGameRequestStatus status, byte[] data) => {};
			
			SaveData save_data = new SaveData ();
			
			save_data.save_coin	    			= Game_manager.game_coin;
			save_data.save_best_score 			= Game_manager.best_score;
			save_data.save_player_data_1		= Game_manager.player_data_1;
			save_data.save_player_data_2		= Game_manager.player_data_2;
			save_data.save_player_data_3		= Game_manager.player_data_3;
			save_data.save_player_get_num		= Game_manager.player_get_num;
			
			// The save is built and serialized when SaveGame is called, not when the slot finishes
			// opening.
			byte[] newData = SaveData.ToBytes(save_data);

			Action<SavedGameRequestStatus, ISavedGameMetadata> saveFile = (SavedGameRequestStatus status, ISavedGameMetadata game) => {
				// If the open fails, nothing is written and nothing is logged.
				if (status == SavedGameRequestStatus.Success) {
					currentGame = game;
					
					// The read result goes to the empty callback above; the write that follows
					// does not depend on it.
					PlayGamesPlatform.Instance.SavedGame.ReadBinaryData (game, readBinaryCallback);
					WriteSaveGame (currentGame, newData, whatever);
				}
			};
			ReadSaveGame ("Africa", saveFile);
		} 
	}
	
	public void LoadGame()
	{
		if (userSignedIn )
		{
			// Assigns the Game_manager fields only if FromBytes succeeds; a bad or foreign payload
			// throws before any field is set, and the error is logged.
			Action<SavedGameRequestStatus, byte[]> readBinaryCallback = (SavedGameRequestStatus status, byte[] data) => {
				if (status == SavedGameRequestStatus.Success) {
					try {
						SaveData dt 			= SaveData.FromBytes(data);
						Game_manager.game_coin 	= dt.save_coin;
						Game_manager.best_score	= dt.save_best_score;
						Game_manager.player_data_1	= dt.save_player_data_1;
						Game_manager.player_data_2	= dt.save_player_data_2;
						Game_manager.player_data_3	= dt.save_player_data_3;
						Game_manager.player_get_num	= dt.save_player_get_num;
					} catch (Exception e) {
						Debug.LogError ("Failed to read binary data: " + e.ToString());
					}
				}
			};
			
			
			Action<SavedGameRequestStatus, ISavedGameMetadata> readCommit = (SavedGameRequestStatus status, ISavedGameMetadata game) => {
				if (status == SavedGameRequestStatus.Success) {
					currentGame = game;
					PlayGamesPlatform.Instance.SavedGame.ReadBinaryData (game, readBinaryCallback);
				}
			};
			ReadSaveGame ("Africa", readCommit);
		}
	}
	
	void ShowSelectUI()
	{
		// Lists at most five saves, with no option to create one but with delete allowed; the
		// selection is handled by OnSavedGameSelected.
		uint maxNumToDisplay = 5;
		bool allowCreateNew = false;
		bool allowDelete = true;

		PlayGamesPlatform.Instance.SavedGame.ShowSelectSavedGameUI ("Saved game",
		                                                            maxNumToDisplay,
		                                                            allowCreateNew,
		                                                            allowDelete,
		                                                            OnSavedGameSelected);
	}
	
	public void OnSavedGameSelected (SelectUIStatus status, ISavedGameMetadata game) {
	}
	
	/// <summary>
	/// btn_name picks the action; a name other than "load_btn" or "edit_btn" only plays the click
	/// sound.
	/// </summary>
	void OnMouseUp () {
		transform.localScale = new Vector3(0.57f,0.57f,0.57f);
		if ( mouse_in_chk ) {
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			if  ( btn_name == "load_btn" ) {
				LoadGame();
				// LoadGame returns before the cloud data arrives, so the fade and game_reload run
				// alongside the asynchronous read.
				Game_manager.alpha_target_full	= 1.0f;
				StartCoroutine(game_reload());
			}
			if  ( btn_name == "edit_btn" ) {
				ShowSelectUI();
			}
		}
	}
	
	void OnMouseEnter () {
		mouse_in_chk = true;
	}
	
	void OnMouseExit () {
		mouse_in_chk = false;
	}
	
	void OnMouseDown () {
		transform.localScale = new Vector3(0.5f,0.5f,0.5f);
	}
	
	
	/// <summary>
	/// Waits 3 s, clears the fade, and moves option_btn, setup_ui and option_btn_2 to fixed x
	/// positions (-56, -50, -56) while keeping their y and z. After 2 s more it writes the current
	/// Game_manager values to PlayerPrefs; these include the cloud data only if the read callback
	/// has run by then.
	/// </summary>
	IEnumerator game_reload() {
		yield return new WaitForSeconds(3.0f);
		Game_manager.alpha_target_full	= 0.0f;
		// GameObject.Find returns null when no object has that name, so a missing object ends the
		// coroutine with an exception here.
		GameObject.Find("option_btn").transform.position 	= new Vector3(-56.0f, GameObject.Find("option_btn").transform.position.y, GameObject.Find("option_btn").transform.position.z);
		GameObject.Find("setup_ui").transform.position		= new Vector3(-50.0f, GameObject.Find("setup_ui").transform.position.y, GameObject.Find("setup_ui").transform.position.z);
		GameObject.Find("option_btn_2").transform.position = new Vector3(-56.0f, GameObject.Find("option_btn_2").transform.position.y, GameObject.Find("option_btn_2").transform.position.z);
		yield return new WaitForSeconds(2.0f);
		PlayerPrefs.SetInt("GAME_COIN",				Game_manager.game_coin);
		PlayerPrefs.SetInt("GAME_PLAYER_DATA_1",	Game_manager.player_data_1);
		PlayerPrefs.SetInt("GAME_PLAYER_DATA_2",	Game_manager.player_data_2);
		PlayerPrefs.SetInt("GAME_PLAYER_DATA_3",	Game_manager.player_data_3);
		PlayerPrefs.SetInt("GAME_PLAYER_NUM"	,	Game_manager.player_get_num);
		PlayerPrefs.SetFloat("GAME_SCORE",		Game_manager.best_score);	
	}
}
