// Stand-in for Google Play Games (GooglePlayGames), a sign-in, achievement and saved-game service.
// Sign-in succeeds, unless the setting PLAY_GAMES_SIGN_IN=refuse says otherwise, and answers on the next
// frame, as the real one answers after its own screen. Achievements, scores and the screens it is asked
// to show are printed. Saved games are kept in memory by name; their callbacks are called before the
// call returns. It is not Google's code.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public sealed class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instance;
		public static bool DebugLogEnabled;
		bool signed_in;

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform ()); } }
		/// <summary>
		/// The configuration is ignored here, unlike the plugin, which keeps it for the client it
		/// builds; whether saved games were enabled makes no difference to SavedGame.
		/// </summary>
		public static void InitializeInstance (PlayGamesClientConfiguration configuration) { }

		public static PlayGamesPlatform Activate ()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public ISavedGameClient SavedGame { get; } = new SavedGameClient ();

		public void Authenticate (Action<bool> callback)
		{
			Engine.Later (() => {
				signed_in = Environment.GetEnvironmentVariable ("PLAY_GAMES_SIGN_IN") != "refuse";
				Engine.Log (signed_in ? "play games: signed in" : "play games: sign-in refused");
				callback (signed_in);
			});
		}

		public void SignOut ()
		{
			signed_in = false;
			Engine.Log ("play games: signed out");
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Engine.Log ("play games: achievement " + achievementID + " " + progress);
			// The callback runs before the call returns and reports only the sign-in state, and
			// nothing is stored or sent, unlike the plugin, which answers later with the service's
			// result.
			callback (signed_in);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			Engine.Log ("play games: score " + score + " to " + board);
			callback (signed_in);
		}

		public void ShowAchievementsUI () { Engine.Log ("play games: achievements screen"); }
		public void ShowLeaderboardUI (string leaderboardId) { Engine.Log ("play games: leaderboard screen " + leaderboardId); }
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum DataSource { ReadCacheOrNetwork }

	public enum ConflictResolutionStrategy { UseLongestPlaytime }

	public sealed class PlayGamesClientConfiguration
	{
		public sealed class Builder
		{
			public Builder EnableSavedGames () { return this; }
			public PlayGamesClientConfiguration Build () { return new PlayGamesClientConfiguration (); }
		}
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus { Success }

	public enum SelectUIStatus { UserClosedUI }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
		TimeSpan TotalTimePlayed { get; }
	}

	public sealed class SavedGameMetadataUpdate
	{
		internal TimeSpan? played_time;
		internal string description;

		public sealed class Builder
		{
			readonly SavedGameMetadataUpdate update = new SavedGameMetadataUpdate ();
			public Builder WithUpdatedPlayedTime (TimeSpan playedTime) { update.played_time = playedTime; return this; }
			public Builder WithUpdatedDescription (string description) { update.description = description; return this; }
			public SavedGameMetadataUpdate Build () { return update; }
		}
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution (string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void CommitUpdate (ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData (ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		void ShowSelectSavedGameUI (string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
	}

	sealed class SavedGame : ISavedGameMetadata
	{
		public string Filename { get; set; }
		public TimeSpan TotalTimePlayed { get; set; }
		public string Description = "";
		public byte[] Data = new byte[0];
	}

	sealed class SavedGameClient : ISavedGameClient
	{
		readonly Dictionary<string, SavedGame> games = new Dictionary<string, SavedGame> ();

		public void OpenWithAutomaticConflictResolution (string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!games.TryGetValue (filename, out SavedGame game))
				games [filename] = game = new SavedGame { Filename = filename };
			callback (SavedGameRequestStatus.Success, game);
		}

		public void CommitUpdate (ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			var game = (SavedGame)metadata;
			// The caller's array is stored as is, not copied, so changing it after the commit
			// changes the saved game too.
			game.Data = updatedBinaryData;
			game.TotalTimePlayed = updateForMetadata.played_time ?? game.TotalTimePlayed;
			game.Description = updateForMetadata.description ?? game.Description;
			Engine.Log ("play games: saved game " + game.Filename + " written, " + game.Data.Length + " bytes");
			callback (SavedGameRequestStatus.Success, game);
		}

		public void ReadBinaryData (ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			completedCallback (SavedGameRequestStatus.Success, ((SavedGame)metadata).Data);
		}

		public void ShowSelectSavedGameUI (string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
		{
			Engine.Log ("play games: saved-game screen \"" + uiTitle + "\"");
			foreach (SavedGame game in games.Values)
				Engine.Log ("play games: saved game " + game.Filename + ", played " + game.TotalTimePlayed + ", " + game.Description);
			// No screen is shown and nothing can be picked: the callback always gets UserClosedUI
			// and null, unlike the plugin, where the player can choose a saved game.
			callback (SelectUIStatus.UserClosedUI, null);
		}
	}
}
