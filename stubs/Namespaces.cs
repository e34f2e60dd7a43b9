// Stand-in for the engine's and the VR platform's namespaces that the scripts import and never use:
// they only need to exist. One of them holds the CoroutineHandler that CarWhelless.cs aliases.
namespace UnityEngine.AI { }
namespace UnityEngine.Events { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.Networking { }
namespace UnityEngine.SceneManagement { }
namespace Unity.Netcode { }
namespace Varwin.AI { }
namespace Varwin.Controllers { }
namespace Varwin.Data.Server { }
namespace Varwin.Data.ServerData { }
namespace Varwin.ECS.Components.FsmMono { }
namespace Varwin.ECS.Systems { }
namespace Varwin.Errors { }
namespace Varwin.Functions { }
namespace Varwin.Helpers { }
namespace Varwin.Localization { }
namespace Varwin.Log { }
namespace Varwin.Models.Data { }
namespace Varwin.Models.ServerModels { }
namespace Varwin.Multiplayer { }
namespace Varwin.PlatformAdapter { }
namespace Varwin.Pointers.Actions { }
namespace Varwin.PublicPartial { }
namespace Varwin.PublicTypes { }
namespace Varwin.Scripts { }
namespace Varwin.UI.GraphNodes { }
namespace Varwin.UserScripts { }
namespace Varwin.VARLibrary.Devices { }

namespace Varwin.WWW
{
    public class CoroutineHandler
    {
    }
}
