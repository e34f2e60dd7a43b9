// Stand-in for the platform's library objects that the scenes use: the player, the zone, the coin, the
// plane and the text panel. Props (points, groups, the canister) are plain wrappers.
using System;
using System.Collections;
using UnityEngine;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public static class Player
    {
        public enum Gravity { GravityOn, GravityOff }

        public enum AllowedStates { Allowed, Prohibited }

        public enum SwitchStateTypes { Enabled, Disabled }
    }

    public class PlayerWrapper : Wrapper
    {
        public PlayerWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public Player.Gravity GravitySetter { get; set; }

        public float PointerSettings_0_PointerLenght { get; set; }

        // Set by the host from the headset.
        public Vector3 HeadRotation { get; set; }

        public Player.AllowedStates IsTeleportationAllowed { get; set; }

        public Player.AllowedStates IsWasdMovementAllowed { get; set; }

        public Player.SwitchStateTypes CursorIsVisible { get; set; }

        // The host has no grab, so the stand-in player's hands are always empty: nothing to let go.
        public IEnumerator ForceDropFromBothHands()
        {
            yield break;
        }
    }
}

namespace Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a
{
    public class CustomZoneWrapper : Wrapper
    {
        public CustomZoneWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public event Func<Wrapper, Wrapper, IEnumerator> Zone_0_ObjectEntered;

        // The host: target enters the zone. Hidden objects and hidden zones see nothing.
        public void Enter(Wrapper target)
        {
            if (target.GetGameObject().activeSelf && GetGameObject().activeSelf) Host.Raise(Zone_0_ObjectEntered, target, this);
        }
    }
}

namespace Varwin.Types.SKCoin_5889cf1d50844e7c9666a5e063348217
{
    public class SKCoinWrapper : Wrapper
    {
        public SKCoinWrapper(GameObject gameObject) : base(gameObject)
        {
        }
    }
}

namespace Varwin.Types.VPlane_bc3cb0a96b5746b3be4dccd02b50b2bb
{
    public class VPlaneWrapper : Wrapper
    {
        public VPlaneWrapper(GameObject gameObject) : base(gameObject)
        {
        }
    }
}

namespace Varwin.Types
{
    public class TextPanelWrapper : Wrapper
    {
        public TextPanelWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public string Text { get; private set; } = "";

        public Color TextColor { get; set; }

        public Color PanelColor { get; set; }

        public void SetTextBlockly(string text) => Text = text;
    }
}
