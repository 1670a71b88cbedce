/*
 * Connects the module's input signals to its user-event functions and runs its startup code. Each
 * handler casts the event info to SignalEventArgs and opens an execution context from it. Most
 * handlers then read which element of an input array fired and pass that index to the matching
 * F-prefixed function. Errors go to ObjectCatchHandler, and ObjectFinallyHandler runs on every
 * exit. FunctionMain sets INITBUSY to 1 and fills the two circuit filter arrays with 1, and
 * CIRCUIT_COLOR_FB__DOLLAR__ changes are ignored while INITBUSY is nonzero.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_TEST_30_NS
{


public partial class UserModuleClass_TEST_30_NS
{
    /// <summary>
    /// Runs FSETGLOBAL_USEREVENT on a push of SETGLOBALCOLOUR_BUT; unlike the other button
    /// handlers, it reads no array index.
    /// </summary>
    object SETGLOBALCOLOUR_BUT_OnPush_21(object __EventInfo__) // Handles SETGLOBALCOLOUR_BUT.OnPush
    {
        //SIGNAL EVENT HANDLER

        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            // The context created here is passed to every function this handler calls.
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            
            // SourceCodeLine is updated before each statement to mark which source line is running
            // when an exception occurs.
            __context__.SourceCodeLine = 1872;
            FSETGLOBAL_USEREVENT ( __context__ ) ;
            
        
        }
        catch (System.Exception __exception__)
            {
            // Exceptions are handed to ObjectCatchHandler rather than thrown out of the handler.
            ObjectCatchHandler(__exception__);
            }
        finally
        {
            // Runs on both normal and exception exit, with the same event args given to
            // SplusThreadStartCode.
            ObjectFinallyHandler(__SignalEventArg__);
            }
        return this;
        
    }
    
object CIRCUIT_COLOR_BUT_OnPush_22(object __EventInfo__) // Handles CIRCUIT_COLOR_BUT.OnPush
{
    ushort I = 0;
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1878;
        // GetLastModifiedArrayIndex returns the index of the CIRCUIT_COLOR_BUT element that was
        // pushed. It is cast to ushort and passed on unchanged.
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1879;
        FCOLORCHANGE_USEREVENT ( __context__ , (ushort)( I )) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

object CIRCUITS_INCLUDE_GROUP_BUT_OnPush_23(object __EventInfo__) // Handles CIRCUITS_INCLUDE_GROUP_BUT.OnPush
{
    ushort I = 0;
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1884;
        // Uses the same index lookup, so each CIRCUITS_INCLUDE_GROUP_BUT element reaches
        // FGROUP_INCLUDE_USEREVENT with its own index.
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1885;
        FGROUP_INCLUDE_USEREVENT ( __context__ , (ushort)( I )) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

object COLOR_PICKER_IN__DOLLAR___OnChange_24(object __EventInfo__) // Handles COLOR_PICKER_IN__DOLLAR__.OnChange
{
    
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1891;
        // Passes the whole COLOR_PICKER_IN__DOLLAR__ value and involves no array index, since this
        // input is a single signal.
        FCOLORCHANGE_PICKEREVENT (  __context__ , COLOR_PICKER_IN__DOLLAR__ ) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

object CIRCUIT_COLOR_FB__DOLLAR___OnChange_25(object __EventInfo__) // Handles CIRCUIT_COLOR_FB__DOLLAR__.OnChange
{
    ushort I = 0;
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1897;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1899;
        // Drops feedback changes while INITBUSY is nonzero. FunctionMain sets it to 1 at startup,
        // so values arriving then never reach FCOLORCHANGE_CIRCUITEVENT.
        if ( Functions.TestForTrue  ( ( Functions.Not( INITBUSY ))  ) ) 
            { 
            __context__.SourceCodeLine = 1899;
            // Sends both the index and the current value at that index. For example, a change on
            // element 4 sends 4 and CIRCUIT_COLOR_FB__DOLLAR__[4].
            FCOLORCHANGE_CIRCUITEVENT ( __context__ , (ushort)( I ), CIRCUIT_COLOR_FB__DOLLAR__[ I ] ) ; 
            } 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

object ZONE_SELECT_BUT_OnPush_26(object __EventInfo__) // Handles ZONE_SELECT_BUT.OnPush
{
    ushort I = 0;
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1905;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1906;
        // FZONESELECTTOGGLE receives the index of the ZONE_SELECT_BUT element that was pushed.
        FZONESELECTTOGGLE (  __context__ , (ushort)( I )) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

object RESTORE_ARCHIVE_BUT_OnPush_27(object __EventInfo__) // Handles RESTORE_ARCHIVE_BUT.OnPush
{
    ushort I = 0;
    
    
    //SIGNAL EVENT HANDLER
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1911;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1912;
        // The pushed RESTORE_ARCHIVE_BUT index is the only argument passed to FRECALLARCHIVE
        // besides the context.
        FRECALLARCHIVE ( __context__ , (ushort)( I )) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
        }
    return this;
    
}

/// <summary>
/// Startup entry point of the module. It opens its context without event args because no signal
/// starts it.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 1918;
        // Set before the arrays are filled, so circuit color feedback is ignored from the start.
        INITBUSY = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1919;
        // SetArray writes 1 into every element of GICIRCUITFILTERZONE, and GICIRCUITFILTERTYPE
        // gets the same on the next line.
        Functions.SetArray ( ref GICIRCUITFILTERZONE , (ushort)( 1 )) ; 
        __context__.SourceCodeLine = 1920;
        Functions.SetArray ( ref GICIRCUITFILTERTYPE , (ushort)( 1 )) ; 
        
        
    }
    catch (System.Exception __exception__)
        {
        ObjectCatchHandler(__exception__);
        }
    finally
    {
        // Called without event args, matching SplusFunctionMainStartCode.
        ObjectFinallyHandler();
        }
    // Returns the object it was given rather than this.
    return __obj__;
    
}

}

}
