/*
 * Declares the wheel as a VarwinObject subclass with no state or logic of its own, in a type
 * namespace keyed by an identifier.
 */
using Varwin.Public;
using UnityEngine;
using Varwin.Models.Data;
using Random = System.Random;
using UnityEngine.SceneManagement;
using Varwin;
using Varwin.Core.Behaviours;
using Varwin.Data;
using Varwin.Data.Server;
using Varwin.Log;
using Varwin.PublicPartial;
using Varwin.WWW;
using Varwin.UI;
using Varwin.Data.ServerData;
using Varwin.Models.ServerModels;
using Varwin.PlatformAdapter;
using Object = UnityEngine.Object;

namespace Varwin.Types.Wheel_e49a7fa6eb214b41accf0e191c3ff857
{
    /// <summary>
    /// Platform-facing behaviour of the wheel object; Start and Update are left empty as hooks.
    /// </summary>
    public class Wheel : VarwinObject
    {
        
        
		#region Unity methods
	    
        /// <summary>
        /// Unity calls Start once, before the first frame; with an empty body the wheel sets
        /// nothing up here.
        /// </summary>
        private void Start()
        {
            
        }
	    
        /// <summary>
        /// Unity calls Update every frame while the object is enabled, so anything added here runs
        /// per frame.
        /// </summary>
        private void Update()
        {
            
        }
	    
        #endregion     
    }
}
