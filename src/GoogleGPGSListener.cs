using UnityEngine;
using System.Collections.Generic;

public class GoogleGPGSListener : MonoBehaviour {
	// Debug flag
	private bool _debug;

	#region MonoBehaviour
	/// <summary>
	/// Google GPGS Game Services Listener Init
	/// </summary>
	private static bool _instanceFound = false;
	/// <summary>
	/// Runs before OnEnable, so _debug is already set when the handlers are subscribed. _debug is
	/// only assigned here, so a change to the debug mode after Awake is not picked up.
	/// </summary>
	void Awake() {
		// Gets the debug mode to see if we should debug or not
		GoogleGPGSAgent.RetrieveDebugMode (ref _debug);

		// _instanceFound is static, so every GoogleGPGSListener shares it. Passing it by ref lets
		// the agent read and update that shared flag for this GameObject.
		GoogleGPGSAgent.RetainGameObject (ref _instanceFound , gameObject , GetType().ToString());

		// Called after the debug mode and GameObject setup so that later GoogleGPGS events can
		// reach this listener.
		GoogleGPGS.Instance ();
	}

	#region Event Handlers
	
	/// <summary>
	/// Every subscription here must have a matching removal in OnDisable. The agent's events are
	/// reached through the type, so they hold a reference to this component until removed. A
	/// missing -= keeps the handler firing after disable or destroy, and each re-enable would add
	/// it again, logging the same event twice.
	/// </summary>
	void OnEnable() {
		// Subscribing in OnEnable rather than Awake means a disabled listener receives nothing;
		// events raised while it is disabled are not replayed.
		GoogleGPGSAgent.OnInitializationCompleted += OnInitializationCompleted;
		GoogleGPGSAgent.OnInitializationFailed += OnInitializationFailed;
		
		GoogleGPGSAgent.OnUserLoggedIn += OnUserLoggedIn;
		GoogleGPGSAgent.OnUserFailedToLogIn += OnUserFailedToLogIn;
		GoogleGPGSAgent.OnUserLoggedOut += OnUserLoggedOut;
		
		GoogleGPGSAgent.OnUserInfoArrived += OnUserInfoArrived;
		GoogleGPGSAgent.OnFailedToGetUserInfo += OnFailedToGetUserInfo;
		
		GoogleGPGSAgent.OnLeaderboardMetadataLoaded += OnLeaderboardMetadataLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardMetadata += OnFailedToLoadLeaderboardMetadata;
		
		GoogleGPGSAgent.OnLeaderboardScoresLoaded += OnLeaderboardScoresLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardScores += OnFailedToLoadLeaderboardScores;
		
		GoogleGPGSAgent.OnCurrentPlayerLeaderboardScoreLoaded += OnCurrentPlayerLeaderboardScoreLoaded;
		GoogleGPGSAgent.OnFailedToLoadCurrentPlayerLeaderboardScore += OnFailedToLoadCurrentPlayerLeaderboardScore;
		
		GoogleGPGSAgent.OnAchievementsLoaded += OnAchievementsLoaded;
		GoogleGPGSAgent.OnFailedToLoadAchievements += OnFailedToLoadAchievements;
		
		GoogleGPGSAgent.OnLeaderboardsDismissed += OnLeaderboardsDismissed;
		GoogleGPGSAgent.OnFailedToShowLeaderboards += OnFailedToShowLeaderboards;
		
		GoogleGPGSAgent.OnAchievementsDismissed += OnAchievementsDismissed;
		GoogleGPGSAgent.OnFailedToShowAchievements += OnFailedToShowAchievements;
		
		GoogleGPGSAgent.OnScoreSubmitted += OnScoreSubmitted;
		GoogleGPGSAgent.OnFailedToSubmitScore += OnFailedToSubmitScore;

		GoogleGPGSAgent.OnAchievementUnlocked += OnAchievementUnlocked;
		GoogleGPGSAgent.OnFailedToUnlockAchievement += OnFailedToUnlockAchievement;
		
		GoogleGPGSAgent.OnAchievementIncremented += OnAchievementIncremented;
		GoogleGPGSAgent.OnFailedToIncrementAchievement += OnFailedToIncrementAchievement;
		
		GoogleGPGSAgent.OnInvitationReceived += OnInvitationReceived;
		
		GoogleGPGSAgent.OnInvitationAccepted += OnInvitationAccepted;
		GoogleGPGSAgent.OnInvitationDeclined += OnInvitationDeclined;
		
		GoogleGPGSAgent.OnInvitationRemoved += OnInvitationRemoved;
		GoogleGPGSAgent.OnInvitationInboxDismissed += OnInvitationInboxDismissed;
		GoogleGPGSAgent.OnFailedToShowInvitationInbox += OnFailedToShowInvitationInbox;
		
		GoogleGPGSAgent.OnQuickGameStarted += OnQuickGameStarted;
		GoogleGPGSAgent.OnFailedToStartQuickGame += OnFailedToStartQuickGame;
		
		GoogleGPGSAgent.OnPlayersInvitedToRoom += OnPlayersInvitedToRoom;
		GoogleGPGSAgent.OnFailedToInvitePlayersToRoom += OnFailedToInvitePlayersToRoom;
		
		GoogleGPGSAgent.OnConnectedToRoom += OnConnectedToRoom;
		GoogleGPGSAgent.OnDisconnectedFromRoom += OnDisconnectedFromRoom;
		
		GoogleGPGSAgent.OnPeerDeclined += OnPeerDeclined;
		GoogleGPGSAgent.OnPeerInvitedToRoom += OnPeerInvitedToRoom;
		GoogleGPGSAgent.OnPeerJoined += OnPeerJoined;
		GoogleGPGSAgent.OnPeerLeft += OnPeerLeft;
		GoogleGPGSAgent.OnPeersConnected += OnPeersConnected;
		GoogleGPGSAgent.OnPeersDisconnected += OnPeersDisconnected;
		GoogleGPGSAgent.OnP2PConnected += OnP2PConnected;
		GoogleGPGSAgent.OnP2PDisconnected += OnP2PDisconnected;
		
		GoogleGPGSAgent.OnRoomAutoMatching += OnRoomAutoMatching;
		GoogleGPGSAgent.OnRoomConnecting += OnRoomConnecting;
		GoogleGPGSAgent.OnGameReadyToStart += OnGameReadyToStart;
		
		// OnReliabeMessageBroadcasted is spelled this way in both the agent and the handler.
		// Renaming one side alone will not compile.
		GoogleGPGSAgent.OnReliabeMessageBroadcasted += OnReliabeMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastReliableMessage += OnFailedToBroadcastReliableMessage;

		GoogleGPGSAgent.OnReliableMessageSent += OnReliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendReliableMessage += OnFailedToSendReliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageBroadcasted += OnUnreliableMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastUnreliableMessage += OnFailedToBroadcastUnreliableMessage;

		GoogleGPGSAgent.OnUnreliableMessageSent += OnUnreliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendUnreliableMessage += OnFailedToSendUnreliableMessage;
		
		GoogleGPGSAgent.OnMessageReceived += OnMessageReceived;
		
		GoogleGPGSAgent.OnDataSavedToCloud += OnDataSavedToCloud;
		GoogleGPGSAgent.OnFailedToSaveDataToCloud += OnFailedToSaveDataToCloud;

		GoogleGPGSAgent.OnDataLoadedFromCloud += OnDataLoadedFromCloud;
		GoogleGPGSAgent.OnFailedToLoadDataFromCloud += OnFailedToLoadDataFromCloud;

		GoogleGPGSAgent.OnCloudSaveConflictResolved += OnCloudSaveConflictResolved;
		GoogleGPGSAgent.OnFailedToResolveCloudSaveConflict += OnFailedToResolveCloudSaveConflict;
		
		GoogleGPGSAgent.OnSavedGameLoaded += OnSavedGameLoaded;
		GoogleGPGSAgent.OnFailedToLoadSavedGame += OnFailedToLoadSavedGame;
		
		GoogleGPGSAgent.OnGameSaved += OnGameSaved;
		GoogleGPGSAgent.OnFailedToSaveGame += OnFailedToSaveGame;
	}
	
