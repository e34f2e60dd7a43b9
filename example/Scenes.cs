/*
 * Builds the objects of scene 6 or scene 7 into one id-keyed collection, then hands that
 * collection and the scene's logic component to Host.StartScene. Add makes each object: it places
 * it, gives it the descriptor and type components when a type is passed, records it in its
 * parent's child list, wraps it and registers the wrapper under its id. Every object must be in
 * the collection before StartScene, because the logic begins as soon as it is called. Each call to
 * Start uses a new Scenes, so each start gets its own collection.
 */
using System;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using Varwin.Types;
using Varwin.Types.CarWhelless_4f918b13f9d749aead131d0491925e31;
using Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Varwin.Types.SKCoin_5889cf1d50844e7c9666a5e063348217;
using Varwin.Types.TrafCone_c54a75fa7f0d4a358c9772c787a2c0d5;
using Varwin.Types.VPlane_bc3cb0a96b5746b3be4dccd02b50b2bb;
using Varwin.Types.Wheel_e49a7fa6eb214b41accf0e191c3ff857;
using Varwin.Types.White_Car_c7adcc32dbf54d468cb7c14869ef4e77;

namespace Example
{
    // The host's part: builds a scene's objects and starts its logic. The ids are those that the
    // logic names; names and places are the example's.
    public class Scenes
    {
        /// <summary>
        /// Ids are keys of a sorted dictionary, so adding an id twice throws ArgumentException.
        /// </summary>
        private readonly WrappersCollection scene = new WrappersCollection();

        public static WrappersCollection Start(int number)
        {
            var scenes = new Scenes();
            // Any number other than 6 builds the race. Program only passes 6 or 7.
            SceneLogic logic = number == 6 ? scenes.BuildPreparingTheCar() : scenes.BuildTheRace();
            // StartScene runs the logic's PrepareScene up to its first yield, then Setup and
            // Events, all before returning. The collection must therefore be complete by now.
            Host.StartScene(scenes.scene, logic);
            return scenes.scene;
        }

        private SceneLogic BuildPreparingTheCar()
        {
            // The player is id 2 here and in the race, the id that Program's "look" action turns.
            Add<PlayerWrapper>(2, "Игрок", 0, 0, -3);
            Add<CarWhellessWrapper>(7, "Машина без колёс", 0, 1.25f, 0, typeof(CarWhelless));
            Add<Wrapper>(10, "Подъёмник", 0, 0, 0);
            Add<WheelWrapper>(14, "Колесо 1", -3, 0, -2, typeof(Wheel));
            Add<WheelWrapper>(17, "Колесо 2", -3, 0, -1, typeof(Wheel));
            Add<WheelWrapper>(28, "Колесо 3", -3, 0, 1, typeof(Wheel));
            Add<WheelWrapper>(32, "Колесо 4", -3, 0, 2, typeof(Wheel));
            Add<Wrapper>(34, "Канистра", 3, 0, 1);
            var car = Add<White_CarWrapper>(35, "Машина", 0, 0.5f, 0, typeof(White_Car));
            // The car starts hidden. The stub's Use, zone entry and touch all ignore hidden
            // objects until the car is activated. GetBehaviour adds the interaction component, and
            // setting using to Enabled lets a later "use 35" reach the logic once the car is
            // shown.
            car.Deactivate();
            car.GetBehaviour<InteractionBehaviour>().UsingSetter = InteractionBehaviour.Using.Enabled;
            // A group whose children are the four wheel places. Parenting only records the child,
            // so the places keep the world coordinates given. The places at x -0.8 are turned +90°
            // about z and those at x +0.8 are turned -90°.
            var wheelZones = Add<Wrapper>(53, "Места колёс", 0, 1.25f, 0);
            Add<CustomZoneWrapper>(44, "Место колеса 1", -0.8f, 1, -1.2f, parent: wheelZones).GetGameObject().eulerAngles = new Vector3(0, 0, 90);
            Add<CustomZoneWrapper>(45, "Место колеса 2", 0.8f, 1, -1.2f, parent: wheelZones).GetGameObject().eulerAngles = new Vector3(0, 0, -90);
            Add<CustomZoneWrapper>(46, "Место колеса 3", -0.8f, 1, 1.2f, parent: wheelZones).GetGameObject().eulerAngles = new Vector3(0, 0, 90);
            Add<CustomZoneWrapper>(47, "Место колеса 4", 0.8f, 1, 1.2f, parent: wheelZones).GetGameObject().eulerAngles = new Vector3(0, 0, -90);
            Add<CustomZoneWrapper>(49, "Бак", 1, 1.4f, -1);
            Add<Wrapper>(52, "У бака", 1.2f, 1.4f, -1);
            // A point above the tank, tilted 80° about z.
            Add<Wrapper>(57, "Над баком", 1.2f, 1.8f, -1).GetGameObject().eulerAngles = new Vector3(0, 0, 80);
            Add<TextPanelWrapper>(54, "Задание", 0, 2, 2);
            // The logic lives on its own GameObject, which is not added to the collection.
            return new GameObject("Логика сцены 6").AddComponent<LogicOfScene6>();
        }

