/*
 * Checks the car-preparation scene by feeding player actions as text through Play and then reading
 * objects from the shared, static Host.Scene by id. Panel 54 lists the jobs still open. Wheels 14,
 * 17, 28 and 32 go to zones 44 to 47, and canister 34 goes to fuel zone 49. A job leaves the list
 * only when its object meets the right zone.
 */
using System;
using Example;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Xunit;
using static Tests.Play;

namespace Tests
{
    // Scene 6 as the example builds it, run by LogicOfScene6.
    public class PreparingTheCarTests
    {
        /// <summary>
        /// The expected list is joined with the platform newline, and every entry, the last one
        /// included, ends with one.
        /// </summary>
        private static readonly string NewLine = Environment.NewLine;

        /// <summary>
        /// xUnit builds a new instance for each test, so Scenes.Start(6) runs before every test.
        /// </summary>
        public PreparingTheCarTests()
        {
            Scenes.Start(6);
        }

        [Fact]
        public void TaskPanel_ListsWhatRemains_AndHidesWhileTheHeadIsTiltedOver20Degrees()
        {
            var player = (PlayerWrapper)Host.Scene[2];
            Assert.Equal(Player.Gravity.GravityOff, player.GravitySetter);
            Assert.Equal(2.5f, player.PointerSettings_0_PointerLenght);
            Assert.Equal("Установите колёса и заправьте машину" + NewLine + "Осталось:" + NewLine + "- Колесо 1" + NewLine + "- Колесо 2" + NewLine
                + "- Колесо 3" + NewLine + "- Колесо 4" + NewLine + "- Канистра" + NewLine, Panel(54).Text);

            // A tilt of 21 is just over the 20-degree limit. The test expects 380, which is 20
            // after a full 360-degree turn, to count as within the limit.
            Do("look 21");
            Assert.False(Shown(54));
            Do("look 380");
            Assert.True(Shown(54));
        }

        [Fact]
        public void AWheelEnteringAWheelZone_IsFittedThere_AndLeavesTheList()
        {
            Do("enter 14 44");

            var wheel = Host.Scene[14];
            Assert.Equal(InteractionBehaviour.Grabbing.Disabled, wheel.GetBehaviour<InteractionBehaviour>().GrabbingSetter);
            Assert.Equal(PhysicsBehaviour.Kinematic.Enabled, wheel.GetBehaviour<PhysicsBehaviour>().KinematicSetter);
            // The fitted wheel takes both the position and the rotation of its zone.
            Assert.Equal(Object(44).position, Object(14).position);
            Assert.Equal(Object(44).eulerAngles, Object(14).eulerAngles);
            Assert.False(Shown(44));
            Assert.DoesNotContain("Колесо 1", Panel(54).Text);
            Assert.Contains("Колесо 2", Panel(54).Text);
        }

        [Fact]
        public void TheCanisterInTheFuelZone_RefuelsStepByStep_ThenLeavesTheListAndHides()
        {
            // The waits add up: the checks fall at 1.9 s, 3.8 s and 7.8 s. The canister is placed
            // first, then tilted to point 57, and finally to point 52 when refuelling ends.
            Do("enter 34 49", "wait 1.9");
            Assert.False(Shown(49));
            Assert.Equal(PhysicsBehaviour.Kinematic.Enabled, Host.Scene[34].GetBehaviour<PhysicsBehaviour>().KinematicSetter);
            Assert.Equal(Object(57).position, Object(34).position);

            Do("wait 1.9");
            Assert.Equal(Object(57).eulerAngles, Object(34).eulerAngles);
            Assert.Contains("Канистра", Panel(54).Text);

            Do("wait 4");
            Assert.Equal(Object(52).eulerAngles, Object(34).eulerAngles);
            Assert.DoesNotContain("Канистра", Panel(54).Text);
            Assert.False(Shown(34));
        }

        [Fact]
        public void WithEveryJobDone_ThePanelTurnsGreen_TheWheelsHide_AndTheFinishedCarIsLowered()
        {
            // The wait of 10 outlasts the 7.8 s refuel traced above, so all five jobs are done
            // before the checks run.
            Do("enter 14 44", "enter 17 45", "enter 28 46", "enter 32 47", "enter 34 49", "wait 10");

            Assert.StartsWith("Отлично! Вы подготовили машину, ", Panel(54).Text);
            Assert.Equal(new Color(0.1f, 1f, 0.21f, 1f), Panel(54).TextColor);
            Assert.All(new[] { 14, 17, 28, 32, 10 }, id => Assert.False(Shown(id)));
            Assert.True(Shown(35));
            Assert.Equal(new Vector3(0, 0.5f, 0), Object(7).position);
        }

        [Fact]
        public void UsingTheFinishedCar_LoadsTheNextScene()
        {
            // Object 35 is activated directly, so the use can be checked without doing every job
            // first.
            Host.Scene[35].Activate();

            Assert.Equal("445d5c62-7cbb-441d-97b2-14a517a8582e", SceneLoadedBy("use 35", "wait 0.1"));
        }

        [Fact]
        public void MistakesChangeNothing()
        {
            var panel = Panel(54).Text;
            var canister = Object(34).position;

            // Each action pairs an object with the wrong zone or uses 35 while it is still
            // inactive. The wait of 8 is longer than a full refuel, so any delayed effect would
            // already show.
            Assert.Null(SceneLoadedBy("enter 34 44", "enter 14 49", "enter 10 49", "use 35", "wait 8"));

            Assert.True(Shown(44));
            Assert.True(Shown(49));
            Assert.Equal(canister, Object(34).position);
            Assert.Equal(panel, Panel(54).Text);
        }
    }
}
