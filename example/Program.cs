/*
 * Runs one scene from the command line. It checks that the single argument is 6 or 7 and builds
 * that scene through Scenes.Start, which also starts the scene's logic. Each line read from
 * standard input becomes one action on Host.Scene, and one more frame follows that action. Scene
 * loads that the logic asks for are printed rather than performed.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using Varwin.Types;
using Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;

namespace Example
{
    // The start: `dotnet run --project example -- 6` (or 7) builds that scene, starts its logic and reads
    // the player's actions from standard input, one a line, with one frame of 0.1 s after each.
    public static class Program
    {
        /// <summary>
        /// The length of one frame. Every action ends with one frame of this length, and "wait"
        /// counts its frames in this unit too.
        /// </summary>
        private const float Frame = 0.1f;

        public static int Main(string[] args)
        {
            // The && binds tighter than ||, so this rejects either a wrong argument count or an
            // argument that is neither 6 nor 7.
            if (args.Length != 1 || args[0] != "6" && args[0] != "7")
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- 6|7");
                return 1;
            }
            // The hook is set before Scenes.Start, so a load asked for while the scene is starting
            // is printed as well.
            Host.SceneLoadRequested = sceneId => Console.WriteLine("load scene " + sceneId);
            Scenes.Start(int.Parse(args[0]));
            string line;
            // ReadLine gives null at the end of input, which ends the run with exit code 0.
            while ((line = Console.ReadLine()) != null)
            {
                Act(line, Console.Out);
            }
            return 0;
        }

        public static void Act(string line, TextWriter output)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line, or one made only of spaces, returns before Host.Step, so no frame
            // passes.
            if (words.Length == 0) return;
            var scene = Host.Scene;
            switch (words[0])
            {
                // In "enter A Z" the first id is the object and the second is the zone.
                case "enter":
                    ((CustomZoneWrapper)scene[int.Parse(words[2])]).Enter(scene[int.Parse(words[1])]);
                    break;
                case "hit":
                    CollisionDispatcher.StartTouch(scene[int.Parse(words[1])], scene[int.Parse(words[2])]);
                    break;
                case "use":
                    scene[int.Parse(words[1])].GetBehaviour<InteractionBehaviour>().Use();
                    break;
                // Only the x angle is set. Both scenes put the player at id 2.
                case "look":
                    ((PlayerWrapper)scene[2]).HeadRotation = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0);
                    break;
                case "wait":
                    // For example, "wait 1" gives 1 / 0.1, about 10 frames; with the frame after
                    // the switch that makes 11 in all. "wait 0.04" rounds to 0 frames.
                    for (var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Frame); frames > 0; frames--)
                    {
                        Host.Step(Frame);
                    }
                    break;
                case "show":
                    Show(output);
                    break;
                default:
                    // An unknown action still lets the closing frame pass.
                    output.WriteLine("actions: enter A Z, hit A B, use A, look D, wait S, show");
                    break;
            }
            Host.Step(Frame);
        }

        private static void Show(TextWriter output)
        {
            // Host.Scene is sorted by key, so objects are listed in id order.
            foreach (var (id, wrapper) in Host.Scene)
            {
                var obj = wrapper.GetGameObject();
                var line = $"{id} {obj.name} {(obj.activeSelf ? "shown" : "hidden")} {obj.position}";
                if (wrapper is TextPanelWrapper panel)
                {
                    // Newlines in the text are replaced so that each object stays on one output
                    // line.
                    line += $" text \"{panel.Text.Replace(Environment.NewLine, " / ")}\" in {panel.TextColor} on {panel.PanelColor}";
                }
                if (wrapper is PlayerWrapper player)
                {
                    // The invariant culture prints a point as the decimal mark whatever the
                    // machine's locale.
                    line += $" gravity {player.GravitySetter}, pointer {player.PointerSettings_0_PointerLenght.ToString(CultureInfo.InvariantCulture)}, cursor {player.CursorIsVisible}, teleport {player.IsTeleportationAllowed}, moving {player.IsWasdMovementAllowed}";
                }
                output.WriteLine(line);
            }
        }
    }
}
