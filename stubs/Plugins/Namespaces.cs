// Empty declarations of the plug-in and engine namespaces that scripts import but use nothing from.
namespace GooglePlayGames { }
namespace GooglePlayGames.BasicApi { }
namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace Garrirel.SocialLib { }
namespace Garrirel.AdMobLib { }
namespace UnityEngine.Rendering { }
