/*
 * Runs a timed course in which object 6 passes checkpoints in order, enters zones 13, 16 and 19 to
 * start and finish each round, and is frozen for three seconds when it hits a clone of object 7.
 * Setup subscribes the value-changed handlers and starts the initializer coroutines that reset the
 * state, and Events wires the zone, use and collision handlers. The LogicVariables hold the shared
 * state: Prokhozhdenie_kontrolnoi_tochki is a 1-based index into the Put list,
 * Prokhozhdenie_polukruga gates zones 16 and 19, Krugi counts rounds and Taimer counts down. The
 * countdown starts only when Taimer changes from 0 to 60, and it stops at zero or at three rounds.
 */
using System;

using System.Collections;

using UnityEngine;

namespace Varwin
{
  public class LogicOfScene7 : SceneLogic
  {
    /// <summary>
    /// Seconds left. The Taimer handler lowers it by one each real second and writes it to object
    /// 9. Zone handlers add bonuses of 3, 12 and 6 seconds.
    /// </summary>
    private LogicVariable Taimer;
    /// <summary>
    /// Completed rounds, raised by the zone 19 handler. At 3 the countdown stops and the finish
    /// message appears. A timeout resets it to 0, which lets zone 13 start a fresh 60-second run.
    /// </summary>
    private LogicVariable Krugi;
    /// <summary>
    /// 1-based position in Put of the current checkpoint. Each coin collision raises it by one, and
    /// Novaya_kontrolnaya_tochka wraps it back to 1.
    /// </summary>
    private LogicVariable Prokhozhdenie_kontrolnoi_tochki;
    /// <summary>
    /// Current checkpoint list: the children of object 57 for the first half of a round and of
    /// object 65 for the second half.
    /// </summary>
    private LogicVariable Put;
    /// <summary>
    /// Set true once every checkpoint in Put has been passed. Zones 16 and 19 act only while it is
    /// true, and each of them clears it.
    /// </summary>
    private LogicVariable Prokhozhdenie_polukruga;
    /// <summary>
    /// Holds only the most recent clone made by Rasstanovka_konusov.
    /// </summary>
    private LogicVariable Konus;
    /// <summary>
    /// Set by Rasstanovka_konusov to all clones of object 7 that exist after placement.
    /// </summary>
    private LogicVariable Spisok_klonov;
    /// <summary>
    /// Shows object 52 when the index is 1 and wraps the index once it passes the end of Put. It
    /// then teleports 52 to the checkpoint at that index. Callers raise or reset the index before
    /// calling.
    /// </summary>
    private IEnumerator Novaya_kontrolnaya_tochka()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("JjO8hc3AijUEgw~f:M[t");
      __logger.Log("/Cwz.0:QK%ts29kAQ4ew");
      // This check runs before the wrap below, so a wrap leaves 52 hidden until a later call
      // starts with index 1, as the zone 16 and zone 13 handlers do.
      if (VCompare.NotEmpty(VCompare.Equals(Prokhozhdenie_kontrolnoi_tochki.Value, 1)))
      {
        __logger.Log("Xz6{mS;]cd~}dF`0qcoF");
        Collection.Get(52).Activate();
      }
      __logger.Log("j*~Rm4|2e/2f)Dv,M2aQ");
      // Example: Put has 5 items. The coin hit after the fifth checkpoint raises the index to 6 =
      // 5 + 1, so it resets to 1, marks the half done and hides 52.
      if (VCompare.NotEmpty(VCompare.Equals(Prokhozhdenie_kontrolnoi_tochki.Value, VMath.Sum(Put.Value.Count, 1))))
      {
        __logger.Log("g)bUninl=]o)Ijw09wX*");
        Prokhozhdenie_kontrolnoi_tochki.Value = 1;
        __logger.Log("y@C^i6][^!AOGW6uu|=J");
        Prokhozhdenie_polukruga.Value = true;
        __logger.Log("bo-IQIi[=o,SmBcRM4Lu");
        Collection.Get(52).Deactivate();
      }
      __logger.Log("vyS,Kh$BYVIuPv31pxiU");
      // The index is 1-based, so 1 is subtracted to get the list position. After a wrap, the
      // hidden 52 still moves to the first item.
      Collection.Get(52).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.MotionBehaviour>().TeleportTo(VList.GetItem(Put.Value, Prokhozhdenie_kontrolnoi_tochki.Value - 1, false));
      BlocklyLogger.ExitScope(__logger);
      yield return null;

    }

