// Stand-in for the games-service plug-in (not the plug-in itself): there is no games service here.
// Login, score submission and the leaderboard are kept in memory for the run, and raise the
// plug-in's events as the service would answer.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleGPGSAgent {
	/// <summary>Host side: the plug-in's debug setting, copied by RetrieveDebugMode.</summary>
	public static bool DebugMode;

	public static event Action OnInitializationCompleted;
	public static event Action<string> OnInitializationFailed;
	public static event Action OnUserLoggedIn;
	public static event Action<string> OnUserFailedToLogIn;
	public static event Action OnUserLoggedOut;
	public static event Action<GooglePlayerInfo> OnUserInfoArrived;
	public static event Action<string> OnFailedToGetUserInfo;
	public static event Action<string, GoogleLeaderboardInfo> OnLeaderboardMetadataLoaded;
	public static event Action<string, string> OnFailedToLoadLeaderboardMetadata;
	public static event Action<string, List<GoogleScoreInfo>> OnLeaderboardScoresLoaded;
	public static event Action<string, string> OnFailedToLoadLeaderboardScores;
	public static event Action<string, GoogleScoreInfo> OnCurrentPlayerLeaderboardScoreLoaded;
	public static event Action<string, string> OnFailedToLoadCurrentPlayerLeaderboardScore;
	public static event Action<List<GoogleAchievementInfo>> OnAchievementsLoaded;
	public static event Action<string> OnFailedToLoadAchievements;
	public static event Action OnLeaderboardsDismissed;
	public static event Action<string> OnFailedToShowLeaderboards;
	public static event Action OnAchievementsDismissed;
	public static event Action<string> OnFailedToShowAchievements;
	public static event Action<string> OnScoreSubmitted;
	public static event Action<string, string> OnFailedToSubmitScore;
	public static event Action<string> OnAchievementUnlocked;
	public static event Action<string, string> OnFailedToUnlockAchievement;
	public static event Action<string> OnAchievementIncremented;
	public static event Action<string, string> OnFailedToIncrementAchievement;
	public static event Action<string, string, string> OnInvitationReceived;
	public static event Action<string> OnInvitationAccepted;
	public static event Action<string> OnInvitationDeclined;
	public static event Action<string> OnInvitationRemoved;
	public static event Action OnInvitationInboxDismissed;
	public static event Action<string> OnFailedToShowInvitationInbox;
	public static event Action OnQuickGameStarted;
	public static event Action<string> OnFailedToStartQuickGame;
	public static event Action<List<string>> OnPlayersInvitedToRoom;
	public static event Action<string> OnFailedToInvitePlayersToRoom;
	public static event Action<string, List<GoogleParticipant>> OnConnectedToRoom;
	public static event Action<string, List<GoogleParticipant>> OnDisconnectedFromRoom;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerDeclined;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerInvitedToRoom;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerJoined;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerLeft;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeersConnected;
	public static event Action<string, List<GoogleParticipant>, List<string>> OnPeersDisconnected;
	public static event Action<string> OnP2PConnected;
	public static event Action<string> OnP2PDisconnected;
	public static event Action<string, List<GoogleParticipant>> OnRoomAutoMatching;
	public static event Action<string, List<GoogleParticipant>> OnRoomConnecting;
	public static event Action OnGameReadyToStart;
	public static event Action<string> OnReliabeMessageBroadcasted;
	public static event Action<string, string> OnFailedToBroadcastReliableMessage;
	public static event Action<string, string> OnReliableMessageSent;
	public static event Action<string, string, string> OnFailedToSendReliableMessage;
	public static event Action<string> OnUnreliableMessageBroadcasted;
	public static event Action<string, string> OnFailedToBroadcastUnreliableMessage;
	public static event Action<string, List<string>> OnUnreliableMessageSent;
	public static event Action<string, List<string>, string> OnFailedToSendUnreliableMessage;
	public static event Action<string, byte[]> OnMessageReceived;
	public static event Action<int, CloudDataResult> OnDataSavedToCloud;
	public static event Action<int, string> OnFailedToSaveDataToCloud;
	public static event Action<int, CloudDataResult> OnDataLoadedFromCloud;
	public static event Action<int, string> OnFailedToLoadDataFromCloud;
	public static event Action<int, string> OnCloudSaveConflictResolved;
	public static event Action<int, string, string> OnFailedToResolveCloudSaveConflict;
	public static event Action<byte[]> OnSavedGameLoaded;
	public static event Action<string> OnFailedToLoadSavedGame;
	public static event Action OnGameSaved;
	public static event Action<string> OnFailedToSaveGame;

	public static void RetrieveDebugMode(ref bool debug) => debug = DebugMode;

	/// <summary>The first object is kept across scene loads under the name; a later one is a duplicate and is destroyed.</summary>
	public static void RetainGameObject(ref bool found, GameObject go, string name) {
		if (found) {
			UnityEngine.Object.Destroy(go);
			return;
		}
		found = true;
		go.name = name;
		UnityEngine.Object.DontDestroyOnLoad(go);
	}

	internal static void InitializationCompleted() => OnInitializationCompleted?.Invoke();
	internal static void UserLoggedIn() => OnUserLoggedIn?.Invoke();
	internal static void ScoreSubmitted(string id) => OnScoreSubmitted?.Invoke(id);
	internal static void FailedToSubmitScore(string id, string err) => OnFailedToSubmitScore?.Invoke(id, err);
	internal static void LeaderboardsDismissed() => OnLeaderboardsDismissed?.Invoke();
	internal static void FailedToShowLeaderboards(string err) => OnFailedToShowLeaderboards?.Invoke(err);
}

