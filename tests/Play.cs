using System.IO;
using Example;
using UnityEngine;
using Varwin.Types;
using Xunit;

// The stand-in keeps one clock and one scene per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The player's actions, fed to the example's own reader, and what the scene then shows.
    public static class Play
    {
        public static void Do(params string[] actions)
        {
            foreach (var action in actions)
            {
                Program.Act(action, TextWriter.Null);
            }
        }

        // The scene that the logic asks the host to load while the actions run; null when none.
        public static string SceneLoadedBy(params string[] actions)
        {
            string loaded = null;
            Host.SceneLoadRequested = sceneId => loaded = sceneId;
            Do(actions);
            return loaded;
        }

        public static GameObject Object(int id) => Host.Scene[id].GetGameObject();

        public static bool Shown(int id) => Object(id).activeSelf;

        public static TextPanelWrapper Panel(int id) => (TextPanelWrapper)Host.Scene[id];
    }
}