	/// <summary>
	/// This must mirror OnEnable entry for entry. Removing a handler that was never added does
	/// nothing, so an extra -= is harmless, but a missing one is not.
	/// </summary>
	void OnDisable() {
		GoogleGPGSAgent.OnInitializationCompleted -= OnInitializationCompleted;
		GoogleGPGSAgent.OnInitializationFailed -= OnInitializationFailed;	
		
		GoogleGPGSAgent.OnUserLoggedIn -= OnUserLoggedIn;
		GoogleGPGSAgent.OnUserFailedToLogIn -= OnUserFailedToLogIn;
		GoogleGPGSAgent.OnUserLoggedOut -= OnUserLoggedOut;
		
		GoogleGPGSAgent.OnUserInfoArrived -= OnUserInfoArrived;
		GoogleGPGSAgent.OnFailedToGetUserInfo -= OnFailedToGetUserInfo;
		
		GoogleGPGSAgent.OnLeaderboardMetadataLoaded -= OnLeaderboardMetadataLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardMetadata -= OnFailedToLoadLeaderboardMetadata;
		
		GoogleGPGSAgent.OnLeaderboardScoresLoaded -= OnLeaderboardScoresLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardScores -= OnFailedToLoadLeaderboardScores;
		
		GoogleGPGSAgent.OnCurrentPlayerLeaderboardScoreLoaded -= OnCurrentPlayerLeaderboardScoreLoaded;
		GoogleGPGSAgent.OnFailedToLoadCurrentPlayerLeaderboardScore -= OnFailedToLoadCurrentPlayerLeaderboardScore;
		
		GoogleGPGSAgent.OnAchievementsLoaded -= OnAchievementsLoaded;
		GoogleGPGSAgent.OnFailedToLoadAchievements -= OnFailedToLoadAchievements;

		GoogleGPGSAgent.OnLeaderboardsDismissed -= OnLeaderboardsDismissed;
		GoogleGPGSAgent.OnFailedToShowLeaderboards -= OnFailedToShowLeaderboards;
		
		GoogleGPGSAgent.OnAchievementsDismissed -= OnAchievementsDismissed;
		GoogleGPGSAgent.OnFailedToShowAchievements -= OnFailedToShowAchievements;		

		GoogleGPGSAgent.OnScoreSubmitted -= OnScoreSubmitted;
		GoogleGPGSAgent.OnFailedToSubmitScore -= OnFailedToSubmitScore;

		GoogleGPGSAgent.OnAchievementUnlocked -= OnAchievementUnlocked;
		GoogleGPGSAgent.OnFailedToUnlockAchievement -= OnFailedToUnlockAchievement;
		
		GoogleGPGSAgent.OnAchievementIncremented -= OnAchievementIncremented;
		GoogleGPGSAgent.OnFailedToIncrementAchievement -= OnFailedToIncrementAchievement;
		
		GoogleGPGSAgent.OnInvitationReceived -= OnInvitationReceived;
		
		GoogleGPGSAgent.OnInvitationAccepted -= OnInvitationAccepted;
		GoogleGPGSAgent.OnInvitationDeclined -= OnInvitationDeclined;
		
		GoogleGPGSAgent.OnInvitationRemoved -= OnInvitationRemoved;		
		GoogleGPGSAgent.OnInvitationInboxDismissed -= OnInvitationInboxDismissed;
		GoogleGPGSAgent.OnFailedToShowInvitationInbox -= OnFailedToShowInvitationInbox;
		
		GoogleGPGSAgent.OnQuickGameStarted -= OnQuickGameStarted;
		GoogleGPGSAgent.OnFailedToStartQuickGame -= OnFailedToStartQuickGame;
		
		GoogleGPGSAgent.OnPlayersInvitedToRoom -= OnPlayersInvitedToRoom;
		GoogleGPGSAgent.OnFailedToInvitePlayersToRoom -= OnFailedToInvitePlayersToRoom;

		GoogleGPGSAgent.OnConnectedToRoom -= OnConnectedToRoom;
		GoogleGPGSAgent.OnDisconnectedFromRoom -= OnDisconnectedFromRoom;

		GoogleGPGSAgent.OnPeerDeclined -= OnPeerDeclined;
		GoogleGPGSAgent.OnPeerInvitedToRoom -= OnPeerInvitedToRoom;
		GoogleGPGSAgent.OnPeerJoined -= OnPeerJoined;
		GoogleGPGSAgent.OnPeerLeft -= OnPeerLeft;
		GoogleGPGSAgent.OnPeersConnected -= OnPeersConnected;
		GoogleGPGSAgent.OnPeersDisconnected -= OnPeersDisconnected;
		GoogleGPGSAgent.OnP2PConnected -= OnP2PConnected;
		GoogleGPGSAgent.OnP2PDisconnected -= OnP2PDisconnected;
		
		GoogleGPGSAgent.OnRoomAutoMatching -= OnRoomAutoMatching;
		GoogleGPGSAgent.OnRoomConnecting -= OnRoomConnecting;
		GoogleGPGSAgent.OnGameReadyToStart -= OnGameReadyToStart;
		
		// Same spelling as in OnEnable; the removal must name the same event and handler to detach
		// it.
		GoogleGPGSAgent.OnReliabeMessageBroadcasted -= OnReliabeMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastReliableMessage -= OnFailedToBroadcastReliableMessage;

		GoogleGPGSAgent.OnReliableMessageSent -= OnReliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendReliableMessage -= OnFailedToSendReliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageBroadcasted -= OnUnreliableMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastUnreliableMessage -= OnFailedToBroadcastUnreliableMessage;

		GoogleGPGSAgent.OnUnreliableMessageSent -= OnUnreliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendUnreliableMessage -= OnFailedToSendUnreliableMessage;
		
		GoogleGPGSAgent.OnMessageReceived -= OnMessageReceived;
		
		GoogleGPGSAgent.OnDataSavedToCloud -= OnDataSavedToCloud;
		GoogleGPGSAgent.OnFailedToSaveDataToCloud -= OnFailedToSaveDataToCloud;

		GoogleGPGSAgent.OnDataLoadedFromCloud -= OnDataLoadedFromCloud;
		GoogleGPGSAgent.OnFailedToLoadDataFromCloud -= OnFailedToLoadDataFromCloud;

		GoogleGPGSAgent.OnCloudSaveConflictResolved -= OnCloudSaveConflictResolved;
		GoogleGPGSAgent.OnFailedToResolveCloudSaveConflict -= OnFailedToResolveCloudSaveConflict;
		
		GoogleGPGSAgent.OnSavedGameLoaded -= OnSavedGameLoaded;
		GoogleGPGSAgent.OnFailedToLoadSavedGame -= OnFailedToLoadSavedGame;

		GoogleGPGSAgent.OnGameSaved -= OnGameSaved;
		GoogleGPGSAgent.OnFailedToSaveGame -= OnFailedToSaveGame;
	}
	#endregion
	#region GoogleGPGS
	
