/*
 * Wraps a game object by looking up its VarwinObjectDescriptor and, beneath it, the White_Car
 * component, keeping both in read-only fields set once in the constructor.
 */
using Varwin.Types.White_Car_c7adcc32dbf54d468cb7c14869ef4e77;
using Varwin;
using Varwin.Public;
using UnityEngine;
using System;
using Varwin.ECS.Systems;
using Object = UnityEngine.Object;

// ReSharper disable once CheckNamespace
// ReSharper disable once InconsistentNaming
namespace  Varwin.Types.White_Car_c7adcc32dbf54d468cb7c14869ef4e77
{
    public partial class White_CarWrapper : Wrapper
    {
        private readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        private readonly White_Car White_Car_0;

        public White_CarWrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true also searches inactive children, and the cast throws if the first
            // VarwinObject found is not a White_Car.
            White_Car_0 = (White_Car)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
