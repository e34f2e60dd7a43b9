/*
 * Defines a cone object type whose Start and Update hooks do nothing, and a wrapper that, when
 * built from a GameObject, keeps that object's descriptor and the cone component found beneath it.
 */
using System;
using Varwin;
using Varwin.Data.ServerData;
using Varwin.Public;
using Object = UnityEngine.Object;
using System.Dynamic;
using UnityEngine;

namespace Varwin.Types.TrafCone_c54a75fa7f0d4a358c9772c787a2c0d5
{
    public class TrafCone : VarwinObject
    {
        private void Start()
        {
        }

        private void Update()
        {
        }
    }

    public partial class TrafConeWrapper : Wrapper
    {
        private readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        private readonly TrafCone TrafCone_0;

        public TrafConeWrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // The true argument lets the search include inactive children. The explicit cast
            // throws if the first VarwinObject found is not a TrafCone.
            TrafCone_0 = (TrafCone) VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