	/// <summary>
	/// Raises the initialization completed event.
	/// </summary>
	private void OnInitializationCompleted() {
		// Every handler checks _debug before building its string, so when debug mode is off no
		// concatenation or logging work is done.
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInitializationCompleted() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the initialization failed event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnInitializationFailed(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInitializationFailed() Fired. Error: " + err);
		}
	}

	#region User management
	/// <summary>
	/// Raises the user logged in event.
	/// </summary>
	private void OnUserLoggedIn() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnUserLoggedIn() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the user failed to log in event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnUserFailedToLogIn(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnUserFailedToLogIn() Fired. Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the user logged out event.
	/// </summary>
	private void OnUserLoggedOut() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnUserLoggedOut() Fired.");
		}
	}
	#endregion
	#region User Info
	
	/// <summary>
	/// Raises the user info arrived event.
	/// </summary>
	/// <param name="userInfo">User info.</param>
	private void OnUserInfoArrived(GooglePlayerInfo userInfo) {
		if (_debug) {
			// Writes every GooglePlayerInfo field on one line, including name, email, birthday and
			// location, so debug builds put this player data into the log.
			Debug.Log (GetType().ToString() + " - OnUserInfoArrived Fired. id -> " + userInfo.id + ", userName -> " + userInfo.userName + ", firstName -> " + userInfo.firstName + 
			           ", middleName -> " + userInfo.middleName + ", lastName -> " + userInfo.lastName + ", name -> " + userInfo.name + ", gender -> " + userInfo.gender + 
			           ", email -> " + userInfo.email + ", locale -> " + userInfo.locale + ", birthday -> " + userInfo.birthday + ", link -> " + userInfo.link + 
			           ", country -> " + userInfo.country + ", state -> " + userInfo.state + ", city -> " + userInfo.city + ", profilePicture -> " + userInfo.profilePicture);
		}
	}
	
	/// <summary>
	/// Raises the failed to get user info.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToGetUserInfo(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToGetUserInfo() Fired. Error: " + err);
		}
	}
	#endregion
	#region Leaderboard
	
	/// <summary>
	/// Raises the leaderboard metadata loaded event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="leaderboardInfo">Leaderboard info.</param>
	private void OnLeaderboardMetadataLoaded(string leaderboardId, GoogleLeaderboardInfo leaderboardInfo) {
		if (_debug) {
			// The leaderboardId argument is not logged here; only the fields of leaderboardInfo
			// are.
			Debug.Log (GetType().ToString() + " - OnLeaderboardMetadataLoaded Fired. leaderboardInfo.leaderboardId -> " + leaderboardInfo.leaderboardId + 
			           ", leaderboardInfo.displayName -> " + leaderboardInfo.displayName + ", leaderboardInfo.iconImageUri -> " + leaderboardInfo.iconImageUri + 
			           ", leaderboardInfo.scoreOrder -> " + leaderboardInfo.scoreOrder);
		}
	}
	
	/// <summary>
	/// Raises the failed to load leaderboard metadata event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadLeaderboardMetadata(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadLeaderboardMetadata() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the leaderboard scores loaded event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="scores">Scores.</param>
	private void OnLeaderboardScoresLoaded(string leaderboardId, List<GoogleScoreInfo> scores) {
		if (_debug) {
			// One summary line, then one line per score. For a list of 3 scores this writes 4 log
			// lines; an empty list writes only the summary.
			Debug.Log (GetType().ToString() + " - OnLeaderboardScoresLoaded Fired. leaderboardId: " + leaderboardId + ", scores.Count -> " + scores.Count);
			for (int i = 0; i < scores.Count; i++) {
				GoogleScoreInfo score = scores[i];
				
				Debug.Log ("scores[" + i + "]: playerId -> " + score.playerId + ", displayName -> " + score.displayName + ", displayRank -> " + score.displayRank + 
				           ", displayScore -> " + score.displayScore + ", rank -> " + score.rank + ", rawScore -> " + score.rawScore + ", scoreHolderIconImageUri -> " + 
				           score.scoreHolderIconImageUri + ", scoreHolderHiResImageUri -> " + score.scoreHolderHiResImageUri + ", timestampMillis -> " + score.timestampMillis);
			}
		}
	}
	
	/// <summary>
	/// Raises the failed to load leaderboard scores event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadLeaderboardScores(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadLeaderboardScores() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the current player leaderboard score loaded event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="scoreInfo">Score info.</param>
	private void OnCurrentPlayerLeaderboardScoreLoaded(string leaderboardId, GoogleScoreInfo scoreInfo) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnCurrentPlayerLeaderboardScoreLoaded Fired. leaderboardId: " + leaderboardId + ".");
			// scoreInfo can arrive null, for example when the player has no score on this board.
			// The header line is still logged, and the detail line is skipped.
			if (scoreInfo != null) {
				Debug.Log ("scoreInfo: playerId -> " + scoreInfo.playerId + ", displayName -> " + scoreInfo.displayName + ", displayRank -> " + scoreInfo.displayRank + 
				           ", displayScore -> " + scoreInfo.displayScore + ", rank -> " + scoreInfo.rank + ", rawScore -> " + scoreInfo.rawScore + ", scoreHolderIconImageUri -> " + 
				           scoreInfo.scoreHolderIconImageUri + ", scoreHolderHiResImageUri -> " + scoreInfo.scoreHolderHiResImageUri + ", timestampMillis -> " + scoreInfo.timestampMillis);
			}
		}
	}
	
	/// <summary>
	/// Raises the failed to load current player leaderboard score event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadCurrentPlayerLeaderboardScore(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadCurrentPlayerLeaderboardScore() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}	
	#endregion
	#region Achievement
	
	/// <summary>
	/// Raises the achievements loaded event.
	/// </summary>
	/// <param name="achievements">Achievements.</param>
	private void OnAchievementsLoaded(List<GoogleAchievementInfo> achievements) {
		if (_debug) {
			// One summary line plus one line per achievement. A list of 2 produces 3 log entries.
			Debug.Log (GetType().ToString() + " - OnAchievementsLoaded Fired. achievements.Count -> " + achievements.Count);
			for (int i = 0; i < achievements.Count; i++) {
				GoogleAchievementInfo achievement = achievements[i];
				
				Debug.Log ("achievements[" + i + "]: achievementId -> " + achievement.achievementId + ", name -> " + achievement.name + 
				           ", description -> " + achievement.description + ", type -> " + achievement.type + ", state -> " + achievement.state + 
				           ", formattedTotalSteps -> " + achievement.formattedTotalSteps + ", formattedCurrentSteps -> " + achievement.formattedCurrentSteps + 
				           ", totalSteps -> " + achievement.totalSteps + ", currentSteps -> " + achievement.currentSteps + ", playerId -> " + achievement.playerId + 
				           ", unlockedImageUri -> " + achievement.unlockedImageUri + ", revealedImageUri -> " + achievement.revealedImageUri + 
				           ", lastUpdatedTimestamp -> " + achievement.lastUpdatedTimestamp);
			}
		}
	}
	
	/// <summary>
	/// Raises the failed to load achievements event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadAchievements(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadAchievements() Fired. Error: " + err);
		}
	}
	#endregion
	#region Native GPGS UI
	
	/// <summary>
	/// Raises the leaderboards dismissed event.
	/// </summary>
	private void OnLeaderboardsDismissed() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnLeaderboardsDismissed() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the failed to show leaderboards event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToShowLeaderboards(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToShowLeaderboards() Fired. Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the achievements dismissed event.
	/// </summary>
	private void OnAchievementsDismissed() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnAchievementsDismissed() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the failed to show achievements event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToShowAchievements(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToShowAchievements() Fired. Error: " + err);
		}
	}
	#endregion
	#region Submit Score / Achievements Unlock & Increment
	
	/// <summary>
	/// Raises the score submitted event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	private void OnScoreSubmitted(string leaderboardId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnScoreSubmitted() Fired. leaderboardId: " + leaderboardId);
		}
	}
	
	/// <summary>
	/// Raises the failed to submit score event.
	/// </summary>
	/// <param name="leaderboardId">Leaderboard identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToSubmitScore(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToSubmitScore() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the achievement unlocked event.
	/// </summary>
	/// <param name="achievementId">Achievement identifier.</param>
	private void OnAchievementUnlocked(string achievementId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnAchievementUnlocked Fired. achievementId: " + achievementId);
		}
	}
	
	/// <summary>
	/// Raises the failed to unlock achievement event.
	/// </summary>
	/// <param name="achievementId">Achievement identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToUnlockAchievement(string achievementId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToUnlockAchievement() Fired. achievementId: " + achievementId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the achievement incremented event.
	/// </summary>
	/// <param name="achievementId">Achievement identifier.</param>
	private void OnAchievementIncremented(string achievementId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnAchievementIncremented() Fired. achievementId: " + achievementId);
		}
	}
	
	/// <summary>
	/// Raises the failed to increment achievement event.
	/// </summary>
	/// <param name="achievementId">Achievement identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToIncrementAchievement(string achievementId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToIncrementAchievement() Fired. achievementId: " + achievementId + ", Error: " + err);
		}
	}
	#endregion
	#region Invitations
	
	/// <summary>
	/// Raises the invitation received event.
	/// </summary>
	/// <param name="invitationId">Invitation identifier.</param>
	/// <param name="inviterName">Inviter name.</param>
	/// <param name="inviterParticipantId">Inviter participant identifier.</param>
	private void OnInvitationReceived(string invitationId, string inviterName, string inviterParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInvitationReceived() Fired. invitationId -> " + invitationId + ", inviterName -> " + inviterName + ", inviterParticipantId -> " + inviterParticipantId);
		}
	}
	
	/// <summary>
	/// Raises the invitation accepted event.
	/// </summary>
	/// <param name="inviterParticipantId">Inviter participant identifier.</param>
	private void OnInvitationAccepted(string inviterParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInvitationAccepted() Fired. inviterParticipantId: " + inviterParticipantId);
		}
	}
	
	/// <summary>
	/// Raises the invitation declined event.
	/// </summary>
	/// <param name="inviterParticipantId">Inviter participant identifier.</param>
	private void OnInvitationDeclined(string inviterParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInvitationDeclined() Fired. inviterParticipantId: " + inviterParticipantId);
		}
	}
	
	/// <summary>
	/// Raises the invitation removed event.
	/// </summary>
	/// <param name="invitationId">Invitation identifier.</param>
	private void OnInvitationRemoved(string invitationId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInvitationRemoved() Fired. invitationId: " + invitationId);
		}
	}
	
	/// <summary>
	/// Raises the invitation inbox dismissed event.
	/// </summary>
	private void OnInvitationInboxDismissed() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnInvitationInboxDismissed() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the failed to show invitation inbox event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToShowInvitationInbox(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToShowInvitationInbox() Fired. Error: " + err);
		}
	}
	#endregion
	#region Matchmaking
	
	/// <summary>
	/// Raises the quick game started event.
	/// </summary>
	private void OnQuickGameStarted() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnQuickGameStarted() Fired.");
		}
	}
	
	/// <summary>
	/// Raises the failed to start quick game event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToStartQuickGame(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToStartQuickGame() Fired. Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the players invited to room event.
	/// </summary>
	/// <param name="invitees">Invitees.</param>
	private void OnPlayersInvitedToRoom(List<string> invitees) {
		if (_debug) {
			// Logs the count first, then each invitee id on its own line.
			Debug.Log (GetType().ToString() + " - OnPlayersInvitedToRoom Fired. invitees.Count -> " + invitees.Count);
			
			for (int i = 0; i < invitees.Count; i++) {
				Debug.Log ("invitees[" + i + "]: " + invitees[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the failed to invite players to room event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToInvitePlayersToRoom(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToInvitePlayersToRoom() Fired. Error: " + err);
		}
	}
	#endregion
	#region Room / Peer
	
	/// <summary>
	/// Raises the connected to room event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	private void OnConnectedToRoom(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			// Participants are logged one per line after the room summary. With 4 participants
			// that is 5 log lines.
			Debug.Log (GetType().ToString() + " - OnConnectedToRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
		}
	}
	
	/// <summary>
	/// Raises the disconnected from room event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	private void OnDisconnectedFromRoom(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnDisconnectedFromRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
		}
	}
	
	/// <summary>
	/// Raises the peer declined event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeerDeclined(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Both counts go in the header line. The participant lines follow, then the peer id
			// lines, so 2 participants and 1 peer give 4 lines in total.
			Debug.Log (GetType().ToString() + " - OnPeerDeclined Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			// Peers are plain id strings, so only the id is printed.
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the peer invited to room event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeerInvitedToRoom(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Same layout as OnPeerDeclined: header, then participants, then peer ids.
			Debug.Log (GetType().ToString() + " - OnPeerInvitedToRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the peer joined event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeerJoined(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Same layout as OnPeerDeclined: header, then participants, then peer ids.
			Debug.Log (GetType().ToString() + " - OnPeerJoined Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the peer left event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeerLeft(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Same layout as OnPeerDeclined: header, then participants, then peer ids.
			Debug.Log (GetType().ToString() + " - OnPeerLeft Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the peers connected event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeersConnected(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Same layout as OnPeerDeclined: header, then participants, then peer ids.
			Debug.Log (GetType().ToString() + " - OnPeersConnected Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	
	/// <summary>
	/// Raises the peers disconnected event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	/// <param name="peers">Peers.</param>
	private void OnPeersDisconnected(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			// Same layout as OnPeerDeclined: header, then participants, then peer ids.
			Debug.Log (GetType().ToString() + " - OnPeersDisconnected Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
			
			for (int i = 0; i < peers.Count; i++) {
				Debug.Log ("peers[" + i + "]: " + peers[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the P2P connected event.
	/// </summary>
	/// <param name="peerParticipantId">Peer participant identifier.</param>
	private void OnP2PConnected(string peerParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnP2PConnected() Fired. peerParticipantId: " + peerParticipantId);
		}
	}
	
	/// <summary>
	/// Raises the P2P disconnected event.
	/// </summary>
	/// <param name="peerParticipantId">Peer participant identifier.</param>
	private void OnP2PDisconnected(string peerParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnP2PDisconnected() Fired. peerParticipantId: " + peerParticipantId);
		}
	}
	
	/// <summary>
	/// Raises the room auto matching event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	private void OnRoomAutoMatching(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			// Same participant dump as OnConnectedToRoom.
			Debug.Log (GetType().ToString() + " - OnRoomAutoMatching Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
		}
	}
	
	/// <summary>
	/// Raises the room connecting event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="participants">Participants.</param>
	private void OnRoomConnecting(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			// Same participant dump as OnConnectedToRoom.
			Debug.Log (GetType().ToString() + " - OnRoomConnecting Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; i++) {
				GoogleParticipant participant = participants[i];
				
				Debug.Log ("participants[" + i + "]: participantId -> " + participant.participantId + ", displayName -> " + participant.displayName +
				           ", status -> " + participant.status + ", iconImageUri -> " + participant.iconImageUri + ", hiResImageUri -> " + participant.hiResImageUri + 
				           ", isConnected -> " + participant.isConnected);
			}
		}
	}
	
	/// <summary>
	/// Raises the game ready to start event.
	/// </summary>
	private void OnGameReadyToStart() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnGameReadyToStart() Fired.");
		}
	}

	/// <summary>
	/// Raises the reliabe message broadcasted event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	private void OnReliabeMessageBroadcasted(string roomId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnReliabeMessageBroadcasted() Fired. roomId: " + roomId);
		}
	}

	/// <summary>
	/// Raises the failed to broadcast reliable message event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToBroadcastReliableMessage(string roomId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToBroadcastReliableMessage() Fired. roomId: " + roomId + ", Error: " + err);
		}
	}

	/// <summary>
	/// Raises the reliable message sent event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="recipientParticipantId">Recipient participant identifier.</param>
	private void OnReliableMessageSent(string roomId, string recipientParticipantId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnReliableMessageSent() Fired. roomId: " + roomId + ", recipientParticipantId: " + recipientParticipantId);
		}
	}

	/// <summary>
	/// Raises the failed to send reliable message event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="recipientParticipantId">Recipient participant identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToSendReliableMessage(string roomId, string recipientParticipantId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToSendReliableMessage() Fired. roomId: " + roomId + ", recipientParticipantId: " + recipientParticipantId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the unreliable message broadcasted event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	private void OnUnreliableMessageBroadcasted(string roomId) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnUnreliableMessageBroadcasted() Fired. roomId: " + roomId);
		}
	}
	
	/// <summary>
	/// Raises the failed to broadcast unreliable message event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToBroadcastUnreliableMessage(string roomId, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToBroadcastUnreliableMessage() Fired. roomId: " + roomId + ", Error: " + err);
		}
	}

	/// <summary>
	/// Raises the unreliable message sent event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="recipientParticipantIds">Recipient participant identifiers.</param>
	private void OnUnreliableMessageSent(string roomId, List<string> recipientParticipantIds) {
		if (_debug) {
			// The header gives the number of recipients, and each recipient id follows on its own
			// line.
			Debug.Log (GetType().ToString() + " - OnUnreliableMessageSent() Fired. roomId: " + roomId + ", recipientParticipantIds.Count: " + recipientParticipantIds.Count);

			for (int i = 0; i < recipientParticipantIds.Count; i++) {
				Debug.Log("recipientParticipantIds[" + i + "]: " + recipientParticipantIds[i]);
			}
		}
	}

	/// <summary>
	/// Raises the failed to send unreliable message event.
	/// </summary>
	/// <param name="roomId">Room identifier.</param>
	/// <param name="recipientParticipantIds">Recipient participant identifiers.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToSendUnreliableMessage(string roomId, List<string> recipientParticipantIds, string err) {
		if (_debug) {
			// The error is in the header line, followed by the ids of the recipients the send was
			// attempted for.
			Debug.Log (GetType().ToString() + " - OnFailedToSendUnreliableMessage() Fired. roomId: " + roomId + ", recipientParticipantIds.Count: " + recipientParticipantIds.Count + ", Error: " + err);

			for (int i = 0; i < recipientParticipantIds.Count; i++) {
				Debug.Log("recipientParticipantIds[" + i + "]: " + recipientParticipantIds[i]);
			}
		}
	}
	
	/// <summary>
	/// Raises the message received event.
	/// </summary>
	/// <param name="senderParticipantId">Sender participant identifier.</param>
	/// <param name="messageData">Message data.</param>
	private void OnMessageReceived(string senderParticipantId, byte[] messageData) {
		if (_debug) {
			// Only the payload length is logged, never its bytes.
			Debug.Log (GetType().ToString() + " - OnMessageReceived() Fired. senderParticipantId: " + senderParticipantId + ", messageData.Length: " + messageData.Length);
		}
	}
	#endregion
	#region Saved Games & Cloud Data
	
	/// <summary>
	/// Raises the data saved to cloud event.
	/// </summary>
	/// <param name="result">Result.</param>
	private void OnDataSavedToCloud(int stateKey, CloudDataResult result) {
		if (_debug) {
			// Logs the stateKey argument and result.stateKey separately, so a mismatch between
			// them can be seen in the log.
			Debug.Log (GetType().ToString() + " - OnDataSavedToCloud() Fired. stateKey: " + stateKey.ToString());
			Debug.Log ("dataSavedResult.stateKey -> " + result.stateKey);
			Debug.Log ("dataSavedResult.hasConflict -> " + result.hasConflict);
			// Only the lengths of the local and server data are logged, not their contents.
			Debug.Log ("dataSavedResult.localData.Length -> " + result.localData.Length);
			Debug.Log ("dataSavedResult.serverData.Length -> " + result.serverData.Length);
			// resolvedVersion is the value a conflict resolution would refer to;
			// OnCloudSaveConflictResolved logs the same name.
			Debug.Log ("dataSavedResult.resolvedVersion -> " + result.resolvedVersion);
		}
	}
	
	/// <summary>
	/// Raises the failed to save data to cloud.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToSaveDataToCloud(int stateKey, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToSaveDataToCloud() Fired. stateKey: " + stateKey.ToString() + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the data loaded from cloud event.
	/// </summary>
	/// <param name="result">Data loaded result.</param>
	private void OnDataLoadedFromCloud(int stateKey, CloudDataResult result) {
		if (_debug) {
			// Logs the stateKey argument and result.stateKey separately, so a mismatch between
			// them can be seen in the log.
			Debug.Log (GetType().ToString() + " - OnDataLoadedFromCloud() Fired. stateKey: " + stateKey.ToString());
			Debug.Log ("dataLoadedResult.stateKey -> " + result.stateKey);
			Debug.Log ("dataLoadedResult.hasConflict -> " + result.hasConflict);
			// Only the lengths of the local and server data are logged, not their contents.
			Debug.Log ("dataLoadedResult.localData.Length -> " + result.localData.Length);
			Debug.Log ("dataLoadedResult.serverData.Length -> " + result.serverData.Length);
			Debug.Log ("dataLoadedResult.resolvedVersion -> " + result.resolvedVersion);
		}
	}
	
	/// <summary>
	/// Raises the failed to load data from cloud event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadDataFromCloud(int stateKey, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadDataFromCloud() Fired. stateKey: " + stateKey.ToString() + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the cloud save conflict resolved event.
	/// </summary>
	/// <param name="resolvedVersion">Resolved version.</param>
	private void OnCloudSaveConflictResolved(int stateKey, string resolvedVersion) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnCloudSaveConflictResolved() Fired. stateKey: " + stateKey.ToString() + ", resolvedVersion: " + resolvedVersion);
		}
	}
	
	/// <summary>
	/// Raises the failed to resolve cloud save conflict event.
	/// </summary>
	/// <param name="resolvedVersion">Resolved version.</param>
	/// <param name="err">Error.</param>
	private void OnFailedToResolveCloudSaveConflict(int stateKey, string resolvedVersion, string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToResolveCloudSaveConflict() Fired. stateKey: " + stateKey.ToString() + ", resolvedVersion: " + resolvedVersion + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// Raises the saved game loaded event.
	/// </summary>
	/// <param name="gameData">Game data.</param>
	private void OnSavedGameLoaded(byte[] gameData) {
		if (_debug) {
			// Only the length of the saved game data is logged, not its contents.
			Debug.Log (GetType().ToString() + " - OnSavedGameLoaded() Fired. gameData.Length: " + gameData.Length);
		}
	}

	/// <summary>
	/// Raises the failed to load saved game event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToLoadSavedGame(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToLoadSavedGame() Fired. Error: " + err);
		}
	}

	/// <summary>
	/// Raises the game saved event.
	/// </summary>
	private void OnGameSaved() {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnGameSaved() Fired.");
		}
	}

	/// <summary>
	/// Raises the failed to save game event.
	/// </summary>
	/// <param name="err">Error.</param>
	private void OnFailedToSaveGame(string err) {
		if (_debug) {
			Debug.Log (GetType().ToString() + " - OnFailedToSaveGame() Fired. Error: " + err);
		}
	}
	#endregion
	#endregion
}
#endregion