    /// <summary>
    /// Places one clone of object 7 at each object in the given list, then records all current
    /// clones of 7. An empty list creates no clones but still refreshes Spisok_klonov.
    /// </summary>
    private IEnumerator Rasstanovka_konusov(dynamic Spisok_konusov)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("XD(XLdx6FJZLI_8P@4U[");
      __logger.Log("@bEIv~GDR5]2C%A5o7uV");
      foreach (var place in Spisok_konusov)
      {
        __logger.Log("~x~.VRWorwWlhGK!;hiB");
        Konus.Value = CloneManager.CloneAtObjectPosition((Wrapper)Collection.Get(7), place);
      }
      __logger.Log(")4^YLorr*?h0?4]wP!`Y");
      Spisok_klonov.Value = CloneManager.GetClones((Wrapper)Collection.Get(7));
      BlocklyLogger.ExitScope(__logger);
      yield return null;

    }

    /// <summary>
    /// Runs on every Taimer change, but only the 0 → 60 change made by zone 13 starts a countdown.
    /// The decrements below also fire this handler and are ignored, because none of them goes from
    /// 0 to 60.
    /// </summary>
    private IEnumerator OnValueChanged__Taimer(dynamic oldValue, dynamic newValue)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope(".8^X{^xNej.~zmt=bYbO");
      __logger.Log("l018BTy52HNv}!wLL$5X");
      __logger.Log("%_?F/dWU{6f2%{iVBjL]");
      if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(oldValue, 0)) && VCompare.NotEmpty(VCompare.Equals(newValue, 60))))
      {
        __logger.Log("BT?st/5Qn.05gK-rhhPp");
        // Taimer is re-read on each pass, so bonuses added while waiting extend the countdown. For
        // example, with 10 left, the +12 from zone 16 makes the count continue from 22.
        while (!(VCompare.Equals(Taimer.Value, 0)))
        {
          __logger.Log(")bKwlReKjc!`Bzx34*i_");
          // Three rounds ends the loop without the timeout reset below.
          if (VCompare.NotEmpty(VCompare.Equals(Krugi.Value, 3)))
          {
            __logger.Log("_NY6L;q2Ue6xkt~7Dq0)");
            break;
          }
          __logger.Log("q}UYct;Lx-wiS!UBNiW5");
          Taimer.Value = VMath.Sum(Taimer.Value, -1);
          __logger.Log("K67cBIADt*V9QHekgyrC");
          Collection.Get(9).SetTextBlockly(VString.ConvertToString(Taimer.Value));
          __logger.Log("Zo3KbB1Kf/HV$ips(dkx");
          // WaitForSecondsRealtime ignores Time.timeScale, so each step takes one real second.
          yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
        }
        __logger.Log("7+=`DlZmIWeY1Oc#[v1a");
        // The loop ends either when Taimer reaches 0 or when Krugi is 3, and only the first case
        // means time ran out. The reset leaves Krugi 0 and Taimer 0, so the next entry into zone
        // 13 starts a new 60-second run.
        if (VCompare.NotEmpty(VCompare.NotEquals(Krugi.Value, 3)))
        {
          __logger.Log("yJ4;y?pu.6=;K:~cjUYr");
          Krugi.Value = 0;
          __logger.Log("(M15O=RWLt1ki^M8PQUj");
          Prokhozhdenie_kontrolnoi_tochki.Value = 1;
          __logger.Log("xrQFijbJl/2XPe}}Ou*S");
          Prokhozhdenie_polukruga.Value = false;
          __logger.Log("6pOkWw}^9@,icO_EJJ~O");
          CloneManager.DestroyAllClones((Wrapper)Collection.Get(7));
          __logger.Log("#/RM#0lcJ^/{FqAI]u(3");
          Collection.Get(11).Activate();
          __logger.Log(";hr%%i|A8u;wy88?/85B");
          Collection.Get(11).SetTextBlockly("Время закончилось! Вернитесь на стартовую позицию, чтобы начать заново");
          __logger.Log("C#G{/i`[d@T9pcomDkKq");
          // Deactivates every object of that VPlane wrapper type in the collection.
          foreach (var plane in Collection.Get("Varwin.Types.VPlane_bc3cb0a96b5746b3be4dccd02b50b2bb.VPlaneWrapper"))
          {
            __logger.Log("7[V2=-AmHT8$Hb:2f6D)");
            plane.Deactivate();
          }
          __logger.Log("+wXu[@b%kqAikO8)oX#=");
          Collection.Get(12).Activate();
          __logger.Log("fP/w}olH*W$EG,Skv|9R");
          Collection.Get(52).Deactivate();
        }
      }
      BlocklyLogger.ExitScope(__logger);
      yield return true;

    }

    private IEnumerator OnValueChanged__Krugi(object oldValue, object newValue)
    {
      yield return true;

    }

    private IEnumerator OnValueChanged__Prokhozhdenie_kontrolnoi_tochki(object oldValue, object newValue)
    {
      yield return true;

    }

    private IEnumerator OnValueChanged__Put(object oldValue, object newValue)
    {
      yield return true;

    }

    private IEnumerator OnValueChanged__Prokhozhdenie_polukruga(object oldValue, object newValue)
    {
      yield return true;

    }

    private IEnumerator OnValueChanged__Konus(object oldValue, object newValue)
    {
      yield return true;

    }

    private IEnumerator OnValueChanged__Spisok_klonov(object oldValue, object newValue)
    {
      yield return true;

    }

    /// <summary>
    /// Called on each collision start between object 6 and any object. A hit on an object of the
    /// SKCoin wrapper type raises the checkpoint index and waits while Novaya_kontrolnaya_tochka
    /// moves object 52.
    /// </summary>
    private IEnumerator CollisionHandler1(dynamic first, dynamic second)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("ul-Qed)/2zg=$|(B)hHs");
      __logger.Log("w}OqQoPL)o;6Nz`vC9cn");
      __logger.Log("!Wvle~gg`P,ekYQ1o+7A");
      if (VCompare.NotEmpty(second.GetType().FullName == "Varwin.Types.SKCoin_5889cf1d50844e7c9666a5e063348217.SKCoinWrapper"))
      {
        __logger.Log("2,HR:U:2WGbL@cg|0A_M");
        Prokhozhdenie_kontrolnoi_tochki.Value = VMath.Sum(Prokhozhdenie_kontrolnoi_tochki.Value, 1);
        __logger.Log("vEsY?oLi]K]Tb}XWgMaj");
        yield return StartCoroutine(Novaya_kontrolnaya_tochka());
      }
      BlocklyLogger.ExitScope(__logger);
      yield return true;

    }

    private IEnumerator CollisionHandler2(dynamic first, dynamic second)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("}]E=V{N*8zz6%#6N=!:P");
      __logger.Log("}B{c$va;Ll@8Khc8;hVn");
      __logger.Log("0nO;!*91jjM/jy^x%E;a");
      // Only clones of cone 7 hit by vehicle 6 trigger the freeze, never the template itself. The
      // clone is destroyed at the end, so the same cone cannot freeze the player twice.
      if (VCompare.NotEmpty(VCompare.NotEmpty(CloneManager.IsCloneOfObject(first, (Wrapper)Collection.Get(7))) && VCompare.NotEmpty(VCompare.Equals(second, (Wrapper)Collection.Get(6)))))
      {
        __logger.Log("7=i;sQSqBtFJ-%0Kt.S/");
        // Panel 11 is cleared and tinted reddish at 0.6 alpha while the player is frozen, then set
        // back to a grey tint at 0.2 alpha afterwards.
        Collection.Get(11).SetTextBlockly("");
        __logger.Log("j:7xCL-dBwQ2o]|=xl|Q");
        Collection.Get(11).PanelColor = new Color(0.59f, 0.22f, 0.22f, 0.6f);
        __logger.Log("(=F%?7VwWV@_Mpj:[9WI");
        Collection.Get(11).Activate();
        __logger.Log("?(PFYB~T+%)p?ScZ*Y]p");
        // Teleport and WASD movement stay prohibited for 3 real seconds, then are allowed again.
        Collection.Get(2).IsTeleportationAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
        __logger.Log("CwiOh2qB!FHo=L/b6*h[");
        Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
        __logger.Log(",U,!;]ghH=XbnfGh/ZdU");
        yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(3));
        __logger.Log("(C3h24QBFebCLfCg11n$");
        Collection.Get(11).Deactivate();
        __logger.Log("9fi(2tzzL`~m;c*9FMUo");
        Collection.Get(11).PanelColor = new Color(0.23f, 0.22f, 0.22f, 0.2f);
        __logger.Log("}+SN2MdB39-6GBMib@0E");
        Collection.Get(2).IsTeleportationAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
        __logger.Log("E~psNxb_?!C11pWst.yI");
        Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
        __logger.Log("[y2Qms0[zn,z0F(jDC_+");
        CloneManager.Destroy(first);
      }
      BlocklyLogger.ExitScope(__logger);
      yield return true;

    }

    /// <summary>
    /// Acts when object 6 enters zone 13. With Krugi 0 it starts a run. Otherwise it adds 3
    /// seconds, and the index is already 1 from the wrap at the end of the previous half. It then
    /// loads the first-half checkpoints, places 52, activates 15 and places clones at the children
    /// of object 54.
    /// </summary>
    private IEnumerator Zone_0_ObjectEnteredHandler1(Wrapper zoneTarget, Wrapper sender)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("o^G1oVhwCV:6]xr0?5P8");
      __logger.Log("Kr?:v?_!.r~Zg7s[J%C1");
      if (VCompare.NotEmpty(VCompare.Equals(zoneTarget, (Wrapper)Collection.Get(6))))
      {
        __logger.Log("I[oJ$iq}|`+j/7.L]Pod");
        if (VCompare.NotEmpty(VCompare.Equals(Krugi.Value, 0)))
        {
          __logger.Log("Lt^m`3HUqav2O|T/J[-D");
          // The countdown starts only if Taimer was 0 before this line, as it is after setup or a
          // timeout. If a countdown is still running, it simply continues from 60.
          Taimer.Value = 60;
          __logger.Log(")9kG~.gJS2m!hW1/C:=X");
          Prokhozhdenie_kontrolnoi_tochki.Value = 1;
          __logger.Log("R/`h~JuEz4#+]AXS,3jw");
          Collection.Get(11).Deactivate();
        }
        else
        {
          __logger.Log("d4];bqo0Cn|:#sg,8[^W");
          Taimer.Value = VMath.Sum(Taimer.Value, 3);
        }
        __logger.Log("BLzc!h$Pvyri(#vB%{_K");
        // Put has to be set before Novaya_kontrolnaya_tochka runs below, because that method reads
        // its count and items.
        Put.Value = Collection.GetChildren(Collection.Get(57));
        __logger.Log("J6G0)H6?xGj|9-[W_SEh");
        Collection.Get(12).Deactivate();
        __logger.Log(",c(:#Hyi,OWElgMERe(e");
        yield return StartCoroutine(Novaya_kontrolnaya_tochka());
        __logger.Log(";WAuDxy19skfo{T5)~O!");
        Collection.Get(15).Activate();
        __logger.Log("x;gUVW*4c:kq)7vfBYLp");
        yield return StartCoroutine(Rasstanovka_konusov(Collection.GetChildren(Collection.Get(54))));
      }
      BlocklyLogger.ExitScope(__logger);

    }

    /// <summary>
    /// Acts after the first half wraps. It adds 12 seconds, switches Put to the children of object
    /// 65 and removes the first-half clones. Calling Novaya_kontrolnaya_tochka with index 1 then
    /// shows 52 at the first new checkpoint, before the clones are placed at the children of object
    /// 67.
    /// </summary>
    private IEnumerator Zone_0_ObjectEnteredHandler2(Wrapper zoneTarget, Wrapper sender)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope(")U(l5|Sn@VC^j1o8eKq{");
      __logger.Log("[Vb:PYQ@#*p(3a|i0=pD");
      if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(zoneTarget, (Wrapper)Collection.Get(6))) && VCompare.NotEmpty(Prokhozhdenie_polukruga.Value)))
      {
        __logger.Log("Z5-V!c;MV7r?QnBjWC+X");
        Taimer.Value = VMath.Sum(Taimer.Value, 12);
        __logger.Log("j~::|p@VL-Z^)e_|XqcF");
        Put.Value = Collection.GetChildren(Collection.Get(65));
        __logger.Log(":oSuQsS#?1QCFc`qO`(^");
        CloneManager.DestroyAllClones((Wrapper)Collection.Get(7));
        __logger.Log("V2)aYz46A#tyr.hwa-k7");
        Collection.Get(15).Deactivate();
        __logger.Log("w%!tXN-8l)K{h:fENmW!");
        yield return StartCoroutine(Novaya_kontrolnaya_tochka());
        __logger.Log("soXeFU~P*:*;TGp78`Iz");
        Collection.Get(18).Activate();
        __logger.Log("V5RGmFObx2D35pgmY+kC");
        // Clearing the flag makes zones 16 and 19 ignore entries until the second half wraps and
        // sets it again.
        Prokhozhdenie_polukruga.Value = false;
        __logger.Log("[22*Umgk|WT6icljW5}A");
        yield return StartCoroutine(Rasstanovka_konusov(Collection.GetChildren(Collection.Get(67))));
      }
      BlocklyLogger.ExitScope(__logger);

    }

    /// <summary>
    /// Acts after the second half wraps. It counts the round, removes the clones, clears the flag
    /// and shows 12 again. On the third round it shows the finish message on panel 11 and enables
    /// its use. The 6-second bonus is added in every case.
    /// </summary>
    private IEnumerator Zone_0_ObjectEnteredHandler3(Wrapper zoneTarget, Wrapper sender)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("ZGD+UZD1$!kCc4F;IvP]");
      __logger.Log("]6kK+F*|L/i)@%y/Dngf");
      if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(zoneTarget, (Wrapper)Collection.Get(6))) && VCompare.NotEmpty(Prokhozhdenie_polukruga.Value)))
      {
        __logger.Log("e_@2!B^{))Zws8K,x5A|");
        Krugi.Value = VMath.Sum(Krugi.Value, 1);
        __logger.Log("nukpfvX}2$k(k|=_t|7U");
        Collection.Get(18).Deactivate();
        __logger.Log("1_=a~}Ps:2j=q_Sf5r#t");
        Collection.Get(12).Activate();
        __logger.Log("z3gv6EQz:hEjYLl^tw7e");
        CloneManager.DestroyAllClones((Wrapper)Collection.Get(7));
        __logger.Log("U;6vlXus@;P/s4o6qTdX");
        Prokhozhdenie_polukruga.Value = false;
        __logger.Log("I*PuC(Ua,XwW@K5+)]7v");
        if (VCompare.NotEmpty(VCompare.Equals(Krugi.Value, 3)))
        {
          __logger.Log("4$lh50/[|-(!Q)~KELRF");
          Collection.Get(11).SetTextBlockly("Вы прошли! Можете нажать на это сообщение, чтобы вернуться на первую сцену");
          __logger.Log("X6Y5pPX)5ObNW_}nWCA8");
          // Enabling use lets panel 11 raise OnObjectUsed, which Events routes to
          // OnObjectUsedHandler1.
          Collection.Get(11).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>().UsingSetter = Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour.Using.Enabled;
          __logger.Log("bPlOyQT:W7?ovdQ@P5[Q");
          Collection.Get(11).Activate();
          __logger.Log("*=I#JxYF22S=,-8X=_}w");
          Collection.Get(12).Deactivate();
        }
        __logger.Log("O;A)8YT37vlpaJ,NTRaW");
        Taimer.Value = VMath.Sum(Taimer.Value, 6);
      }
      BlocklyLogger.ExitScope(__logger);
      yield break;

    }

    /// <summary>
    /// Waits one frame, then loads the scene with the given id.
    /// </summary>
    private IEnumerator OnObjectUsedHandler1(object hand, Wrapper sender)
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("yd4su%hl/xYv?m@Qp)s{");
      __logger.Log("iKc;;MNvl_Dq[Y#q7Z+%");
      yield return null;
      Scene.Load("1fdff3bd-2f98-48ed-baae-4f665becba96");
      BlocklyLogger.ExitScope(__logger);

    }

    /// <summary>
    /// The counter starts at 0, so the wait loop never runs and preparation finishes after yielding
    /// true once.
    /// </summary>
    protected override IEnumerator PrepareScene()
    {
      int runningCoroutinesCounter = 0;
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
    /// Handlers are subscribed before the initializers start, so initializer 1's Taimer = 0 fires
    /// the Taimer handler. That change is not 0 → 60, so it starts no countdown.
    /// </summary>
    protected override void Setup()
    {
      Taimer.ValueChanged += OnValueChanged__Taimer;
      Krugi.ValueChanged += OnValueChanged__Krugi;
      Prokhozhdenie_kontrolnoi_tochki.ValueChanged += OnValueChanged__Prokhozhdenie_kontrolnoi_tochki;
      Put.ValueChanged += OnValueChanged__Put;
      Prokhozhdenie_polukruga.ValueChanged += OnValueChanged__Prokhozhdenie_polukruga;
      Konus.ValueChanged += OnValueChanged__Konus;
      Spisok_klonov.ValueChanged += OnValueChanged__Spisok_klonov;
      StartCoroutine(__Setup_CoroutineLogicVariableInitializer_0());
      StartCoroutine(__Setup_CoroutineLogicVariableInitializer_1());
      StartCoroutine(__Setup_CoroutineLogicVariableInitializer_2());
      StartCoroutine(__Setup_CoroutineLogicVariableInitializer_3());
      StartCoroutine(__Setup_CoroutineLogicVariableInitializer_4());
    }

    /// <summary>
    /// Zone handlers go on objects 13, 16 and 19 and the use handler on panel 11. Collision-start
    /// handlers pair objects 6 and 7 with every object in Collection.All.
    /// </summary>
    protected override void Events()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("WoWoU2kp!$~(3|1ij)L;");
      __logger.Log("fcXI+x)7JMI|dMtXAjP]");
      LogicUtils.AddEventHandler(this, Collection.Get(13), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler1));
      __logger.Log("|Q7=tT9WqbL-ojp5~ap%");
      LogicUtils.AddEventHandler(this, Collection.Get(16), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler2));
      __logger.Log("J,;sa`R[AGxG-|7ubz*?");
      LogicUtils.AddEventHandler(this, Collection.Get(11).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler1));
      __logger.Log("XT4F.AH@7TsJ)1D?%KU]");
      LogicUtils.AddEventHandler(this, Collection.Get(19), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler3));
      Varwin.Public.CollisionDispatcher.AddCollisionStartHandler(
           (Wrapper)Collection.Get(6), (DynamicWrapperCollection)Collection.All, new Varwin.Public.CollisionDispatcher.CollisionHandler(CollisionHandler1));
      Varwin.Public.CollisionDispatcher.AddCollisionStartHandler(
           (Wrapper)Collection.Get(7), (DynamicWrapperCollection)Collection.All, new Varwin.Public.CollisionDispatcher.CollisionHandler(CollisionHandler2));
      BlocklyLogger.ExitScope(__logger);
    }
    private System.Collections.IEnumerator __Setup_CoroutineLogicVariableInitializer_0()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope(";}k1EfmxB1Dm9Mq0+t]H");
      __logger.Log("./@9kA1dQiOi(q30?I:.");
      // Turns gravity off for object 2.
      Collection.Get(2).GravitySetter = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.Gravity.GravityOff");
      BlocklyLogger.ExitScope(__logger);
      yield return null;
    }

    private System.Collections.IEnumerator __Setup_CoroutineLogicVariableInitializer_1()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("dwe.`kG3j/[Z`[x_!SbC");
      __logger.Log("IW)Tmw(.)%:Q8!HxRmJ4");
      __logger.Log("gXVt--KUp8(%yCa%-w8P");
      // Krugi 0 and Taimer 0 are the starting conditions that zone 13 uses to begin a fresh
      // 60-second run. The lists start empty and the half flag starts cleared.
      Krugi.Value = 0;
      __logger.Log("#^Oy1Oc:+I?-5(no}X#L");
      Taimer.Value = 0;
      __logger.Log("YkbKb?XG,F};8h{h4+NX");
      Put.Value = new System.Collections.Generic.List<object>();
      __logger.Log("n@?30i#D]4Y!6yY+JkSS");
      Spisok_klonov.Value = new System.Collections.Generic.List<object>();
      __logger.Log("TB(DMX@~lO+X#xM=/@iE");
      Prokhozhdenie_polukruga.Value = false;
      __logger.Log("cc#2b_8LN4zIU~D%7mF8");
      Collection.Get(11).SetTextBlockly("Вам нужно пройти испытание на время, проехав по всем контрольным точкам (монеты и зоны на полу), не задев конусы");
      BlocklyLogger.ExitScope(__logger);
      yield return null;
    }

    private System.Collections.IEnumerator __Setup_CoroutineLogicVariableInitializer_2()
    {
      // Only opens and closes a logger scope.
      BlocklyLogger.ExitScope(BlocklyLogger.EnterScope("W9XfoG1CzrS!Mjwi5-FA"));
      yield return null;

    }

    private System.Collections.IEnumerator __Setup_CoroutineLogicVariableInitializer_3()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("P{,/G4Iw1CXS#s^E{ui5");
      __logger.Log("(kKe(BVV0-1l52RpDh0P");
      // Hides the cursor for object 2.
      Collection.Get(2).CursorIsVisible = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.SwitchStateTypes.Disabled");
      BlocklyLogger.ExitScope(__logger);
      yield return null;
    }

    private System.Collections.IEnumerator __Setup_CoroutineLogicVariableInitializer_4()
    {
      IBlocklyLogger __logger = BlocklyLogger.EnterScope("pTg{oh~yiwrv{lb3BY4r");
      __logger.Log("H`+Frg+4bbFz]bBhgj!]");
      Collection.Get(2).CursorIsVisible = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.SwitchStateTypes.Disabled");
      BlocklyLogger.ExitScope(__logger);
      yield return null;
    }
  }
}
