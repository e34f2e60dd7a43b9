/*
 * Drives the timed race of scene 7 through text actions and checks the shared Host.Scene
 * afterwards. A lap is start zone 13, three touches of coin 52, half zone 16, three more touches,
 * then lap zone 19, all made by vehicle 6. Panel 9 shows the countdown and panel 11 shows the
 * messages. Race state builds up only within a single test, because the constructor starts scene 7
 * again for each one.
 */
using Example;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Varwin.Types.TrafCone_c54a75fa7f0d4a358c9772c787a2c0d5;
using Xunit;
using static Tests.Play;

namespace Tests
{
    // Scene 7 as the example builds it, run by LogicOfScene7. The first cones' clones take ids 70 and 71.
    public class RaceTests
    {
        /// <summary>
        /// Each half needs all three coin touches before its zone counts. Entering zones 16 and 19
        /// without them changes nothing, as MistakesChangeNothing shows.
        /// </summary>
        private static readonly string[] FirstHalf = { "hit 6 52", "hit 6 52", "hit 6 52", "enter 6 16" };
        private static readonly string[] SecondHalf = { "hit 6 52", "hit 6 52", "hit 6 52", "enter 6 19" };

        public RaceTests()
        {
            Scenes.Start(7);
        }

        /// <summary>
        /// int.Parse throws on the empty text panel 9 holds before the race starts, so Timer is
        /// read only after entering zone 13. MistakesChangeNothing compares the raw text instead.
        /// </summary>
        private static int Timer => int.Parse(Panel(9).Text);

        private static PlayerWrapper ThePlayer => (PlayerWrapper)Host.Scene[2];

        [Fact]
        public void AtStart_GravityIsOff_TheCursorHidden_AndTheIntroShown()
        {
            Assert.Equal(Player.Gravity.GravityOff, ThePlayer.GravitySetter);
            Assert.Equal(Player.SwitchStateTypes.Disabled, ThePlayer.CursorIsVisible);
            Assert.StartsWith("Вам нужно пройти испытание на время, ", Panel(11).Text);
            Assert.True(Shown(11));
        }

        [Fact]
        public void TheVehicleInTheStartZone_StartsTheCountdown_TheCoinAndTheCones()
        {
            Do("enter 6 13");

            Assert.Equal(59, Timer);
            Assert.False(Shown(11));
            Assert.False(Shown(12));
            Assert.True(Shown(15));
            Assert.True(Shown(52));
            // At the start the coin sits at point 58, and the clones sit at points 55 and 56.
            Assert.Equal(Object(58).position, Object(52).position);
            Assert.IsType<TrafConeWrapper>(Host.Scene[70]);
            Assert.Equal(Object(55).position, Object(70).position);
            Assert.Equal(Object(56).position, Object(71).position);

            Do("wait 1");
            Assert.Equal(58, Timer);
        }

        [Fact]
        public void TouchingTheCoin_MovesItAlongThePath_AndHidesItAfterTheLastPoint()
        {
            // The coin steps through points 58, 59 and 60. The third touch, past the last point,
            // hides the coin instead of moving it.
            Do("enter 6 13", "hit 6 52");
            Assert.Equal(Object(59).position, Object(52).position);

            Do("hit 6 52");
            Assert.Equal(Object(60).position, Object(52).position);

            Do("hit 6 52");
            Assert.False(Shown(52));
        }

        [Fact]
        public void TheHalfZoneAfterTheFirstHalf_AddsTime_AndSetsUpTheWayBack()
        {
            Do("enter 6 13");
            Do(FirstHalf);
            Do("wait 0.5");

            // The expected 70 reads as a 60-second start, minus two seconds counted down, plus 12
            // added by the half zone.
            Assert.Equal(60 - 2 + 12, Timer);
            Assert.False(Shown(15));
            Assert.True(Shown(18));
            Assert.True(Shown(52));
            Assert.Equal(Object(62).position, Object(52).position);
            // No third clone is made for the way back; the two existing clones move to points 68
            // and 69.
            Assert.False(Host.Scene.ContainsKey(72));
            Assert.Equal(Object(68).position, Object(70).position);
            Assert.Equal(Object(69).position, Object(71).position);
        }

