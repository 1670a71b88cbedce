/*
 * Builds a filtered list of lighting circuits for a panel from data held in LC_ENG_Json.LC_Engine,
 * and prints that data to the console. FLOADCIRCUITS runs the TEMP_INSTANCE load steps and then
 * the two print routines. FUPDATEVISIBLECIRCUITLIST uses the zone and type filter arrays to fill
 * GICIRCUITSVISIBLE, either flat or grouped under group headers. The list is 1-based and counted
 * by GICIRCUITSVISIBLENUM, and headers are stored as the group index plus 10000.
 * FOUTPUTVISIBLECIRCUITS then writes each slot to the panel line of the same number and records
 * which line each circuit id and group landed on.
 */
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_TEST_30_NS
{

public partial class UserModuleClass_TEST_30_NS : SplusObject
{
    /// <summary>
    /// Prints the circuit, group and zone counts, every circuit, and each group followed by its
    /// member circuits. Every loop runs from 0 up to its count with both ends included, because the
    /// condition is "&lt;= limit". For example, giCircuitsNum 3 prints circuits 0, 1, 2 and 3.
    /// </summary>
    private void FPRINTLIGHTINGDATA (SplusExecutionContext __context__)
    {
        ushort J__ = 0;
        ushort K__ = 0;
        ushort ICIRCUIT = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX137__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX137__ = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX139__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX139__ = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX140__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX140__ = 0;
        
        __context__.SourceCodeLine = 750;
        Print( "Lighting Data Loaded\r\n" ) ;
        __context__.SourceCodeLine = 751;
        // The count is cast to short so that {0:d} prints it as a signed decimal.
        Print( "Number of Circuits : {0:d}\r\n" , (short)( LC_ENG_Json.LC_Engine.giCircuitsNum) ) ;
        __context__.SourceCodeLine = 752;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 753;
        Print( "Number of Groups : {0:d}\r\n" , (short)( LC_ENG_Json.LC_Engine.giGroupsNum) ) ;
        __context__.SourceCodeLine = 754;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 755;
        Print( "Number of Zones : {0:d}\r\n" , (short)( LC_ENG_Json.LC_Engine.giZonesNum) ) ;
        __context__.SourceCodeLine = 756;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 758;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 759;
        // The limit is read once, before the loop starts. The step is fixed at 1, so only the
        // first branch of the loop condition is ever used.
        ushort __FN_FORSTART_VAL__SX137__ = (ushort)(0);
        @__SPLS_TMPVAR__LIMITVAR__SX137__  = (ushort) ( LC_ENG_Json.LC_Engine.giCircuitsNum ) ;
        @__SPLS_TMPVAR__STEPVAR__SX137__  = 1 ;
        
        //FOR #0 TO #LC_Engine.giCircuitsNum STEP 1
        for ( ICIRCUIT  = __FN_FORSTART_VAL__SX137__ ; (@__SPLS_TMPVAR__STEPVAR__SX137__ > 0) ? ( (ICIRCUIT  >= __FN_FORSTART_VAL__SX137__) && (ICIRCUIT  <= @__SPLS_TMPVAR__LIMITVAR__SX137__) ) : ( (ICIRCUIT  <= __FN_FORSTART_VAL__SX137__) && (ICIRCUIT  >= @__SPLS_TMPVAR__LIMITVAR__SX137__) ) ; ICIRCUIT  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX137__ ) 
            { 
            __context__.SourceCodeLine = 761;
            Print( "Circuit {0:d} :: {1} (id: {2:d}) \r\n" , (ushort)( ICIRCUIT ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].sName , LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iId ) ;
            __context__.SourceCodeLine = 759;
            } 
        
        __context__.SourceCodeLine = 764;
        ushort __FN_FORSTART_VAL__SX139__ = (ushort)(0);
        @__SPLS_TMPVAR__LIMITVAR__SX139__  = (ushort) ( LC_ENG_Json.LC_Engine.giGroupsNum ) ;
        @__SPLS_TMPVAR__STEPVAR__SX139__  = 1 ;
        
        //FOR #0 TO #LC_Engine.giGroupsNum STEP 1
        for ( ICIRCUIT  = __FN_FORSTART_VAL__SX139__ ; (@__SPLS_TMPVAR__STEPVAR__SX139__ > 0) ? ( (ICIRCUIT  >= __FN_FORSTART_VAL__SX139__) && (ICIRCUIT  <= @__SPLS_TMPVAR__LIMITVAR__SX139__) ) : ( (ICIRCUIT  <= __FN_FORSTART_VAL__SX139__) && (ICIRCUIT  >= @__SPLS_TMPVAR__LIMITVAR__SX139__) ) ; ICIRCUIT  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX139__ ) 
            { 
            __context__.SourceCodeLine = 766;
            Print( "\r\n" ) ;
            __context__.SourceCodeLine = 767;
            // Each group header is preceded by a blank line, so every group prints as its own
            // block.
            Print( "Group [{0:d}] :: {1} ({2:d} circuits)\r\n" , (ushort)( ICIRCUIT ) , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( ICIRCUIT ) ].sName , (ushort)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( ICIRCUIT ) ].iNumCircuits )) ;
            __context__.SourceCodeLine = 769;
            ushort __FN_FORSTART_VAL__SX140__ = (ushort)(0);
            @__SPLS_TMPVAR__LIMITVAR__SX140__  = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( ICIRCUIT ) ].iNumCircuits ) ;
            @__SPLS_TMPVAR__STEPVAR__SX140__  = 1 ;
            
            //FOR #0 TO #LightingGroups[ICIRCUIT].iNumCircuits STEP 1
            for ( J__  = __FN_FORSTART_VAL__SX140__ ; (@__SPLS_TMPVAR__STEPVAR__SX140__ > 0) ? ( (J__  >= __FN_FORSTART_VAL__SX140__) && (J__  <= @__SPLS_TMPVAR__LIMITVAR__SX140__) ) : ( (J__  <= __FN_FORSTART_VAL__SX140__) && (J__  >= @__SPLS_TMPVAR__LIMITVAR__SX140__) ) ; J__  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX140__ ) 
                { 
                __context__.SourceCodeLine = 771;
                // K__ is a circuit index taken from the group's member list, not a position within
                // the group, so it is used to index Circuits.
                K__ = (ushort)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( ICIRCUIT ) ].iCircuits[ (int)( J__ ) ] ) ;
                __context__.SourceCodeLine = 772;
                Print( "Circuit {0:d} :: {1} (id: {2:d})\r\n" , (ushort)( K__ ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( K__ ) ].sName , LC_ENG_Json.LC_Engine.Circuits[ (int)( K__ ) ].iId ) ;
                __context__.SourceCodeLine = 769;
                } 
            
            __context__.SourceCodeLine = 764;
            } 
        
        __context__.SourceCodeLine = 776;
        Print( "\r\n" ) ;
        
        
    }
    
    /// <summary>
    /// Prints circuit names only, starting from index 1 rather than 0, through giCircuitsNum
    /// inclusive. It also clears INITBUSY.
    /// </summary>
    private void FPRINTLIGHTINGCIRCUITS (SplusExecutionContext __context__)
    {
        ushort ICIRCUIT = 0;
        
        ushort @__SPLS_TMPVAR__LIMITVAR__SX141__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX141__ = 0;
        
        __context__.SourceCodeLine = 784;
        Print( "Lighting Data Loaded\r\n" ) ;
        __context__.SourceCodeLine = 785;
        // INITBUSY is cleared here. Inside FLOADCIRCUITS that happens after the two TEMP_INSTANCE
        // calls and before the longer FPRINTLIGHTINGDATA dump.
        INITBUSY = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 786;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 788;
        Print( "Number of Circuits : {0:d}\r\n" , (short)( LC_ENG_Json.LC_Engine.giCircuitsNum) ) ;
        __context__.SourceCodeLine = 789;
        Print( "\r\n" ) ;
        __context__.SourceCodeLine = 791;
        ushort __FN_FORSTART_VAL__SX141__ = (ushort)(1);
        @__SPLS_TMPVAR__LIMITVAR__SX141__  = (ushort) ( LC_ENG_Json.LC_Engine.giCircuitsNum ) ;
        @__SPLS_TMPVAR__STEPVAR__SX141__  = 1 ;
        
        //FOR #1 TO #LC_Engine.giCircuitsNum STEP 1
        for ( ICIRCUIT  = __FN_FORSTART_VAL__SX141__ ; (@__SPLS_TMPVAR__STEPVAR__SX141__ > 0) ? ( (ICIRCUIT  >= __FN_FORSTART_VAL__SX141__) && (ICIRCUIT  <= @__SPLS_TMPVAR__LIMITVAR__SX141__) ) : ( (ICIRCUIT  <= __FN_FORSTART_VAL__SX141__) && (ICIRCUIT  >= @__SPLS_TMPVAR__LIMITVAR__SX141__) ) ; ICIRCUIT  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX141__ ) 
            { 
            __context__.SourceCodeLine = 793;
            Print( "Circuit {0:d} :: {1}\r\n" , (ushort)( ICIRCUIT ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].sName ) ;
            __context__.SourceCodeLine = 791;
            } 
        
        __context__.SourceCodeLine = 797;
        Print( "\r\n" ) ;
        
        
    }
    
    /// <summary>
    /// Runs LoadFile, then CreateStructures, then both print routines. The printers read
    /// LC_ENG_Json.LC_Engine, so they come after the two TEMP_INSTANCE calls. Both printers begin
    /// with "Lighting Data Loaded", so that line appears twice.
    /// </summary>
    private void FLOADCIRCUITS (SplusExecutionContext __context__)
    {
        
        __context__.SourceCodeLine = 802;
        TEMP_INSTANCE.LoadFile( ) ; 
        __context__.SourceCodeLine = 803;
        TEMP_INSTANCE.CreateStructures( ) ; 
        __context__.SourceCodeLine = 809;
        FPRINTLIGHTINGCIRCUITS (  __context__  ) ; 
        __context__.SourceCodeLine = 811;
        FPRINTLIGHTINGDATA (  __context__  ) ; 
        
        
    }
    
    /// <summary>
    /// Appends a circuit index to the visible list that FOUTPUTVISIBLECIRCUITS renders.
    /// </summary>
    private void FADDCIRCUITTOVISIBLE (SplusExecutionContext __context__, ushort ICIRCUITINDEX)
    {
        
        // Length - 1 is the highest index, so an array of length 101 holds at most 100 entries.
        // Any call past that point is dropped without notice.
        if ( GICIRCUITSVISIBLENUM >= GICIRCUITSVISIBLE.Length - 1 ) return;
        __context__.SourceCodeLine = 818;
        // The count is increased before the store, so slot 0 is never written and entries sit at
        // 1..GICIRCUITSVISIBLENUM. For example, from an empty list the first entry lands at index
        // 1 and the count becomes 1. This matches the render loop, which starts at 1.
        GICIRCUITSVISIBLENUM = (ushort) ( (GICIRCUITSVISIBLENUM + 1) ) ; 
        __context__.SourceCodeLine = 819;
        GICIRCUITSVISIBLE [ GICIRCUITSVISIBLENUM] = (ushort) ( ICIRCUITINDEX ) ; 
        
        
    }
    
    /// <summary>
    /// Appends a group header entry, with the same capacity guard and 1-based slot rule as
    /// FADDCIRCUITTOVISIBLE.
    /// </summary>
    private void FADDGROUPHEADERTOVISIBLE (SplusExecutionContext __context__, ushort IGROUPINDEX)
    {
        
        if ( GICIRCUITSVISIBLENUM >= GICIRCUITSVISIBLE.Length - 1 ) return;
        __context__.SourceCodeLine = 826;
        GICIRCUITSVISIBLENUM = (ushort) ( (GICIRCUITSVISIBLENUM + 1) ) ; 
        __context__.SourceCodeLine = 827;
        // The 10000 offset lets a header share the ushort array with circuit indexes. For example,
        // group 2 is stored as 10002, and FOUTPUTVISIBLECIRCUITS subtracts the offset to get the
        // group back.
        GICIRCUITSVISIBLE [ GICIRCUITSVISIBLENUM] = (ushort) ( (IGROUPINDEX + 10000) ) ; 
        
        
    }
    
    /// <summary>
    /// Returns 1 for values in 10000..19999 and 0 otherwise. For example, 10002 gives 1, while 5
    /// and 20000 give 0.
    /// </summary>
    private ushort FISGROUP (SplusExecutionContext __context__, ushort IITEMINDEX)
    {
        
        __context__.SourceCodeLine = 832;
        return (ushort)( Functions.BoolToInt( (Functions.TestForTrue  ( ( Functions.BoolToInt (IITEMINDEX >= 10000))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (IITEMINDEX < 20000))  ) ))) ; 
        
        
        
    }
    
    private CrestronString FNLTOTXT (SplusExecutionContext __context__, ushort LVL)
    {
        
        __context__.SourceCodeLine = 837;
        // Integer division by 257 maps a 0..65535 level onto 0..255, because 65535 / 257 = 255
        // exactly. The result truncates: 32768 gives 127 and 256 gives 0.
        return ( Functions.ItoA( (int)( (LVL / 257) ) ) ) ; 
        
        
        
    }
    
    /// <summary>
    /// Copies the live state of circuit ICIRCUIT onto panel line ILINE. Each output is written only
    /// when the circuit has the matching capability flag, so an output whose flag is clear keeps
    /// whatever value that line held before.
    /// </summary>
    private void FOUTPUTVISIBLELINEFEEDBACK (SplusExecutionContext __context__, ushort ILINE, ushort ICIRCUIT)
    {
        
        __context__.SourceCodeLine = 843;
        // RGB circuits send their hex colour string to the line's RGB output.
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iRGB)  ) ) 
            {
            __context__.SourceCodeLine = 843;
            CIRCUIT_RGB_STR__DOLLAR__ [ ILINE]  .UpdateValue ( LC_ENG_Json.LC_Engine.Circuits [ ICIRCUIT ] . sState_RGBHex  ) ; 
            }
        
        __context__.SourceCodeLine = 844;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iDimmable)  ) ) 
            {
            __context__.SourceCodeLine = 844;
            // The raw 16-bit level goes to the analog output, and the same level is sent below as
            // 0..255 text through FNLTOTXT.
            CIRCUIT_LEVEL_ANA [ ILINE]  .Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iState_Level ) ; 
            }
        
        __context__.SourceCodeLine = 845;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iDimmable)  ) ) 
            {
            __context__.SourceCodeLine = 845;
            CIRCUIT_STRING_OUT__DOLLAR__ [ ILINE]  .UpdateValue ( FNLTOTXT (  __context__ , (ushort)( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iState_Level ))  ) ; 
            }
        
        __context__.SourceCodeLine = 846;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iSwitched)  ) ) 
            {
            __context__.SourceCodeLine = 846;
            CIRCUIT_SWITCH_ANA [ ILINE]  .Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iState_Switch ) ; 
            }
        
        __context__.SourceCodeLine = 847;
        // Emergency circuits also write iState_Switch to the same switch output. A circuit with
        // both the switched and emergency flags therefore writes the same value twice.
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iEmergency)  ) ) 
            {
            __context__.SourceCodeLine = 847;
            CIRCUIT_SWITCH_ANA [ ILINE]  .Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iState_Switch ) ; 
            }
        
        
    }
    
    /// <summary>
    /// Writes each visible entry to panel line ILINE, from 1 up to GICIRCUITSVISIBLENUM, choosing
    /// header or circuit outputs by the 10000 offset.
    /// </summary>
    private void FOUTPUTVISIBLECIRCUITS (SplusExecutionContext __context__)
    {
        ushort ILINE = 0;
        ushort LVISIBLE = 0;
        
        // A four-character ASCII scratch buffer for a header's three-digit options string. It is
        // reused for every header in this call.
        CrestronString LTEMPVAL;
        LTEMPVAL  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4, this );
        
        __context__.SourceCodeLine = 854;
        // Every entry is reset to 101 before the list is written, so an id that gets no line in
        // this pass holds 101 and not a line number from an earlier pass. The array is indexed by
        // circuit iId, not by circuit index. Header lines are likewise reset to 0, no line.
        Functions.SetArray ( ref GICIRCUITIDONSCREENINDEX , (short)101 ) ; 
        Functions.SetArray ( ref GIINDEXFORINDEX , (ushort)0 ) ; 
        __context__.SourceCodeLine = 856;
        ushort __FN_FORSTART_VAL__SX147__ = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__SX147__ = (ushort)GICIRCUITSVISIBLENUM; 
        int __FN_FORSTEP_VAL__SX147__ = (int)1; 
        // Lines run from 1 through GICIRCUITSVISIBLENUM, matching the 1-based slots filled by the
        // add routines. With a count of 0 the loop body never runs.
        for ( ILINE  = __FN_FORSTART_VAL__SX147__; (__FN_FORSTEP_VAL__SX147__ > 0)  ? ( (ILINE  >= __FN_FORSTART_VAL__SX147__) && (ILINE  <= __FN_FOREND_VAL__SX147__) ) : ( (ILINE  <= __FN_FORSTART_VAL__SX147__) && (ILINE  >= __FN_FOREND_VAL__SX147__) ) ; ILINE  += (ushort)__FN_FORSTEP_VAL__SX147__) 
            { 
            __context__.SourceCodeLine = 858;
            // LVISIBLE is either a circuit index or a group index plus 10000.
            LVISIBLE = (ushort) ( GICIRCUITSVISIBLE[ ILINE ] ) ; 
            __context__.SourceCodeLine = 860;
            // Any value of 10000 or more is treated as a header. Removing the offset gives the
            // group index, so 10002 becomes group 2.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LVISIBLE >= 10000))  ) ) 
                { 
                __context__.SourceCodeLine = 863;
                LVISIBLE = (ushort) ( (LVISIBLE - 10000) ) ; 
                __context__.SourceCodeLine = 864;
                // Both arrays map a group index to the panel line that shows its header.
                GIINDEXFORGROUPNUMBER [ LVISIBLE] = (ushort) ( ILINE ) ; 
                __context__.SourceCodeLine = 865;
                GIINDEXFORINDEX [ LVISIBLE] = (ushort) ( ILINE ) ; 
                __context__.SourceCodeLine = 867;
                // Type 3 marks a header line. Circuit lines get 1 or 2 below.
                CIRCUIT_LISTITEMTYPE_ANA [ ILINE]  .Value = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 870;
                CIRCUIT_INCLUDEDINGROUP_ANA [ ILINE]  .Value = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iControlsGrouped ) ; 
                __context__.SourceCodeLine = 872;
                CIRCUIT_NAME_STR__DOLLAR__ [ ILINE]  .UpdateValue ( LC_ENG_Json.LC_Engine.LightingGroups [ LVISIBLE ] . sName  ) ; 
                __context__.SourceCodeLine = 873;
                CIRCUIT_SUBTEXT_STR__DOLLAR__ [ ILINE]  .UpdateValue ( "Group All"  ) ; 
                __context__.SourceCodeLine = 874;
                // The buffer is reset to "000" for each header so that no digits carry over from
                // the previous group. When CIRCUIT_READONLY_EN is set, "000" is what gets sent.
                LTEMPVAL  .UpdateValue ( "000"  ) ; 
                __context__.SourceCodeLine = 876;
                if ( Functions.TestForTrue  ( ( Functions.Not( CIRCUIT_READONLY_EN  .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 878;
                    // The first digit is the emergency flag when that flag is set, and the
                    // switched flag otherwise. The second digit is dimmable and the third is RGB.
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iEmergency)  ) ) 
                        { 
                        __context__.SourceCodeLine = 880;
                        MakeString ( LTEMPVAL , "{0:d}{1:d}{2:d}", LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iEmergency , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iDimmable , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iRGB ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 885;
                        // For example, a group that is switched, not dimmable and RGB, with no
                        // emergency flag, gives "101".
                        MakeString ( LTEMPVAL , "{0:d}{1:d}{2:d}", LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iSwitched , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iDimmable , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LVISIBLE ) ].iRGB ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 896;
                CIRCUIT_OPTIONS_STR__DOLLAR__ [ ILINE]  .UpdateValue ( LTEMPVAL  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 900;
                // This name is replaced by the next line with the name plus its id, for example
                // "Hall (id:12)".
                CIRCUIT_NAME_STR__DOLLAR__ [ ILINE]  .UpdateValue ( LC_ENG_Json.LC_Engine.Circuits [ LVISIBLE ] . sName  ) ; 
                __context__.SourceCodeLine = 901;
                CIRCUIT_NAME_STR__DOLLAR__ [ ILINE]  .UpdateValue ( LC_ENG_Json.LC_Engine.Circuits [ LVISIBLE ] . sName  + " (id:" + Functions.ItoA( (int)( LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iId ) ) + ")") ; 
                __context__.SourceCodeLine = 902;
                // Header lines carry "Group All" as subtext, so circuit lines clear it in case
                // this line showed a header earlier.
                CIRCUIT_SUBTEXT_STR__DOLLAR__ [ ILINE]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 904;
                CIRCUIT_INCLUDEDINGROUP_ANA [ ILINE]  .Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iIncludeInControlGroup ) ; 
                __context__.SourceCodeLine = 906;
                // Circuit options use the same digit scheme as headers but are written whether or
                // not CIRCUIT_READONLY_EN is set. For example, an emergency, dimmable, non-RGB
                // circuit gives "110".
                if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iEmergency)  ) ) 
                    { 
                    __context__.SourceCodeLine = 908;
                    MakeString ( CIRCUIT_OPTIONS_STR__DOLLAR__ [ ILINE] , "{0:d}{1:d}{2:d}", LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iEmergency , LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iDimmable , LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iRGB ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 913;
                    MakeString ( CIRCUIT_OPTIONS_STR__DOLLAR__ [ ILINE] , "{0:d}{1:d}{2:d}", LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iSwitched , LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iDimmable , LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iRGB ) ; 
                    } 
                
                __context__.SourceCodeLine = 920;
                GICIRCUITIDONSCREENINDEX [ LC_ENG_Json.LC_Engine.Circuits[ (int)( LVISIBLE ) ].iId] = (short) ( ILINE ) ; 
                __context__.SourceCodeLine = 922;
                // Live level, switch and RGB values are written after the static name and options
                // for the same line.
                FOUTPUTVISIBLELINEFEEDBACK (  __context__ , (ushort)( ILINE ), (ushort)( LVISIBLE ) ) ; 
                __context__.SourceCodeLine = 925;
                CIRCUIT_LISTITEMTYPE_ANA [ ILINE]  .Value = (ushort) ( (Mod( (int)( ILINE ), (int)( 2 ) ) + 1) ) ; 
                } 
            
            __context__.SourceCodeLine = 856;
            } 
        
        __context__.SourceCodeLine = 929;
        // The visible count is published only after every line has been written.
        CIRCUITS_VISIBLE_ANA  .Value = (ushort) ( GICIRCUITSVISIBLENUM ) ; 
        
        
    }
    
    /// <summary>
    /// Maps a circuit's flags to a single type code, checked in priority order: emergency 4,
    /// switched 1, dimmable 2, RGB 3, and 0 if no flag is set. For example, a switched and dimmable
    /// circuit gives 1, and an emergency and dimmable circuit gives 4.
    /// </summary>
    private ushort FGETCIRCUITTYPE (SplusExecutionContext __context__, ushort ICIRCUIT)
    {
        
        __context__.SourceCodeLine = 934;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iEmergency)  ) ) 
            {
            __context__.SourceCodeLine = 934;
            return (ushort)( 4) ; 
            }
        
        __context__.SourceCodeLine = 935;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iSwitched)  ) ) 
            {
            __context__.SourceCodeLine = 935;
            return (ushort)( 1) ; 
            }
        
        __context__.SourceCodeLine = 936;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iDimmable)  ) ) 
            {
            __context__.SourceCodeLine = 936;
            return (ushort)( 2) ; 
            }
        
        __context__.SourceCodeLine = 937;
        if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iRGB)  ) ) 
            {
            __context__.SourceCodeLine = 937;
            return (ushort)( 3) ; 
            }
        
        return 0;
        
    }
    
    /// <summary>
    /// Returns the GICIRCUITFILTERTYPE entry for the circuit's type code. Callers treat any nonzero
    /// result as visible.
    /// </summary>
    private ushort FTYPEISVISIBLE (SplusExecutionContext __context__, ushort ICIRCUIT)
    {
        ushort LTYPE = 0;
        ushort LRV = 0;
        
        
        __context__.SourceCodeLine = 949;
        LRV = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 951;
        // Circuit indexes 0 to 64 are tested. A type of 0 is not in 1..8, so a circuit with no
        // flags returns 0 and stays hidden.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICIRCUIT >= 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (ICIRCUIT <= 64))  ) )))  ) 
            { 
            __context__.SourceCodeLine = 953;
            LTYPE = (ushort) ( FGETCIRCUITTYPE( __context__ , (ushort)( ICIRCUIT ) ) ) ; 
            __context__.SourceCodeLine = 954;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (LTYPE > 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (LTYPE <= 8))  ) )))  ) 
                { 
                __context__.SourceCodeLine = 956;
                // FGETCIRCUITTYPE returns only 0 through 4, so only entries 1 to 4 of the filter
                // are read here.
                LRV = (ushort) ( GICIRCUITFILTERTYPE[ LTYPE ] ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 960;
        return (ushort)( LRV) ; 
        
    }
    
    /// <summary>
    /// Returns the GICIRCUITFILTERZONE entry for the circuit's zone. It returns 0 when the circuit
    /// index is above 64 or the zone id falls outside 1..8.
    /// </summary>
    private ushort FZONECONTAININGCIRCUITISVISIBLE (SplusExecutionContext __context__, ushort ICIRCUIT)
    {
        ushort LZONE = 0;
        ushort LRV = 0;
        
        
        __context__.SourceCodeLine = 970;
        LRV = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 972;
        // The condition is the constant 1, so this trace prints on every call, once per circuit
        // tested.
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            {
            __context__.SourceCodeLine = 972;
            Print( "Checking is zone is visible for circuit: (index: {0:d})\r\n" , (ushort)( ICIRCUIT ) ) ;
            }
        
        __context__.SourceCodeLine = 976;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICIRCUIT >= 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (ICIRCUIT <= 64))  ) )))  ) 
            { 
            __context__.SourceCodeLine = 978;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                {
                __context__.SourceCodeLine = 978;
                Print( "Zone ID For circuit : (id: {0:d})\r\n" , LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iZoneId ) ;
                }
            
            __context__.SourceCodeLine = 979;
            LZONE = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ (int)( ICIRCUIT ) ].iZoneId ) ; 
            __context__.SourceCodeLine = 980;
            // Zone ids 1..8 index the zone filter. For example, iZoneId 3 with
            // GICIRCUITFILTERZONE[3] set to 1 is visible. A zone id of 0 leaves the result at 0,
            // which hides the circuit.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (LZONE > 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (LZONE <= 8))  ) )))  ) 
                { 
                __context__.SourceCodeLine = 982;
                LRV = (ushort) ( GICIRCUITFILTERZONE[ LZONE ] ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 986;
        return (ushort)( LRV) ; 
        
    }
    
    /// <summary>
    /// Rebuilds the visible list from the current filters and then renders it. When GIGROUPING is
    /// set, the list is built group by group with headers. Otherwise it is a flat pass over all
    /// circuits.
    /// </summary>
    private void FUPDATEVISIBLECIRCUITLIST (SplusExecutionContext __context__)
    {
        ushort LALL = 0;
        ushort J__ = 0;
        ushort LCIRCUITTEST = 0;
        
        ushort @__SPLS_TMPVAR__LIMITVAR__SX153__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX153__ = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX177__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX177__ = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX179__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX179__ = 0;
        ushort @__SPLS_TMPVAR__LIMITVAR__SX181__ = 0;
        int @__SPLS_TMPVAR__STEPVAR__SX181__ = 0;
        
        __context__.SourceCodeLine = 1009;
        // The count and the array are cleared first so each rebuild starts empty. Without this,
        // new entries would pile up after the old ones until the capacity guard stops them.
        GICIRCUITSVISIBLENUM = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1010;
        Functions.SetArray ( ref GICIRCUITSVISIBLE , (ushort)0 ) ; 
        __context__.SourceCodeLine = 1013;
        if ( Functions.TestForTrue  ( ( GIGROUPING)  ) ) 
            { 
            __context__.SourceCodeLine = 1015;
            ushort __FN_FORSTART_VAL__SX177__ = (ushort)(0);
            // Groups are visited from 0 through giGroupsNum inclusive, and each visible group adds
            // its header followed by its circuits in that order.
            @__SPLS_TMPVAR__LIMITVAR__SX177__  = (ushort) ( LC_ENG_Json.LC_Engine.giGroupsNum ) ;
            @__SPLS_TMPVAR__STEPVAR__SX177__  = 1 ;
            
            //FOR #0 TO #LC_Engine.giGroupsNum STEP 1
            for ( LALL  = __FN_FORSTART_VAL__SX177__ ; (@__SPLS_TMPVAR__STEPVAR__SX177__ > 0) ? ( (LALL  >= __FN_FORSTART_VAL__SX177__) && (LALL  <= @__SPLS_TMPVAR__LIMITVAR__SX177__) ) : ( (LALL  <= __FN_FORSTART_VAL__SX177__) && (LALL  >= @__SPLS_TMPVAR__LIMITVAR__SX177__) ) ; LALL  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX177__ ) 
                { 
                __context__.SourceCodeLine = 1017;
                // Each group's visible count restarts at 0, because the loop below uses it both as
                // the next free slot and as the tally.
                LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible = 0 ; 
                __context__.SourceCodeLine = 1019;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1019;
                    Print( "Group [{0:d}] :: {1} ({2:d} circuits)\r\n" , (ushort)( LALL ) , LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].sName , (ushort)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuits )) ;
                    }
                
                __context__.SourceCodeLine = 1024;
                ushort __FN_FORSTART_VAL__SX179__ = (ushort)(0);
                // Member positions run from 0 through iNumCircuits, with both ends included.
                @__SPLS_TMPVAR__LIMITVAR__SX179__  = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuits ) ;
                @__SPLS_TMPVAR__STEPVAR__SX179__  = 1 ;
                
                //FOR #0 TO #LightingGroups[LALL].iNumCircuits STEP 1
                for ( J__  = __FN_FORSTART_VAL__SX179__ ; (@__SPLS_TMPVAR__STEPVAR__SX179__ > 0) ? ( (J__  >= __FN_FORSTART_VAL__SX179__) && (J__  <= @__SPLS_TMPVAR__LIMITVAR__SX179__) ) : ( (J__  <= __FN_FORSTART_VAL__SX179__) && (J__  >= @__SPLS_TMPVAR__LIMITVAR__SX179__) ) ; J__  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX179__ ) 
                    { 
                    __context__.SourceCodeLine = 1026;
                    LCIRCUITTEST = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iCircuits[ (int)( J__ ) ] ) ; 
                    __context__.SourceCodeLine = 1027;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        {
                        __context__.SourceCodeLine = 1027;
                        Print( "Circuit in Group {0:d} :: {1} (id: {2:d})\r\n" , (ushort)( LCIRCUITTEST ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( LCIRCUITTEST ) ].sName , LC_ENG_Json.LC_Engine.Circuits[ (int)( LCIRCUITTEST ) ].iId ) ;
                        }
                    
                    __context__.SourceCodeLine = 1030;
                    // A circuit must pass both the zone filter and the type filter. Because &&
                    // stops early, the type filter is not checked when the zone filter fails.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( FZONECONTAININGCIRCUITISVISIBLE( __context__ , (ushort)( LCIRCUITTEST )))  ) && Functions.TestForTrue  ( ( FTYPEISVISIBLE( __context__ , (ushort)( LCIRCUITTEST )))  ) )))  ) 
                        { 
                        __context__.SourceCodeLine = 1034;
                        // The circuit is stored at the current count and the count is then
                        // increased. After the loop, the count equals the number of visible
                        // members.
                        LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iCircuitsVisible[ (int)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible ) ] = (ushort) ( LCIRCUITTEST ) ; 
                        __context__.SourceCodeLine = 1035;
                        LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible = ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible + 1 ) ; 
                        __context__.SourceCodeLine = 1037;
                        if ( Functions.TestForTrue  ( ( 1)  ) ) 
                            {
                            __context__.SourceCodeLine = 1037;
                            Print( "Circuit in Zone and Group {0:d} :: {1} (id: {2:d})\r\n" , (ushort)( LCIRCUITTEST ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( LCIRCUITTEST ) ].sName , LC_ENG_Json.LC_Engine.Circuits[ (int)( LCIRCUITTEST ) ].iId ) ;
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 1024;
                    } 
                
                __context__.SourceCodeLine = 1045;
                // Subtracting one turns the count into the last filled position, which the
                // inclusive loop below uses as its limit. For example, 3 visible members become 2,
                // and the loop runs 0, 1, 2.
                LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible = ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible - 1 ) ; 
                __context__.SourceCodeLine = 1047;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1047;
                    Print( "Num of visible Circuits in Zone and Group is {0:d}\r\n" , (short)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible )) ;
                    }
                
                __context__.SourceCodeLine = 1050;
                // The header and its circuits are added only when the adjusted value is zero or
                // more. If the field is signed, a group with no visible members drops to -1 and
                // adds nothing.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible >= 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1053;
                    FADDGROUPHEADERTOVISIBLE (  __context__ , (ushort)( LALL )  ) ; 
                    __context__.SourceCodeLine = 1055;
                    ushort __FN_FORSTART_VAL__SX181__ = (ushort)(0);
                    @__SPLS_TMPVAR__LIMITVAR__SX181__  = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iNumCircuitsVisible ) ;
                    @__SPLS_TMPVAR__STEPVAR__SX181__  = 1 ;
                    
                    //FOR #0 TO #LightingGroups[LALL].iNumCircuitsVisible STEP 1
                    for ( LCIRCUITTEST  = __FN_FORSTART_VAL__SX181__ ; (@__SPLS_TMPVAR__STEPVAR__SX181__ > 0) ? ( (LCIRCUITTEST  >= __FN_FORSTART_VAL__SX181__) && (LCIRCUITTEST  <= @__SPLS_TMPVAR__LIMITVAR__SX181__) ) : ( (LCIRCUITTEST  <= __FN_FORSTART_VAL__SX181__) && (LCIRCUITTEST  >= @__SPLS_TMPVAR__LIMITVAR__SX181__) ) ; LCIRCUITTEST  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX181__ ) 
                        { 
                        __context__.SourceCodeLine = 1057;
                        // The entries are circuit indexes, so a circuit that belongs to two groups
                        // appears under each of them. The trace prints the position LCIRCUITTEST,
                        // not the circuit index.
                        FADDCIRCUITTOVISIBLE (  __context__ , (ushort)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iCircuitsVisible[ (int)( LCIRCUITTEST ) ] )  ) ; 
                        __context__.SourceCodeLine = 1058;
                        if ( Functions.TestForTrue  ( ( 1)  ) ) 
                            {
                            __context__.SourceCodeLine = 1058;
                            Print( "Circuit added to visible {0:d} :: {1} (id: {2:d})\r\n" , (ushort)( LCIRCUITTEST ) , LC_ENG_Json.LC_Engine.Circuits[ (int)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iCircuitsVisible[ (int)( LCIRCUITTEST ) ] ) ].sName , LC_ENG_Json.LC_Engine.Circuits[ (int)( LC_ENG_Json.LC_Engine.LightingGroups[ (int)( LALL ) ].iCircuitsVisible[ (int)( LCIRCUITTEST ) ] ) ].iId ) ;
                            }
                        
                        __context__.SourceCodeLine = 1055;
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 1015;
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 1069;
            ushort __FN_FORSTART_VAL__SX153__ = (ushort)(0);
            // In the flat path, circuit indexes run from 0 through giCircuitsNum inclusive, and
            // list order follows circuit index.
            @__SPLS_TMPVAR__LIMITVAR__SX153__  = (ushort) ( LC_ENG_Json.LC_Engine.giCircuitsNum ) ;
            @__SPLS_TMPVAR__STEPVAR__SX153__  = 1 ;
            
            //FOR #0 TO #LC_Engine.giCircuitsNum STEP 1
            for ( J__  = __FN_FORSTART_VAL__SX153__ ; (@__SPLS_TMPVAR__STEPVAR__SX153__ > 0) ? ( (J__  >= __FN_FORSTART_VAL__SX153__) && (J__  <= @__SPLS_TMPVAR__LIMITVAR__SX153__) ) : ( (J__  <= __FN_FORSTART_VAL__SX153__) && (J__  >= @__SPLS_TMPVAR__LIMITVAR__SX153__) ) ; J__  += (ushort)@__SPLS_TMPVAR__STEPVAR__SX153__ ) 
                { 
                __context__.SourceCodeLine = 1071;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( FZONECONTAININGCIRCUITISVISIBLE( __context__ , (ushort)( J__ )))  ) && Functions.TestForTrue  ( ( FTYPEISVISIBLE( __context__ , (ushort)( J__ )))  ) )))  ) 
                    { 
                    __context__.SourceCodeLine = 1073;
                    FADDCIRCUITTOVISIBLE (  __context__ , (ushort)( J__ )  ) ; 
                    } 
                
                __context__.SourceCodeLine = 1069;
                } 
            
            } 
        
        __context__.SourceCodeLine = 1078;
        // Rendering runs last so the panel lines always match the list that was just built.
        FOUTPUTVISIBLECIRCUITS (  __context__  ) ; 
        
        
    }
    
}

}