        private SceneLogic BuildTheRace()
        {
            Add<PlayerWrapper>(2, "Игрок", 0, 0, -5);
            Add<White_CarWrapper>(6, "Машина", 0, 0, -4, typeof(White_Car));
            Add<TrafConeWrapper>(7, "Конус", 10, 0, 10, typeof(TrafCone));
            Add<TextPanelWrapper>(9, "Таймер", 0, 3, 0);
            Add<TextPanelWrapper>(11, "Сообщение", 0, 2, 0);
            Add<VPlaneWrapper>(12, "Старт", 0, 0, -3);
            Add<CustomZoneWrapper>(13, "Зона старта", 0, 0, -3);
            // The middle and finish planes start hidden. The finish zone shares its place, (0, 0,
            // -3), with the start plane and the start zone.
            Add<VPlaneWrapper>(15, "Середина", 0, 0, 20).Deactivate();
            Add<CustomZoneWrapper>(16, "Зона середины", 0, 0, 20);
            Add<VPlaneWrapper>(18, "Финиш", 0, 0, -3).Deactivate();
            Add<CustomZoneWrapper>(19, "Зона финиша", 0, 0, -3);
            Add<SKCoinWrapper>(52, "Монета", 0, 0, 0).Deactivate();
            // The groups 54, 57, 65 and 67 list their children in the order they are added, and
            // GetChildren returns them in that order rather than by id. The outward path runs z 3
            // → 9 → 15, and the return path 15 → 8 → 1.
            var firstCones = Add<Wrapper>(54, "Конусы туда", 0, 0, 0);
            Add<Wrapper>(55, "Конус туда 1", -1, 0, 5, parent: firstCones);
            Add<Wrapper>(56, "Конус туда 2", 1, 0, 12, parent: firstCones);
            var firstPath = Add<Wrapper>(57, "Путь туда", 0, 0, 0);
            Add<Wrapper>(58, "Точка туда 1", 0, 0, 3, parent: firstPath);
            Add<Wrapper>(59, "Точка туда 2", 2, 0, 9, parent: firstPath);
            Add<Wrapper>(60, "Точка туда 3", 0, 0, 15, parent: firstPath);
            // Group 65 is added before its children 62–64, which have lower ids. Only the addition
            // order sets the child order.
            var secondPath = Add<Wrapper>(65, "Путь обратно", 0, 0, 0);
            Add<Wrapper>(62, "Точка обратно 1", 4, 0, 15, parent: secondPath);
            Add<Wrapper>(63, "Точка обратно 2", 6, 0, 8, parent: secondPath);
            Add<Wrapper>(64, "Точка обратно 3", 4, 0, 1, parent: secondPath);
            var secondCones = Add<Wrapper>(67, "Конусы обратно", 0, 0, 0);
            Add<Wrapper>(68, "Конус обратно 1", 5, 0, 12, parent: secondCones);
            Add<Wrapper>(69, "Конус обратно 2", 3, 0, 5, parent: secondCones);
            return new GameObject("Логика сцены 7").AddComponent<LogicOfScene7>();
        }

        // An object of the project's own types carries a descriptor and that type, as its wrapper expects.
        private TWrapper Add<TWrapper>(int id, string name, float x, float y, float z, Type objectType = null, Wrapper parent = null)
            where TWrapper : Wrapper
        {
            // Only the place is set. The rotation stays (0, 0, 0) unless the caller changes it.
            var obj = new GameObject(name) { position = new Vector3(x, y, z) };
            if (objectType != null)
            {
                // CloneManager.CloneAtObjectPosition finds the type to copy through the
                // descriptor, so only objects given a type here carry what cloning reads.
                obj.AddComponent<VarwinObjectDescriptor>();
                obj.AddComponent(objectType);
            }
            parent?.GetGameObject().children.Add(obj);
            // The wrapper is built by reflection through its constructor that takes the
            // GameObject.
            var wrapper = (TWrapper)Activator.CreateInstance(typeof(TWrapper), obj);
            scene.Add(id, wrapper);
            return wrapper;
        }
    }
}
