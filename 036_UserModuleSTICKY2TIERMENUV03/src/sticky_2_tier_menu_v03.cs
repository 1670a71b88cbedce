/*
 * Drives a two-tier menu of eight main items, each with eight sub pages: a bank of eight main-page
 * status outputs and a bank of 64 sub-page status outputs, each cleared before one slot is raised.
 * Analog requests and log-in go through FSELECTMENUITEM, which records the choice, posts feedback
 * and passes a flattened page number to FSETSUBPAGE. FSETSUBPAGE then uses FSETMAINPAGE to pick
 * main page 2 (sub page showing) or 1 (none). GIPAGEFORMENU remembers the last sub page chosen
 * under each main item, so going back to that item reopens it. LogosSplusInitialize builds the
 * arrays and wires the handlers; FunctionMain then seeds every remembered sub page to 1 and shows
 * main page 4.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_STICKY_2_TIER_MENU_V03
{
    public partial class UserModuleClass_STICKY_2_TIER_MENU_V03 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
            
            
            
        }
        
/// <summary>
/// Wraps the event so each bool result comes back as 1 or 0, the integer form the rest of the
/// module tests.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps the mutex the same way: WaitForMutex returns 1 when the mutex was taken and 0 when it was
/// not.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
}
}

namespace UserModule_STICKY_2_TIER_MENU_V03
{
    public partial class UserModuleClass_STICKY_2_TIER_MENU_V03 : SplusObject
    {
        #region Constants
        
        /// <summary>
        /// Slot numbers for each signal kind are counted separately. The eight show buttons take
        /// digital inputs 3 through 10.
        /// </summary>
        const uint LOG_IN_REQ__DigitalInput__ = 0;
        const uint LOG_OUT_REQ__DigitalInput__ = 1;
        const uint INIT_COMPLETE__DigitalInput__ = 2;
        const uint MAINPAGE_SHOW_BUT__DigitalInput__ = 3;
        const uint CURRENT_USER_MAINMENU_ITEM_REQ__AnalogSerialInput__ = 0;
        const uint MAINMENU_ITEM_REQ__AnalogSerialInput__ = 1;
        const uint SUBMENU_ITEM_REQ__AnalogSerialInput__ = 2;
        const uint MAINPAGE_OUT_STS__DigitalOutput__ = 0;
        /// <summary>
        /// Sub-page outputs start at 8 because the eight main-page outputs take digital outputs 0
        /// through 7, so the 64 sub pages use 8 through 71.
        /// </summary>
        const uint SUBPAGE_OUT_STS__DigitalOutput__ = 8;
        const uint MAINMENU_ITEM_FB__AnalogSerialOutput__ = 0;
        const uint SUBMENU_ITEM_FB__AnalogSerialOutput__ = 1;
        
        #endregion
        
        
        #region Delegates
        
        
        #endregion
        
        #region DigitalInput
        
        DigitalInput LOG_IN_REQ;
        DigitalInput LOG_OUT_REQ;
        DigitalInput INIT_COMPLETE;
        InOutArray<DigitalInput> MAINPAGE_SHOW_BUT;
        
        #endregion
        
        #region AnalogSerialInput
        
        AnalogInput CURRENT_USER_MAINMENU_ITEM_REQ;
        AnalogInput MAINMENU_ITEM_REQ;
        AnalogInput SUBMENU_ITEM_REQ;
        
        #endregion
        
        #region DigitalOutput
        
        InOutArray<DigitalOutput> MAINPAGE_OUT_STS;
        InOutArray<DigitalOutput> SUBPAGE_OUT_STS;
        
        #endregion
        
        #region AnalogSerialOutput
        
        AnalogOutput MAINMENU_ITEM_FB;
        AnalogOutput SUBMENU_ITEM_FB;
        
        #endregion
        
        #region IntegerParameters
        
        #endregion
        
        #region StringParameters
        
        #endregion
        
        #region ULongParameters
        
        #endregion
        
        
        #region Global Variables
        
        /// <summary>
        /// Holds the main page raised last, so a repeat request for the same page can be skipped.
        /// </summary>
        ushort GIACTIVEMAINPAGE = 0;
        /// <summary>
        /// Holds the flattened sub page (1..64) raised last; 0 means no sub page is showing.
        /// </summary>
        ushort GIACTIVESUBPAGE = 0;
        /// <summary>
        /// Holds the main item chosen last, 0 until the first choice. Sub-menu requests are ignored
        /// while it is 0.
        /// </summary>
        ushort GIMENU1SELECTED = 0;
        /// <summary>
        /// Indexed directly by main item number 1..8, each entry holding the sub page last opened
        /// under that item.
        /// </summary>
        ushort[] GIPAGEFORMENU;
        SplusNVRAM _SplusNVRAM = null;
        
        #endregion
        
        
        #region Functions
        
        /// <summary>
        /// Raises the status output for one main page and drops the others. Called by FSETSUBPAGE,
        /// the show buttons, INIT_COMPLETE and FunctionMain.
        /// </summary>
        void FSETMAINPAGE (  SplusExecutionContext __context__, ushort IPAGE)
        {
            __context__.SourceCodeLine = 73;
            // A request for the page already active does nothing. Page 0 always passes the guard,
            // so a request for 0 is never skipped.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( GIACTIVEMAINPAGE != IPAGE ))  || Functions.TestForTrue ( Functions.BoolToInt ( IPAGE == 0 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 75;
                GIACTIVEMAINPAGE = (ushort) ( IPAGE ) ; 
                __context__.SourceCodeLine = 76;
                // All outputs are lowered before the new one is raised, so the previous page's
                // output cannot stay high beside it.
                Functions.SetArray (  MAINPAGE_OUT_STS , (int)( 0) ) ; 
                __context__.SourceCodeLine = 78;
                MAINPAGE_OUT_STS[ IPAGE ] . Value = (ushort) ( 1 ) ; 
                } 
            
            }
            
        /// <summary>
        /// Takes a flattened sub page, or 0 for none, and keeps the main page in step with it.
        /// </summary>
        void FSETSUBPAGE (  SplusExecutionContext __context__, ushort IPAGE)
        {
            __context__.SourceCodeLine = 84;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( GIACTIVESUBPAGE != IPAGE ))  || Functions.TestForTrue ( Functions.BoolToInt ( IPAGE == 0 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 86;
                GIACTIVESUBPAGE = (ushort) ( IPAGE ) ; 
                __context__.SourceCodeLine = 87;
                Functions.SetArray (  SUBPAGE_OUT_STS , (int)( 0) ) ; 
                __context__.SourceCodeLine = 89;
                // A nonzero sub page is shown on main page 2. Page 0 lowers every sub output and
                // returns to main page 1.
                if ( Functions.TestForTrue  ( ( GIACTIVESUBPAGE )  ) ) 
                    { 
                    __context__.SourceCodeLine = 91;
                    // The main page is switched before the sub-page output goes high.
                    FSETMAINPAGE (  __context__ , (ushort) ( 2 ) ) ; 
                    __context__.SourceCodeLine = 92;
                    SUBPAGE_OUT_STS[ IPAGE ] . Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 96;
                    FSETMAINPAGE (  __context__ , (ushort) ( 1 ) ) ; 
                    } 
                
                } 
            
            }
            
        /// <summary>
        /// Applies a main item and sub item pair: records both, echoes them on the feedback
        /// outputs, then shows the matching sub page.
        /// </summary>
        void FSELECTMENUITEM (  SplusExecutionContext __context__, ushort IMENU1, ushort IMENU2)
        {
            ushort ITEMP = 0;
            
            
            __context__.SourceCodeLine = 104;
            GIMENU1SELECTED = (ushort) ( IMENU1 ) ; 
            __context__.SourceCodeLine = 105;
            // This store makes the menu sticky: the next plain request for IMENU1 reopens IMENU2.
            GIPAGEFORMENU [ IMENU1] = (ushort) ( IMENU2 ) ; 
            __context__.SourceCodeLine = 106;
            // Flattens the pair into 1..64, eight slots per main item. For example, main 3 and sub
            // 5 give (3-1)*8+5 = 21, and main 8 and sub 8 give 64, the last slot.
            ITEMP = (ushort) ( (IMENU1 - 1) * 8 + IMENU2 ) ; 
            __context__.SourceCodeLine = 108;
            MAINMENU_ITEM_FB  .Value = (ushort) ( IMENU1 ) ; 
            __context__.SourceCodeLine = 109;
            SUBMENU_ITEM_FB  .Value = (ushort) ( IMENU2 ) ; 
            __context__.SourceCodeLine = 111;
            FSETSUBPAGE (  __context__ , (ushort) ( ITEMP ) ) ; 
            
            }
            
        #endregion
        
        
        #region Event Handlers
        
        /// <summary>
        /// A main-menu request picks the item and reopens the sub page last remembered for it,
        /// which is 1 until another is chosen. Values outside 1..8 are ignored.
        /// </summary>
        object MAINMENU_ITEM_REQ_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 118;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (MAINMENU_ITEM_REQ  .UshortValue > 0) && (MAINMENU_ITEM_REQ  .UshortValue <= 8) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 120;
                    FSELECTMENUITEM (  __context__ , (ushort) ( MAINMENU_ITEM_REQ  .UshortValue ) ,  (ushort) ( GIPAGEFORMENU[ MAINMENU_ITEM_REQ  .UshortValue ] ) ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// A sub-menu request keeps the current main item and replaces the sub page remembered for it.
    /// </summary>
    object SUBMENU_ITEM_REQ_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 126;
            // The 1..8 range keeps the flattened page inside the row of the main menu already
            // chosen, and there must be one.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (SUBMENU_ITEM_REQ  .UshortValue > 0) && (SUBMENU_ITEM_REQ  .UshortValue <= 8) && (GIMENU1SELECTED > 0) ))  ) ) 
                { 
                __context__.SourceCodeLine = 128;
                FSELECTMENUITEM (  __context__ , (ushort) ( GIMENU1SELECTED ) ,  (ushort) ( SUBMENU_ITEM_REQ  .UshortValue ) ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sub page 0 always gets past the guard in FSETSUBPAGE. It lowers every sub-page output and
/// returns to main page 1. GIMENU1SELECTED and the remembered pages are kept, so a later sub-menu
/// request still applies to the last main item.
/// </summary>
object LOG_OUT_REQ_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 134;
        FSETSUBPAGE (  __context__ , (ushort) ( 0 ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object LOG_IN_REQ_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 139;
        // Log-in always opens sub page 1 of the user's main menu and overwrites that menu's
        // remembered sub page with 1. A main menu outside 1..8 opens nothing.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CURRENT_USER_MAINMENU_ITEM_REQ  .UshortValue > 0) && (CURRENT_USER_MAINMENU_ITEM_REQ  .UshortValue <= 8) ))  ) ) 
            { 
            FSELECTMENUITEM (  __context__ , (ushort) ( CURRENT_USER_MAINMENU_ITEM_REQ  .UshortValue ) ,  (ushort) ( 1 ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Button n shows main page n, because the index reported for the array is 1-based. Sub-page
/// outputs and GIACTIVESUBPAGE are left as they are.
/// </summary>
object MAINPAGE_SHOW_BUT_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 144;
        FSETMAINPAGE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Moves to main page 1 once the rest of the system signals it is ready, replacing the page 4 set
/// at start-up.
/// </summary>
object INIT_COMPLETE_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 150;
        FSETMAINPAGE (  __context__ , (ushort) ( 1 ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

#endregion

/// <summary>
/// Runs after LogosSplusInitialize. Every remembered sub page starts at 1, so a main item's first
/// request opens its first sub page.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 157;
        // All nine entries are filled, including index 0, which no menu number reaches.
        Functions.SetArray( ref GIPAGEFORMENU , (ushort) ( 1 )) ; 
        __context__.SourceCodeLine = 158;
        // Page 4 is shown until INIT_COMPLETE or a menu request changes it.
        FSETMAINPAGE (  __context__ , (ushort) ( 4 ) ) ; 
        
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }

/// <summary>
/// Creates the remembered-page table, every input and output with its slot number, and the event
/// handlers. This must all happen before FunctionMain or any event touches them.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Nine entries so main item numbers 1..8 index the table directly, with no offset.
    GIPAGEFORMENU  = new ushort[ 9 ];
    
    
    LOG_IN_REQ = new DigitalInput( LOG_IN_REQ__DigitalInput__, this );
    m_DigitalInputList.Add( LOG_IN_REQ__DigitalInput__, LOG_IN_REQ );
    
    LOG_OUT_REQ = new DigitalInput( LOG_OUT_REQ__DigitalInput__, this );
    m_DigitalInputList.Add( LOG_OUT_REQ__DigitalInput__, LOG_OUT_REQ );
    
    INIT_COMPLETE = new DigitalInput( INIT_COMPLETE__DigitalInput__, this );
    m_DigitalInputList.Add( INIT_COMPLETE__DigitalInput__, INIT_COMPLETE );
    
    MAINPAGE_SHOW_BUT = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        // The arrays are 1-based: element i+1 takes slot 3+i, so button 1 is digital input 3.
        MAINPAGE_SHOW_BUT[i+1] = new DigitalInput( MAINPAGE_SHOW_BUT__DigitalInput__ + i, MAINPAGE_SHOW_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( MAINPAGE_SHOW_BUT__DigitalInput__ + i, MAINPAGE_SHOW_BUT[i+1] );
    }
    
    MAINPAGE_OUT_STS = new InOutArray<DigitalOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        MAINPAGE_OUT_STS[i+1] = new DigitalOutput( MAINPAGE_OUT_STS__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( MAINPAGE_OUT_STS__DigitalOutput__ + i, MAINPAGE_OUT_STS[i+1] );
    }
    
    // Sixty-four outputs, one per pair of eight main items and eight sub items, matching the
    // largest flattened value from FSELECTMENUITEM.
    SUBPAGE_OUT_STS = new InOutArray<DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SUBPAGE_OUT_STS[i+1] = new DigitalOutput( SUBPAGE_OUT_STS__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( SUBPAGE_OUT_STS__DigitalOutput__ + i, SUBPAGE_OUT_STS[i+1] );
    }
    
    CURRENT_USER_MAINMENU_ITEM_REQ = new AnalogInput( CURRENT_USER_MAINMENU_ITEM_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CURRENT_USER_MAINMENU_ITEM_REQ__AnalogSerialInput__, CURRENT_USER_MAINMENU_ITEM_REQ );
    
    MAINMENU_ITEM_REQ = new AnalogInput( MAINMENU_ITEM_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( MAINMENU_ITEM_REQ__AnalogSerialInput__, MAINMENU_ITEM_REQ );
    
    SUBMENU_ITEM_REQ = new AnalogInput( SUBMENU_ITEM_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SUBMENU_ITEM_REQ__AnalogSerialInput__, SUBMENU_ITEM_REQ );
    
    MAINMENU_ITEM_FB = new AnalogOutput( MAINMENU_ITEM_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( MAINMENU_ITEM_FB__AnalogSerialOutput__, MAINMENU_ITEM_FB );
    
    SUBMENU_ITEM_FB = new AnalogOutput( SUBMENU_ITEM_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SUBMENU_ITEM_FB__AnalogSerialOutput__, SUBMENU_ITEM_FB );
    
    
    // Menu requests react to any analog change, while log-in, log-out, the show buttons and
    // INIT_COMPLETE react only to a rising push. All eight show buttons share one handler, which
    // tells them apart by the array index.
    MAINMENU_ITEM_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( MAINMENU_ITEM_REQ_OnChange_0, false ) );
    SUBMENU_ITEM_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( SUBMENU_ITEM_REQ_OnChange_1, false ) );
    LOG_OUT_REQ.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOG_OUT_REQ_OnPush_2, false ) );
    LOG_IN_REQ.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOG_IN_REQ_OnPush_3, false ) );
    for( uint i = 0; i < 8; i++ )
        MAINPAGE_SHOW_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MAINPAGE_SHOW_BUT_OnPush_4, false ) );
        
    INIT_COMPLETE.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_COMPLETE_OnPush_5, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // The NVRAM structure declares no members, so nothing in the menu state is kept across
    // restarts.
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_STICKY_2_TIER_MENU_V03 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
}
}
