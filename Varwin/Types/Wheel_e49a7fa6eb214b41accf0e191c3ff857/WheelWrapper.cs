/*
 * Connects a wrapper to a scene object: the constructor gets the object's descriptor component,
 * then finds a VarwinObject under that descriptor and stores it as a Wheel.
 */
using Varwin.Public;
using Varwin;
using Varwin.Core.Behaviours;
using Varwin.Data;
using Varwin.Data.Server;
using Varwin.Log;
using Varwin.WWW;
using Varwin.UI;
using Varwin.PublicPartial;
using Varwin.Scripts;
using Varwin.Types.Wheel_e49a7fa6eb214b41accf0e191c3ff857;
using UnityEngine;
using Varwin.Data.ServerData;
using Varwin.Models.Data;
using Varwin.Models.ServerModels;
using Varwin.PlatformAdapter;
using Varwin.UserScripts;

namespace Varwin.Types.Wheel_e49a7fa6eb214b41accf0e191c3ff857
{
    public partial class WheelWrapper : Wrapper
    {
        private readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        private readonly Wheel Wheel_0;

        public WheelWrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // The search includes inactive children. A VarwinObject that isn't a Wheel makes the
            // cast throw. A missing descriptor throws a null reference here.
            Wheel_0 = (Wheel)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
