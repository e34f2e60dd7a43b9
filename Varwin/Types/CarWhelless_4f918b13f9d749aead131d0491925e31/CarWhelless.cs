/*
 * Defines a Varwin object type with no behavior of its own, plus its wrapper, whose constructor
 * reads the GameObject's descriptor and, through it, finds the CarWhelless component.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.AI;
using Unity.Netcode;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Varwin;
using Varwin.Core;
using Varwin.Data;
using Varwin.Data.ServerData;
using Varwin.Public;
using Varwin.VARLibrary;
using Varwin.VARLibrary.Devices;
using Object = UnityEngine.Object;
using Varwin.WWW;
using CoroutineHandler = Varwin.WWW.CoroutineHandler;

namespace Varwin.Types.CarWhelless_4f918b13f9d749aead131d0491925e31
{
    public class CarWhelless : VarwinObject
    {
        #region UserScript

        /// <summary>
        /// Start and Update are empty, so the object adds no startup or per-frame logic.
        /// </summary>
        private void Start()
        {
        }
        private void Update()
        {
        }

        #endregion UserScript
    }
    /// <summary>
    /// Класс обертка объекта.
    /// Экземпляр класса является объектом в блоках.
    /// </summary>
    public class CarWhellessWrapper : Wrapper
    {
        private readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        private readonly CarWhelless CarWhelless_0;

        public CarWhellessWrapper(GameObject gameObject) : base(gameObject)
        {
            // The GameObject must carry a VarwinObjectDescriptor, because the next line calls
            // through it.
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true includes inactive children; the cast throws if the first VarwinObject
            // found is not a CarWhelless.
            CarWhelless_0 = (CarWhelless)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