public class GoogleGPGS {
	static GoogleGPGS instance;

	/// <summary>The first call initialises the service.</summary>
	public static GoogleGPGS Instance() {
		if (instance == null) {
			instance = new GoogleGPGS();
			GoogleGPGSAgent.InitializationCompleted();
		}
		return instance;
	}
}

public class GoogleGPGSAndroid {
	static GoogleGPGSAndroid instance;
	bool loggedIn;
	readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static GoogleGPGSAndroid Instance() => instance ?? (instance = new GoogleGPGSAndroid());

	public void Login() {
		loggedIn = true;
		GoogleGPGSAgent.UserLoggedIn();
	}

	/// <summary>Keeps the player's best score on that board.</summary>
	public void SubmitScore(string leaderboardId, long score) {
		if (!loggedIn) {
			GoogleGPGSAgent.FailedToSubmitScore(leaderboardId, "Not logged in");
			return;
		}
		best[leaderboardId] = best.TryGetValue(leaderboardId, out long old) ? Math.Max(old, score) : score;
		GoogleGPGSAgent.ScoreSubmitted(leaderboardId);
	}

	/// <summary>There is no screen to show the board on: its best score is logged, then the board is dismissed.</summary>
	public void ShowLeaderboard(string leaderboardId) {
		if (!loggedIn) {
			GoogleGPGSAgent.FailedToShowLeaderboards("Not logged in");
			return;
		}
		Debug.Log("Leaderboard " + leaderboardId + ": best score " + (best.TryGetValue(leaderboardId, out long score) ? score.ToString() : "none"));
		GoogleGPGSAgent.LeaderboardsDismissed();
	}
}

public class GooglePlayerInfo {
	public string id, userName, firstName, middleName, lastName, name, gender, email, locale, birthday, link, country, state, city, profilePicture;
}

public class GoogleLeaderboardInfo {
	public string leaderboardId, displayName, iconImageUri;
	public int scoreOrder;
}

public class GoogleScoreInfo {
	public string playerId, displayName, displayRank, displayScore, scoreHolderIconImageUri, scoreHolderHiResImageUri;
	public long rank, rawScore, timestampMillis;
}

public class GoogleAchievementInfo {
	public string achievementId, name, description, formattedTotalSteps, formattedCurrentSteps, playerId, unlockedImageUri, revealedImageUri;
	public int type, state, totalSteps, currentSteps;
	public long lastUpdatedTimestamp;
}

public class GoogleParticipant {
	public string participantId, displayName, iconImageUri, hiResImageUri;
	public int status;
	public bool isConnected;
}

public class CloudDataResult {
	public int stateKey;
	public bool hasConflict;
	public byte[] localData, serverData;
	public string resolvedVersion;
}
