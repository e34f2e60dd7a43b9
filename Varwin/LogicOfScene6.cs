/*
 * Runs the logic of a scene where the player fits wheels and refuels a vehicle, then moves on to
 * the next scene. Setup subscribes to variable changes and starts three coroutines: one fixes the
 * player's gravity, one toggles a text panel by head pitch every frame, and one fills the task
 * list. Zone-entry events snap qualifying objects into place, remove them from Spisok_obektov and
 * rebuild the panel text through Obnovlenie_informatsii. Once the list is empty, the wheels are
 * hidden, object 35 is shown and object 7 is lowered. Using object 35 loads the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Varwin;
using Varwin.AI;
using Varwin.Core;
using Varwin.Core.Behaviours;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.PlatformAdapter;
using Varwin.Pointers.Actions;
using Varwin.Public;
using Varwin.Data;
using Varwin.Data.ServerData;
using Varwin.ECS;
using Varwin.ECS.Components.FsmMono;
using Varwin.ECS.Systems;
using Varwin.Functions;
using Varwin.Helpers;
using Varwin.Localization;
using Varwin.Types;
using Varwin.UI;
using Varwin.WWW;
using UnityEngine;
using Varwin.Controllers;
using Varwin.Errors;
using Varwin.Log;
using Varwin.Multiplayer;
using Varwin.UI.GraphNodes;
using Object = System.Object;

namespace Varwin
{
    public class LogicOfScene6 : SceneLogic
    {
        /// <summary>
        /// Holds the objects still to be placed; the scene counts as finished when this list is
        /// empty.
        /// </summary>
        private LogicVariable Spisok_obektov;
        /// <summary>
        /// Holds the text built for panel object 54, which is rewritten on each refresh.
        /// </summary>
        private LogicVariable Tekst_interfeisa;
        
        
        
        
        /// <summary>
        /// Rebuilds panel 54 from Spisok_obektov. An empty list gives a success message in green.
        /// Otherwise the text is a header plus one "- name" line per remaining item, so two items
        /// left give the header and two dash lines. Either way the panel is activated, though the
        /// head-pitch loop may hide it again on the next frame.
        /// </summary>
        private IEnumerator Obnovlenie_informatsii()
{
IBlocklyLogger logger = BlocklyLogger.EnterScope("ajjeA{r.8cwx#+^B-`E[");

logger.Log("2U;d`37?P=)e]P=9@5q1");
if (VCompare.NotEmpty(VList.IsEmpty(Spisok_obektov.Value)))

{
logger.Log("?dkyUQ.J)KB}!sbmW$[`");
Tekst_interfeisa.Value = "Отлично! Вы подготовили машину, теперь можете нажать на неё и перейти к следующей сцене";

logger.Log("?QHkt-R0dLymV(n=80Fa");
Collection.Get(54).TextColor = new Color(0.1f, 1f, 0.21f, 1f);
}

else
{
logger.Log("q--|JMOZbxWwY?(HK[$o");
Tekst_interfeisa.Value = VString.Concat("Установите колёса и заправьте машину", Environment.NewLine, "Осталось:", Environment.NewLine);

logger.Log("y%]ry6wOM]pynXIAz7iC");
foreach (var item in Spisok_obektov.Value)
{
logger.Log("vjxH4;wpNN+#=%3vY@3/");
Tekst_interfeisa.Value = VString.Concat(Tekst_interfeisa.Value, VString.Concat("- ", item.GetName(), Environment.NewLine));

}
}
logger.Log("j5:KpUH3YMgyWr$3w?6F");
Collection.Get(54).SetTextBlockly(Tekst_interfeisa.Value);

logger.Log("DN7`zt)y,4OaBQ)(9LTF");
Collection.Get(54).Activate();





BlocklyLogger.ExitScope(logger);
yield return null;
}

/// <summary>
/// Both change handlers finish at once and do nothing beyond being subscribed in Setup.
/// </summary>
private IEnumerator OnValueChanged__Spisok_obektov(object oldValue, object newValue)
{
yield return true;
}

private IEnumerator OnValueChanged__Tekst_interfeisa(object oldValue, object newValue)
{
yield return true;
}

/// <summary>
/// Handles any custom zone's entry event, registered in Events. Each branch locks the entering
/// object in place and updates the task list. The completion check at the end runs on every entry,
/// whichever branch was taken.
/// </summary>
private IEnumerator Zone_0_ObjectEnteredHandler1(Wrapper zoneTarget, Wrapper sender)
{
IBlocklyLogger logger = BlocklyLogger.EnterScope(",u%rDhF1ODu6CH:W3zM}");

logger.Log("c2/wQspjGB^*L]YC{Il,");
// Only a target whose name holds "Колесо", in one of the zones under object 53, qualifies (both lookups
// are one-based, 0 meaning not found); anything else falls through to the refuelling branch check.
if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.NotEquals(VString.IndexOf(zoneTarget.GetName(), "Колесо"), 0)) && VCompare.NotEmpty(VCompare.NotEquals(VList.GetItemIndexOf(Collection.GetChildren(Collection.Get(53)), sender), 0))))

{
logger.Log("?9w?@X*Ps7nxy=^3Ezq;");
// The player is made to drop the object before grabbing is disabled and the object becomes
// kinematic, so it can then be teleported without physics or hands moving it.
yield return StartCoroutine(Collection.Get(2).ForceDropFromBothHands()); 

logger.Log("`l/(Zv5#Lbb%]`GLU.I#");
zoneTarget.GetBehaviour<InteractionBehaviour>().GrabbingSetter = InteractionBehaviour.Grabbing.Disabled;

logger.Log("[/LhK74a.w-Jis?U3Rs|");
zoneTarget.GetBehaviour<PhysicsBehaviour>().KinematicSetter = PhysicsBehaviour.Kinematic.Enabled;

logger.Log("GC6d%CCd|Y5dWBZ}hg.r");
zoneTarget.GetBehaviour<MotionBehaviour>().TeleportTo(sender);

logger.Log("~wb83K~]{._yP9i3NSjC");
zoneTarget.GetBehaviour<RotateBehaviour>().RotateAsObject(sender);

logger.Log("vOM79#-e/g|9+bU[@3K7");
sender.Deactivate();

logger.Log("/Rx*F-S+#zw*_+UL4yO0");
// GetItemIndexOf is one-based, so subtracting 1 gives the zero-based position. The returned item
// is discarded, so this call matters only through its true flag.
VList.GetItem(Spisok_obektov.Value, VList.GetItemIndexOf(Spisok_obektov.Value, zoneTarget) - 1, true);

logger.Log("mIlZry?biV_)vsO-Qa%i");
yield return StartCoroutine(Obnovlenie_informatsii());
}

else if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(zoneTarget, Collection.Get(34))) && VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(49)))))

{
logger.Log("%?8x`8_^^j0;ze*L=iR2");
sender.Deactivate();

logger.Log("O*4ZIGR2y,SFZ5so3d(E");
yield return StartCoroutine(Collection.Get(2).ForceDropFromBothHands()); 

logger.Log("/_VXdH{Y(;Rj^oavObLw");
zoneTarget.GetBehaviour<InteractionBehaviour>().GrabbingSetter = InteractionBehaviour.Grabbing.Disabled;

logger.Log("4b^F#Rbl~no:5Lb15lY@");
zoneTarget.GetBehaviour<PhysicsBehaviour>().KinematicSetter = PhysicsBehaviour.Kinematic.Enabled;

logger.Log("#/+4U@XDRQFo})*mAa+X");
zoneTarget.GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(52));

logger.Log("$Njf4M{l+LFP,b(acp3i");
zoneTarget.GetBehaviour<RotateBehaviour>().RotateAsObject(Collection.Get(52));

logger.Log(",#wyFOnc.g!8VOq0W]#0");
// Object 34 moves to object 57 and turns to match it, holds there for 2 real seconds
// (WaitForSecondsRealtime ignores time scale), then turns back to match object 52.
yield return StartCoroutine(Collection.Get(34).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(57), 0.4f)); 

logger.Log("O#:7^2oO.;gVxa^R9ah#");
yield return StartCoroutine(Collection.Get(34).GetBehaviour<RotateBehaviour>().RotateAsObjectWithSpeed(Collection.Get(57), 40)); 

logger.Log("p3l-BCeU+E$s`^IYtPL=");
yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(2));

logger.Log("cj,ARCH%=.fWEl+_6wH5");
yield return StartCoroutine(Collection.Get(34).GetBehaviour<RotateBehaviour>().RotateAsObjectWithSpeed(Collection.Get(52), 40)); 

logger.Log("4x@fOh9B63]il=]6h0#t");
VList.GetItem(Spisok_obektov.Value, VList.GetItemIndexOf(Spisok_obektov.Value, zoneTarget) - 1, true);

logger.Log("]ps7$k%_=kLjK_p-V/Et");
yield return StartCoroutine(Obnovlenie_informatsii());

logger.Log("cD%HU{9pI.C9aOgSdJL1");
// Object 34 is hidden only after the list and panel are updated.
zoneTarget.Deactivate();
}

logger.Log("`z%.7QGx!8pVzhCwdxR#");
if (VCompare.NotEmpty(VList.IsEmpty(Spisok_obektov.Value)))

{
logger.Log("qi3(|v%f^r-3BxS(SM+^");
// Every object of the wheel type is deactivated, not only the ones placed in zones.
foreach (var wheel in Collection.Get("Varwin.Types.Wheel_e49a7fa6eb214b41accf0e191c3ff857.WheelWrapper"))

{
logger.Log("=4?K/=mV`|]V![=jUOpN");
wheel.Deactivate();
}

logger.Log("{vP4YQGN#Z;Ep;f}[EEA");
Collection.Get(10).Deactivate();

logger.Log("s,~3iQ!fCuoo+-VTuVxa");
Collection.Get(35).Activate();

logger.Log("zg@}AQ~Im2xQV[PoJ%,v");
// Keeps X and Z and lowers Y by 0.75, moving at speed 0.5; a Y of 1.2 gives a target of 0.45.
yield return StartCoroutine(Collection.Get(7).GetBehaviour<MotionBehaviour>().MoveToCoordinatesAtSpeed(DynamicCast.ConvertToVector3(Collection.Get(7).GetBehaviour<MotionBehaviour>().PositionX, VMath.Subtraction(Collection.Get(7).GetBehaviour<MotionBehaviour>().PositionY, 0.75f), Collection.Get(7).GetBehaviour<MotionBehaviour>().PositionZ), 0.5f)); 
}

BlocklyLogger.ExitScope(logger);
}

/// <summary>
/// Waits one frame, then loads the next scene by its identifier; the scope is closed after the load
/// is requested.
/// </summary>
private IEnumerator OnObjectUsedHandler1(Object hand, Wrapper sender)
{
IBlocklyLogger logger = BlocklyLogger.EnterScope("r|CzGF#b2h}k|5fh5Zbj");

logger.Log("T~LuV`+I/t-oxX6*~U=J");
yield return null;
Scene.Load("445d5c62-7cbb-441d-97b2-14a517a8582e");



BlocklyLogger.ExitScope(logger);
}
        protected override IEnumerator PrepareScene()
        {
            // The counter starts at zero, so the loop never runs and preparation completes at
            // once.
            var runningCoroutinesCounter = 0;
            
            while (runningCoroutinesCounter > 0)
            {
                yield return null;
            }
            
            yield return true;
        }
        
        protected override void OnPlatformModeChangedToVr()
        {
        }
        
        protected override void OnPlatformModeChangedToDesktop()
        {
        }
        
        /// <summary>
        /// The coroutines start in this order within one call, so the gravity setting and the first
        /// visibility check run before the task list is filled.
        /// </summary>
        protected override void Setup()
        {
            Spisok_obektov.ValueChanged += OnValueChanged__Spisok_obektov;
            Tekst_interfeisa.ValueChanged += OnValueChanged__Tekst_interfeisa;
            base.StartCoroutine(__glb_init__());
            base.StartCoroutine(__glb_panel__visibility__());
            base.StartCoroutine(__glb_vars__init__());
        }
        
        protected override void Events()
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("(.uRk41@?4w7ID]G;a1|");

            logger.Log("Yc]X06zhkNR%hENBF[Y=");
// Handlers are bound by method name, so renaming Zone_0_ObjectEnteredHandler1 or
// OnObjectUsedHandler1 breaks the binding. The zone handler is attached to every object of the
// custom zone type.
LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a.CustomZoneWrapper"), "Zone_0_ObjectEntered", "Zone_0_ObjectEnteredHandler1");

logger.Log("!p21H|O]~`.UpkqPI4@A");
LogicUtils.AddEventHandler(this, Collection.Get(35).GetBehaviour<InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler1");

            BlocklyLogger.ExitScope(logger);
        }
        
        private IEnumerator __glb_init__()
{
IBlocklyLogger logger = BlocklyLogger.EnterScope("kp[?0J8hxZROQB,pq()b");

logger.Log("$1l7BowIkQ#{iAWXEKIo");
Collection.Get(2).GravitySetter = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.Gravity.GravityOff");




BlocklyLogger.ExitScope(logger);
yield return null;
}

private IEnumerator __glb_panel__visibility__()
{
IBlocklyLogger logger = BlocklyLogger.EnterScope("D](jE^4ohf}~CU2$)xTH");

logger.Log("IJw7Ep{;~q{ER+3xFF@s");
// Runs every frame for the whole scene. C# % keeps the sign, so a pitch of -10 stays -10 and shows
// the panel, while 30 or 350 both exceed 20 and hide it.
while (true) 
{
logger.Log("H^]l`cw+oW2Q70D+a7s0");
if (VCompare.NotEmpty(VCompare.Greater(Collection.Get(2).HeadRotation.x % 360, 20)))

{
logger.Log(",/!Q.^@51D56yXr(jiDT");
Collection.Get(54).Deactivate();
}

else
{
logger.Log("mV3@@-LZ7z4l^fTG.1a#");
Collection.Get(54).Activate();
}

yield return null;
}
}

private IEnumerator __glb_vars__init__()
{
IBlocklyLogger logger = BlocklyLogger.EnterScope("M46m(20x.JZ-r*Rq)|KJ");

logger.Log("Pp{qu?U5Yycgk~mEym.i");
logger.Log("9[$4$XI(,YEF$bMYqO0E");
Collection.Get(2).PointerSettings_0_PointerLenght = 2.5f;

logger.Log("ZNL?gtyukCK|4ADMbpWy");
// These five objects are the tasks; each one must reach a qualifying zone before the list empties.
Spisok_obektov.Value = new List<object>
{
Collection.Get(14),
Collection.Get(17),
Collection.Get(28),
Collection.Get(32),
Collection.Get(34)
};

logger.Log("z4?xO!uuSMKknP/97o-+");
yield return StartCoroutine(Obnovlenie_informatsii());





BlocklyLogger.ExitScope(logger);
yield return null;
}
   }
}