        [Fact]
        public void TheLapZoneAfterTheSecondHalf_CountsTheLap_AndThreeLapsWin()
        {
            Do("enter 6 13");
            Do(FirstHalf);
            Do(SecondHalf);
            Do("wait 0.1");

            // 76 adds 6 for the lap zone to the 70 above, and the clones are gone once the lap
            // counts.
            Assert.Equal(60 - 2 + 12 + 6, Timer);
            Assert.False(Shown(18));
            Assert.True(Shown(12));
            Assert.False(Host.Scene.ContainsKey(70));

            Do("enter 6 13", "wait 0.9");
            // 78 is one more second off and 3 added by starting the next lap.
            Assert.Equal(60 - 3 + 12 + 6 + 3, Timer);

            Do(FirstHalf);
            Do(SecondHalf);
            Do("enter 6 13");
            Do(FirstHalf);
            Do(SecondHalf);
            var timer = Timer;
            Do("wait 5");

            // After the third lap the countdown stops, so five seconds of waiting leave it
            // unchanged.
            Assert.Equal(timer, Timer);
            Assert.StartsWith("Вы прошли! ", Panel(11).Text);
            Assert.True(Shown(11));
            Assert.Equal(InteractionBehaviour.Using.Enabled, Host.Scene[11].GetBehaviour<InteractionBehaviour>().UsingSetter);
            Assert.False(Shown(12));
        }

        [Fact]
        public void AConeCloneTouched_FreezesThePlayerForThreeSeconds_ThenGoes()
        {
            Do("enter 6 13", "hit 70 6");

            Assert.True(Shown(11));
            Assert.Equal("", Panel(11).Text);
            Assert.Equal(new Color(0.59f, 0.22f, 0.22f, 0.6f), Panel(11).PanelColor);
            Assert.Equal(Player.AllowedStates.Prohibited, ThePlayer.IsTeleportationAllowed);
            Assert.Equal(Player.AllowedStates.Prohibited, ThePlayer.IsWasdMovementAllowed);

            // After three seconds the panel hides with a fainter colour than the penalty one,
            // movement is allowed again, and only the touched clone 70 is removed.
            Do("wait 3");
            Assert.False(Shown(11));
            Assert.Equal(new Color(0.23f, 0.22f, 0.22f, 0.2f), Panel(11).PanelColor);
            Assert.Equal(Player.AllowedStates.Allowed, ThePlayer.IsTeleportationAllowed);
            Assert.Equal(Player.AllowedStates.Allowed, ThePlayer.IsWasdMovementAllowed);
            Assert.False(Host.Scene.ContainsKey(70));
            Assert.True(Host.Scene.ContainsKey(71));
        }

        [Fact]
        public void TheCountdownReachingZero_ResetsTheRace()
        {
            // The wait of 61 outlasts the 60-second countdown, which ends at 0. The single touch
            // leaves the coin at point 59, so the restart below shows it reset to point 58.
            Do("enter 6 13", "hit 6 52", "wait 61");

            Assert.Equal(0, Timer);
            Assert.True(Shown(11));
            Assert.StartsWith("Время закончилось! ", Panel(11).Text);
            Assert.False(Shown(15));
            Assert.True(Shown(12));
            Assert.False(Shown(52));
            Assert.False(Host.Scene.ContainsKey(70));

            Do("enter 6 13");
            Assert.Equal(59, Timer);
            Assert.Equal(Object(58).position, Object(52).position);
        }

        [Fact]
        public void UsingTheMessagePanelOnceUsable_LoadsTheFirstScene()
        {
            // Using is enabled directly, which skips the three laps that otherwise make panel 11
            // usable.
            Host.Scene[11].GetBehaviour<InteractionBehaviour>().UsingSetter = InteractionBehaviour.Using.Enabled;

            Assert.Equal("1fdff3bd-2f98-48ed-baae-4f665becba96", SceneLoadedBy("use 11", "wait 0.1"));
        }

        [Fact]
        public void MistakesChangeNothing()
        {
            // Object 7 entering zone 13 starts nothing, so the timer text stays empty and the
            // intro stays shown.
            Assert.Null(SceneLoadedBy("enter 7 13", "use 11"));
            Assert.Equal("", Panel(9).Text);
            Assert.True(Shown(11));

            // After a real start, the half and lap zones without coin touches and the hits between
            // wrong pairs leave the zones, coin, panel and movement as they were.
            Do("enter 6 13", "enter 6 16", "enter 6 19", "hit 6 7", "hit 7 6", "hit 70 71");
            Assert.True(Shown(15));
            Assert.False(Shown(18));
            Assert.Equal(Object(58).position, Object(52).position);
            Assert.False(Shown(11));
            Assert.Equal(Player.AllowedStates.Allowed, ThePlayer.IsWasdMovementAllowed);
        }
    }
}
