using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.PublicTypes;
using Varwin.WWW;

namespace Varwin.Types.White_Car_c7adcc32dbf54d468cb7c14869ef4e77
{
    /// <summary>
    /// Scene object type that the wrapper looks up and casts from the descriptor's children; Start
    /// and Update hold no logic yet.
    /// </summary>
    public class White_Car : VarwinObject
    {
        //Called when scene are loaded and object Initialized.
        private void Start()
        {
            
        }

        //Called every frame.
        //Do not use with heavy tasks.
        private void Update()
        {
            
        }
    }
}
