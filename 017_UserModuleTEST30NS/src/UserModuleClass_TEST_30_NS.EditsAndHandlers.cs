/*
 * Carries the color-picker flow, preset naming and saving through an on-screen keyboard, and the
 * event handlers that tie panel signals to the module's routines. A color edit takes two calls.
 * FCOLORCHANGE_USEREVENT stores the chosen target in GICOLORPICKERIDX (and, for groups, the list
 * slot in GIGROUPCOLOUPICKERINDEX). FCOLORCHANGE_PICKEREVENT later reads those fields to route the
 * returned hex string, so the user event must come first. Preset editing shares GI_PRESETSELECTED
 * and GSPRESETEDITEDNAME across FEDITPRESET, FKEYBOARDEDIT and the confirm and discard buttons.
 * Every handler opens an execution context, delegates, and sends exceptions to ObjectCatchHandler.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron;
using System.Collections.Generic;

namespace UserModule_TEST_30_NS
{
    public partial class UserModuleClass_TEST_30_NS : SplusObject
    {
        
        
        /// <summary>
        /// Opens the color picker for the visible-list slot IINDEX. It records which circuit or
        /// group the picker is editing, so the later picker result can be routed by
        /// FCOLORCHANGE_PICKEREVENT.
        /// </summary>
        private void FCOLORCHANGE_USEREVENT (SplusExecutionContext __context__, ushort IINDEX)
            { 
            ushort ICIRCUITID = 0;
            
            __context__.SourceCodeLine = 1525;
            // Converts the on-screen slot into the ID stored for that slot. Every later lookup in
            // this method uses that ID, not the slot.
            ICIRCUITID = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1529;
            // Groups get a fixed request string and no type update. The slot is also stored,
            // because the picker event writes the group's feedback string back to that same slot.
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , ICIRCUITID ))  ) ) 
                { 
                __context__.SourceCodeLine = 1532;
                // The same literal is used below when a circuit has no usable stored color, so
                // groups always start the picker from that value.
                COLOR_PICKER_REQ__DOLLAR__  .UpdateValue ( "#1000000000"  ) ; 
                __context__.SourceCodeLine = 1533;
                GICOLORPICKERIDX = (ushort) ( ICIRCUITID ) ; 
                __context__.SourceCodeLine = 1534;
                // Only the group branch sets this field. A non-group edit leaves the previous
                // value in place, and the picker event reads it only on the group path.
                GIGROUPCOLOUPICKERINDEX = (ushort) ( IINDEX ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1552;
                // The circuit's RGB type goes out before the color request.
                COLOR_PICKER_TYPE__DOLLAR__  .UpdateValue ( LC_ENG_Json . LC_Engine . Circuits[ ICIRCUITID ] . sRgbtype  ) ; 
                __context__.SourceCodeLine = 1556;
                // Byte(..., 1) reads the first character of the stored hex string. 35 is the ASCII
                // code of '#'. A stored value such as "#FF8800" is forwarded as is, while an empty
                // or differently formatted value falls back to the fixed literal.
                if ( Functions.TestForTrue  ( ( Byte( LC_ENG_Json . LC_Engine . Circuits[ ICIRCUITID ] . sState_RGBHex , (int)( 1 ) ) != 35)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1558;
                    COLOR_PICKER_REQ__DOLLAR__  .UpdateValue ( "#1000000000"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1562;
                    COLOR_PICKER_REQ__DOLLAR__  .UpdateValue ( LC_ENG_Json . LC_Engine . Circuits[ ICIRCUITID ] . sState_RGBHex  ) ; 
                    } 
                
                __context__.SourceCodeLine = 1566;
                // Stored last, after the requests are sent; this value is the index the picker
                // event uses into Circuits.
                GICOLORPICKERIDX = (ushort) ( ICIRCUITID ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Receives the hex string chosen in the picker and sends it to whatever
        /// FCOLORCHANGE_USEREVENT last selected: a group's member circuits, a single circuit, or
        /// the global color output when the stored index is 20000.
        /// </summary>
        private void FCOLORCHANGE_PICKEREVENT (SplusExecutionContext __context__, CrestronString SHEX )
            { 
            ushort ICOLORPICKERIDX = 0;
            ushort ICIRCUITID = 0;
            ushort ICOUNTER = 0;
            ushort VL_GROUPINDEXIN = 0;
            ushort VL_COUNTER = 0;
            
            
            __context__.SourceCodeLine = 1579;
            ICOLORPICKERIDX = (ushort) ( GICOLORPICKERIDX ) ; 
            __context__.SourceCodeLine = 1580;
            // Group indices are stored with an offset of 10000. For example, 10003 gives group 3.
            // The value is computed before the group test and used only inside the group branch;
            // as a ushort, a stored value below 10000 wraps around (5 becomes 55541).
            VL_GROUPINDEXIN = (ushort) ( (ICOLORPICKERIDX - 10000) ) ; 
            __context__.SourceCodeLine = 1582;
            // The test uses the offset value, the same one FISGROUP checked in the user event.
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , ICOLORPICKERIDX ))  ) ) 
                { 
                __context__.SourceCodeLine = 1585;
                // These constant-true conditions make the Print diagnostics run on every call.
                if ( Functions.TestForTrue  ( ( 1 )  ) ) 
                    {
                    __context__.SourceCodeLine = 1585;
                    Print( "Group Master  Index : {0:d} \r\n", (short)VL_GROUPINDEXIN) ; 
                    }
                
                __context__.SourceCodeLine = 1587;
                if ( Functions.TestForTrue  ( ( 1 )  ) ) 
                    {
                    __context__.SourceCodeLine = 1587;
                    Print( "Number of Visible Circuits  Index : {0:d} \r\n", (short)LC_ENG_Json . LC_Engine . LightingGroups[ VL_GROUPINDEXIN ] . iNumCircuitsVisible) ; 
                    }
                
                __context__.SourceCodeLine = 1591;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                // The end bound is the group's iNumCircuitsVisible, and the loop is inclusive. A
                // count of 3 visits positions 0, 1, 2 and 3, so iCircuitsVisible is read at the
                // count as well.
                ushort __FN_FOREND_VAL__1 = (ushort)( LC_ENG_Json . LC_Engine . LightingGroups[ VL_GROUPINDEXIN ] . iNumCircuitsVisible ) ;
                int __FN_FORSTEP_VAL__1 = (int)1;  
                // The step is fixed at +1, so only the first half of the conditional applies and
                // the loop stops once VL_COUNTER passes the end value.
                for ( VL_COUNTER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (VL_COUNTER  >= __FN_FORSTART_VAL__1) && (VL_COUNTER  <= __FN_FOREND_VAL__1) ) : ( (VL_COUNTER  <= __FN_FORSTART_VAL__1) && (VL_COUNTER  >= __FN_FOREND_VAL__1) ) ; VL_COUNTER  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 1594;
                    // ICOUNTER holds the circuit array index taken from the group's visible list
                    // at this position, not a loop count.
                    ICOUNTER = (ushort) ( LC_ENG_Json . LC_Engine . LightingGroups[ VL_GROUPINDEXIN ] . iCircuitsVisible[ VL_COUNTER ] ) ; 
                    __context__.SourceCodeLine = 1595;
                    if ( Functions.TestForTrue  ( ( 1 )  ) ) 
                        {
                        __context__.SourceCodeLine = 1595;
                        // The value printed is the loop position VL_COUNTER.
                        Print( "Circuit ID : {0:d} \r\n", (short)VL_COUNTER) ; 
                        }
                    
                    __context__.SourceCodeLine = 1598;
                    // Only members flagged iIncludeInControlGroup receive the group color.
                    // Circuits that were individually recolored (see the else branch below, which
                    // clears this flag) keep their own color.
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json . LC_Engine . Circuits[ LC_ENG_Json . LC_Engine . LightingGroups[ VL_GROUPINDEXIN ] . iCircuitsVisible[ VL_COUNTER ] ] . iIncludeInControlGroup)  ) ) 
                        { 
                        __context__.SourceCodeLine = 1601;
                        // The request output is indexed by the circuit's iId, not by its array
                        // index, so the array slot is translated through the circuit record first.
                        ICIRCUITID = (ushort) ( LC_ENG_Json . LC_Engine . Circuits[ ICOUNTER ] . iId ) ; 
                        __context__.SourceCodeLine = 1605;
                        CIRCUIT_RGB_REQ [ ICIRCUITID]  .UpdateValue ( SHEX  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 1591;
                    }
                
                __context__.SourceCodeLine = 1622;
                // The group's own feedback string is updated on the visible-list slot remembered
                // by the user event. This step runs after all member requests have gone out.
                CIRCUIT_RGB_STR__DOLLAR__ [ GIGROUPCOLOUPICKERINDEX]  .UpdateValue ( SHEX  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1626;
                // Index 20000 sends the color to the global output and touches no circuit data.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOLORPICKERIDX == 20000))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1629;
                    GLOBAL_COLOUR_OUT__DOLLAR__  .UpdateValue ( SHEX  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1633;
                    // In the single-circuit case, GICOLORPICKERIDX is an index into Circuits, and
                    // the request goes out on that circuit's iId.
                    ICIRCUITID = (ushort) ( LC_ENG_Json . LC_Engine . Circuits[ GICOLORPICKERIDX ] . iId ) ; 
                    __context__.SourceCodeLine = 1637;
                    CIRCUIT_RGB_REQ [ ICIRCUITID]  .UpdateValue ( SHEX  ) ; 
                    __context__.SourceCodeLine = 1641;
                    // Clearing this flag takes the circuit out of later group color broadcasts in
                    // the loop above.
                    LC_ENG_Json . LC_Engine . Circuits[ GICOLORPICKERIDX ] . iIncludeInControlGroup = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1642;
                    // The owning group is found by name through fGetGroupId, and its
                    // iControlsGrouped is set to 2 once one of its circuits has its own color.
                    LC_ENG_Json . LC_Engine . LightingGroups[ LC_ENG_Json.LC_Engine.fGetGroupId( LC_ENG_Json . LC_Engine . Circuits[ GICOLORPICKERIDX ] . sGroupName ) ] . iControlsGrouped = (ushort) ( 2 ) ; 
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Applies a color reported for circuit ICIRCUITID. It stores the hex string in the circuit
        /// record, then mirrors it to the panel when the circuit currently occupies an on-screen
        /// slot.
        /// </summary>
        private void FCOLORCHANGE_CIRCUITEVENT (SplusExecutionContext __context__, ushort ICIRCUITID , CrestronString SHEX )
            { 
            short IRBINDEX = 0;
            
            
            __context__.SourceCodeLine = 1656;
            // giIndexForCircuitId maps circuit IDs to array indices. A result of -1 means the ID
            // has no circuit, and then nothing is changed.
            IRBINDEX = (short) ( LC_ENG_Json.LC_Engine.giIndexForCircuitId[ ICIRCUITID ]) ; 
            __context__.SourceCodeLine = 1659;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IRBINDEX != Functions.ToSignedLongInteger( -(1) )))  ) ) 
                { 
                __context__.SourceCodeLine = 1662;
                // Stores the string so a later FCOLORCHANGE_USEREVENT can preload the picker with
                // it. That call checks the stored value for a leading '#'.
                LC_ENG_Json . LC_Engine . Circuits[ IRBINDEX ] . sState_RGBHex = ((object)SHEX).ToString() ; 
                __context__.SourceCodeLine = 1665;
                // An on-screen index of 0 means the circuit is not shown, and values above 100 are
                // ignored. Only slots 1 to 100 receive the string.
                if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt (GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] < 101))  ) ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] != 0 ) )  )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1669;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1671;
                        CIRCUIT_RGB_STR__DOLLAR__ [ GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]]  .UpdateValue ( SHEX  ) ; 
                        } 
                    
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Opens the keyboard to edit a scene name. With SEDITTEXT "Kitchen" the bus gets
        /// "&lt;21-Edit Scene Name-Kitchen&gt;". The two-digit type 21 is what FKEYBOARDEDIT checks
        /// for on the returned string.
        /// </summary>
        private void FSTARTSCENENAMEEDIT (SplusExecutionContext __context__, CrestronString SEDITTEXT )
            { 
            
            __context__.SourceCodeLine = 1681;
            // {0:d2} pads the type to two digits and the fields are joined with '-'. The angle
            // brackets mark the ends of the message; the reply parser relies on them.
            MakeString ( KEYBOARD_BUS_OUT__DOLLAR__ , "<{0:d2}-{1}-{2}>", (short)21, "Edit Scene Name", SEDITTEXT) ; 
            
            }
            
        /// <summary>
        /// Builds the default name for a preset that has none. Preset 4 gives "Scene 4". The result
        /// string holds up to 128 characters.
        /// </summary>
        private CrestronString FGETNEWPRESETNAME (SplusExecutionContext __context__, ushort IPRESET )
            { 
            CrestronString SRESULT;
            SRESULT  = new CrestronString( 128, this );
            
            
            __context__.SourceCodeLine = 1687;
            MakeString ( SRESULT , "Scene {0:d}", (ushort)IPRESET) ; 
            __context__.SourceCodeLine = 1688;
            return ( SRESULT ) ; 
            
            }
            
        /// <summary>
        /// Sets the name being edited and shows it on the panel. It also recomputes whether saving
        /// is allowed.
        /// </summary>
        private void FSETEDITEDNAME (SplusExecutionContext __context__, CrestronString SNAME )
            { 
            
            __context__.SourceCodeLine = 1693;
            GSPRESETEDITEDNAME  .UpdateValue ( SNAME  ) ; 
            __context__.SourceCodeLine = 1694;
            PRESET_EDITNAME_STR__DOLLAR__  .UpdateValue ( GSPRESETEDITEDNAME  ) ; 
            __context__.SourceCodeLine = 1695;
            // Save is enabled only when the name is non-empty and a preset is selected
            // (GI_PRESETSELECTED > 0). If either is missing, the output is 0.
            SAVE_ENABLE_EN  .Value = (ushort) ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt ( Functions.Length( GSPRESETEDITEDNAME ) > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( GI_PRESETSELECTED > 0 ) ) ) ) ; 
            
            }
            
        /// <summary>
        /// Starts editing preset IPRESET. It loads the preset's stored name, or the default name if
        /// there is none, marks the preset as selected, and updates the save feedback and enable
        /// outputs.
        /// </summary>
        private void FEDITPRESET (SplusExecutionContext __context__, ushort IPRESET )
            { 
            CrestronString STESTNAME;
            STESTNAME  = new CrestronString( 128, this );
            
            
            __context__.SourceCodeLine = 1701;
            STESTNAME  .UpdateValue ( PRESETS [ IPRESET] . SNAME  ) ; 
            __context__.SourceCodeLine = 1703;
            // An empty stored name is replaced, for example with "Scene 7" for preset 7, so the
            // edit field never starts blank.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STESTNAME == ""))  ) ) 
                { 
                __context__.SourceCodeLine = 1705;
                STESTNAME  .UpdateValue ( FGETNEWPRESETNAME (  __context__ , (ushort)( IPRESET ))  ) ; 
                } 
            
            __context__.SourceCodeLine = 1708;
            // The preset must be selected before FSETEDITEDNAME runs, because that method checks
            // GI_PRESETSELECTED when it decides whether saving is enabled.
            GI_PRESETSELECTED = (ushort) ( IPRESET ) ; 
            __context__.SourceCodeLine = 1709;
            PRESET_SAVE_FB  .Value = (ushort) ( GI_PRESETSELECTED ) ; 
            __context__.SourceCodeLine = 1711;
            FSETEDITEDNAME (  __context__ , STESTNAME) ; 
            
            }
            
        /// <summary>
        /// Parses a reply from the keyboard bus. Only strings ending in '&gt;' whose leading number
        /// is 21 are treated as a new scene name. Anything else is ignored.
        /// </summary>
        private void FKEYBOARDEDIT (SplusExecutionContext __context__, CrestronString SEDIT )
            { 
            ushort ITYPE = 0;
            CrestronString STEMP;
            STEMP  = new CrestronString( 128, this );
            
            
            __context__.SourceCodeLine = 1719;
            STEMP  .UpdateValue ( SEDIT  ) ; 
            __context__.SourceCodeLine = 1720;
            // Replies without a closing '>' are dropped before any parsing.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( STEMP, (int)( 1 ) ) == ">"))  ) ) 
                { 
                __context__.SourceCodeLine = 1722;
                // Remove takes everything up to and including the first '-' out of STEMP and
                // returns it, and Atoi reads the number from that part. For "<21-Kitchen>", Remove
                // returns "<21-", ITYPE becomes 21 and STEMP is left as "Kitchen>".
                ITYPE = (ushort) ( Functions.Atoi( Functions.Remove( "-", STEMP ) ) ) ; 
                __context__.SourceCodeLine = 1723;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 21))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1725;
                    // Drops the trailing '>', so "Kitchen>" becomes "Kitchen" before it is set as
                    // the edited name.
                    STEMP  .UpdateValue ( Functions.Left( STEMP, (int)( (Functions.Length( STEMP ) - 1) ) )  ) ; 
                    __context__.SourceCodeLine = 1726;
                    FSETEDITEDNAME (  __context__ , STEMP) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Startup push. It runs the three loaders (circuits, presets, archives) first, then
        /// refreshes the filters and the visible circuit list.
        /// </summary>
        object INIT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1734;
                FLOADCIRCUITS (  __context__  ) ; 
                __context__.SourceCodeLine = 1735;
                FLOADPRESETS (  __context__  ) ; 
                __context__.SourceCodeLine = 1736;
                FLOADARCHIVES (  __context__  ) ; 
                __context__.SourceCodeLine = 1737;
                FUPDATEFILTERS (  __context__  ) ; 
                __context__.SourceCodeLine = 1738;
                FUPDATEVISIBLECIRCUITLIST (  __context__  ) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Each handler returns the module object after the finally block has released the
            // event.
            return this;
            
        }
        
    
        /// <summary>
        /// A change on the read-only enable re-sends the visible circuits without rebuilding the
        /// list.
        /// </summary>
        object CIRCUIT_READONLY_EN_OnChange_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1743;
                FOUTPUTVISIBLECIRCUITS (  __context__  ) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Closes the dropdown through FCLEARDROPDOWN.
        /// </summary>
        object DROPDOWN_CLOSE_BUT_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1747;
                FCLEARDROPDOWN (  __context__  ) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Opens dropdown 1. This handler and the type handler below pass 1 as the second argument
        /// and differ only in the first.
        /// </summary>
        object DROPDOWN_ZONES_BUT_OnPush_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1748;
                FSETDROPDOWN (  __context__ , (ushort)( 1 ), (ushort)( 1 )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Opens dropdown 2 with the same second argument of 1.
        /// </summary>
        object DROPDOWN_TYPE_BUT_OnPush_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1749;
                FSETDROPDOWN (  __context__ , (ushort)( 2 ), (ushort)( 1 )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The toggle button belongs to an array, and the index of the pressed element is what gets
        /// passed on.
        /// </summary>
        object DROPDOWN_TOGGLE_BUT_OnPush_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1750;
                // GetLastModifiedArrayIndex gives the position of the array input that raised this
                // event.
                FDROPDOWNTOGGLE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Toggles grouping mode, shows the new state on the LED, and then rebuilds the visible
        /// list so it reflects the mode.
        /// </summary>
        object CIRCUITS_GROUP_BUT_OnPush_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1754;
                // Not turns 0 into 1 and any non-zero value into 0, so repeated presses alternate
                // between 0 and 1.
                GIGROUPING = (ushort) ( Functions.Not( GIGROUPING ) ) ; 
                __context__.SourceCodeLine = 1755;
                CIRCUITS_GROUP_LED  .Value = (ushort) ( GIGROUPING ) ; 
                __context__.SourceCodeLine = 1756;
                FUPDATEVISIBLECIRCUITLIST (  __context__  ) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The analog value is the preset number to recall.
        /// </summary>
        object PRESET_RECALL_REQ_OnChange_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1762;
                FRECALLPRESET (  __context__ , (ushort)( PRESET_RECALL_REQ  .UshortValue )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The analog value is the preset number passed to FEMAILPRESET.
        /// </summary>
        object PRESET_EMAIL_REQ_OnChange_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1766;
                FEMAILPRESET (  __context__ , (ushort)( PRESET_EMAIL_REQ  .UshortValue )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The analog value selects the preset to edit. FEDITPRESET loads its name and marks it as
        /// selected for a later confirm or discard.
        /// </summary>
        object PRESET_SAVE_REQ_OnChange_9 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1772;
                FEDITPRESET (  __context__ , (ushort)( PRESET_SAVE_REQ  .UshortValue )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Reopens the keyboard with the name currently being edited.
        /// </summary>
        object PRESET_RENAME_BUT_OnPush_10 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1777;
                FSTARTSCENENAMEEDIT (  __context__ , GSPRESETEDITEDNAME) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Saves the selected preset under the edited name, then clears the selection and name and
        /// turns off the save feedback and enable outputs.
        /// </summary>
        object PRESET_CONFIRM_SAVE_BUT_OnPush_11 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1782;
                // With no preset selected (0), the press does nothing and the edit state stays as
                // it is.
                if ( Functions.TestForTrue  ( ( GI_PRESETSELECTED)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1784;
                    FSAVEPRESET (  __context__ , (ushort)( GI_PRESETSELECTED ), GSPRESETEDITEDNAME) ; 
                    __context__.SourceCodeLine = 1785;
                    // The reset happens only after FSAVEPRESET has been given the current index
                    // and name.
                    GI_PRESETSELECTED = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1786;
                    GSPRESETEDITEDNAME  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 1787;
                    PRESET_SAVE_FB  .Value = (ushort) ( GI_PRESETSELECTED ) ; 
                    __context__.SourceCodeLine = 1788;
                    SAVE_ENABLE_EN  .Value = (ushort) ( 0 ) ; 
                    } 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Abandons the edit. It performs the same reset as a confirmed save but does not call
        /// FSAVEPRESET.
        /// </summary>
        object PRESET_DISCARD_SAVE_BUT_OnPush_12 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1794;
                GI_PRESETSELECTED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1795;
                GSPRESETEDITEDNAME  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1796;
                PRESET_SAVE_FB  .Value = (ushort) ( GI_PRESETSELECTED ) ; 
                __context__.SourceCodeLine = 1797;
                SAVE_ENABLE_EN  .Value = (ushort) ( 0 ) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Each change on the keyboard input bus goes to FKEYBOARDEDIT, which ignores replies it
        /// does not recognise.
        /// </summary>
        object KEYBOARD_BUS_IN__DOLLAR___OnChange_13 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1802;
                FKEYBOARDEDIT (  __context__ , KEYBOARD_BUS_IN__DOLLAR__) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Passes a user level change for one circuit slot, with the slot index and its analog
        /// value, to FLEVELCHANGE_USEREVENT.
        /// </summary>
        object CIRCUIT_LEVEL_USR_OnChange_14 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 1809;
                // The slot comes from whichever element of the CIRCUIT_LEVEL_USR array changed.
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1810;
                FLEVELCHANGE_USEREVENT (  __context__ , (ushort)( IINDEX ), (ushort)( CIRCUIT_LEVEL_USR[ IINDEX ] .UshortValue )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Turns a typed 0 to 255 level into the 16-bit analog range before applying it as a user
        /// level change.
        /// </summary>
        object CIRCUIT_STRING_IN__DOLLAR___OnChange_15 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                ushort IINPUTLEVEL = 0;
                
                
                __context__.SourceCodeLine = 1816;
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1817;
                // Atoi reads the number in the text. The result is only used when the length test
                // below passes.
                IINPUTLEVEL = (ushort) ( Functions.Atoi( CIRCUIT_STRING_IN__DOLLAR__ [ IINDEX] ) ) ; 
                __context__.SourceCodeLine = 1819;
                // Strings shorter than three characters are ignored, so "50" is dropped while
                // "050" becomes 50.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( CIRCUIT_STRING_IN__DOLLAR__ [ IINDEX] ) >= 3))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1823;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IINPUTLEVEL > 255))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1825;
                        IINPUTLEVEL = (ushort) ( 255 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 1828;
                    // Multiplying by 257 maps 0 to 255 onto 0 to 65535 without overflow. For
                    // example, 255 gives 65535 and 128 gives 32896. The clamp above keeps the
                    // product within a ushort.
                    IINPUTLEVEL = (ushort) ( (IINPUTLEVEL * 257) ) ; 
                    __context__.SourceCodeLine = 1830;
                    FLEVELCHANGE_USEREVENT (  __context__ , (ushort)( IINDEX ), (ushort)( IINPUTLEVEL )) ; 
                    } 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Level feedback from a circuit is ignored while INITBUSY is set. Otherwise it goes to
        /// FLEVELCHANGE_CIRCUITEVENT with the slot and value.
        /// </summary>
        object CIRCUIT_LEVEL_FB_OnChange_16 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 1839;
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1840;
                // Not(INITBUSY) is 1 only when INITBUSY is 0.
                if ( Functions.TestForTrue  ( ( Functions.Not( INITBUSY ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1840;
                    FLEVELCHANGE_CIRCUITEVENT (  __context__ , (ushort)( IINDEX ), (ushort)( CIRCUIT_LEVEL_FB[ IINDEX ] .UshortValue )) ; 
                    }
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The pressed button's array index selects the circuit slot to switch.
        /// </summary>
        object CIRCUIT_SWITCH_BUT_OnPush_17 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1845;
                FSWITCHCHANGE_USEREVENT (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Switch feedback is handled like level feedback. It is skipped during initialisation and
        /// otherwise passed on with its slot and value.
        /// </summary>
        object CIRCUIT_SWITCH_FB_OnChange_18 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 1851;
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1852;
                // This uses the same INITBUSY gate as the level feedback handler.
                if ( Functions.TestForTrue  ( ( Functions.Not( INITBUSY ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1852;
                    FSWITCHCHANGE_CIRCUITEVENT (  __context__ , (ushort)( IINDEX ), (ushort)( CIRCUIT_SWITCH_FB[ IINDEX ] .UshortValue )) ; 
                    }
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Pressing a flash button starts the flash for that slot. Releasing it (the next handler)
        /// stops the flash for the same index.
        /// </summary>
        object CIRCUITS_FLASH_BUT_OnPush_19 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 1858;
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1859;
                FN_FLASHTRIGGERSTART (  __context__ , (ushort)( IINDEX )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Release pairs with the push handler above and passes the same array index to
        /// FN_FLASHTRIGGERSTOP.
        /// </summary>
        object CIRCUITS_FLASH_BUT_OnRelease_20 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 1865;
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1866;
                FN_FLASHTRIGGERSTOP (  __context__ , (ushort)( IINDEX )) ; 
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
     }
}
