// Stand-in for the platform's behaviours that the logic reaches through Wrapper.GetBehaviour:
// interaction, physics, motion and rotation of one object.
using System;
using System.Collections;
using UnityEngine;

namespace Varwin.Core.Behaviours.ConstructorLib
{
    public class InteractionBehaviour : MonoBehaviour
    {
        public enum Grabbing { Disabled, Enabled }

        public enum Using { Disabled, Enabled }

        public Grabbing GrabbingSetter { get; set; } = Grabbing.Enabled;

        public Using UsingSetter { get; set; }

        public event Func<object, Wrapper, IEnumerator> OnObjectUsed;

        // The host: the player uses the object. The stand-in player has no hand object to pass.
        public void Use()
        {
            if (gameObject.activeSelf && UsingSetter == Using.Enabled) Host.Raise(OnObjectUsed, null, Host.Scene.WrapperOf(gameObject));
        }
    }

    public class PhysicsBehaviour : MonoBehaviour
    {
        public enum Kinematic { Disabled, Enabled }

        public Kinematic KinematicSetter { get; set; }
    }

    public class MotionBehaviour : MonoBehaviour
    {
        public float PositionX => gameObject.position.x;

        public float PositionY => gameObject.position.y;

        public float PositionZ => gameObject.position.z;

        public void TeleportTo(Wrapper target) => gameObject.position = target.GetGameObject().position;

        public IEnumerator MoveToObjectAtSpeed(Wrapper target, float speed) => MoveToCoordinatesAtSpeed(target.GetGameObject().position, speed);

        public IEnumerator MoveToCoordinatesAtSpeed(Vector3 target, float speed) =>
            Glide(() => gameObject.position, place => gameObject.position = place, target, speed);

        // Moves a place or a turn towards the target by speed units a second, a frame at a time.
        internal static IEnumerator Glide(Func<Vector3> get, Action<Vector3> set, Vector3 target, float speed)
        {
            while (!get().Equals(target))
            {
                yield return null;
                set(Vector3.MoveTowards(get(), target, speed * Host.DeltaTime));
            }
        }
    }

    public class RotateBehaviour : MonoBehaviour
    {
        public void RotateAsObject(Wrapper target) => gameObject.eulerAngles = target.GetGameObject().eulerAngles;

        public IEnumerator RotateAsObjectWithSpeed(Wrapper target, float degreesPerSecond) =>
            MotionBehaviour.Glide(() => gameObject.eulerAngles, turn => gameObject.eulerAngles = turn, target.GetGameObject().eulerAngles, degreesPerSecond);
    }
}
