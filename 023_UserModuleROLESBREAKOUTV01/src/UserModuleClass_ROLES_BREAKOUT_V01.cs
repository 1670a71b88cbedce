/*
 * Turns a numeric current-user value into role outputs: each change on the analog input stores the
 * user number and recomputes every output. User 0 raises the super-admin output and all ten option
 * outputs. Any other user lowers them all, then reads the string input at that user's index and
 * raises each option whose matching character position holds byte value 49. Outputs update only
 * when the user value changes; a change on a string input alone does not refresh them. Signals are
 * created and wired once in LogosSplusInitialize.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_ROLES_BREAKOUT_V01
{
    public class UserModuleClass_ROLES_BREAKOUT_V01 : SplusObject
    {
        /// <summary>
        /// Signal index numbers. The analog input and the ten string inputs share one numbering,
        /// with the user input at 0 and the strings at 1 through 10. Outputs follow the same
        /// pattern, with super admin at 0 and the options at 1 through 10.
        /// </summary>
        private const uint CURRENT_USER__DOLLAR____AnalogSerialInput__ = 0u;
        private const uint OPTIONS_STR__DOLLAR____AnalogSerialInput__ = 1u;
        private const uint SUPER_ADMIN__DigitalOutput__ = 0u;
        private const uint OPTION__DigitalOutput__ = 1u;
        private AnalogInput CURRENT_USER__DOLLAR__;
        private InOutArray<StringInput> OPTIONS_STR__DOLLAR__;
        private DigitalOutput SUPER_ADMIN;
        private InOutArray<DigitalOutput> OPTION;
        /// <summary>
        /// User number from the last analog change. FOUTPUTOPTIONS reads this field, not the input,
        /// to choose the super-admin branch and which string input to decode.
        /// </summary>
        private ushort GICURRENTUSER = 0;
        private UserModuleClass_ROLES_BREAKOUT_V01.SplusNVRAM _SplusNVRAM = null;

        /// <summary>
        /// Declares no members, so nothing from this module is kept in NVRAM, although it is still
        /// built and assigned during initialization.
        /// </summary>
        [global::Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__) {
            }
        }

        /// <summary>
        /// Reports the base event's boolean results as the integers 1 or 0.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {
            }

            public void Close() {
                base.Close();
            }

            public int Reset() {
                if (!base.Reset()) {
                    return 0;
                }
                return 1;
            }

            public int Set() {
                if (!base.Set()) {
                    return 0;
                }
                return 1;
            }

            public int Wait(int timeOutInMs) {
                if (!base.Wait(timeOutInMs)) {
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Reports the base mutex wait result as the integers 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {
            }

            public void Close() {
                base.Close();
            }

            public void ReleaseMutex() {
                base.ReleaseMutex();
            }

            public int WaitForMutex() {
                if (!base.WaitForMutex()) {
                    return 0;
                }
                return 1;
            }
        }

        private static readonly CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Rebuilds all eleven outputs from GICURRENTUSER and, for a nonzero user, from that user's
        /// option string.
        /// </summary>
        private void FOUTPUTOPTIONS(SplusExecutionContext __context__)
        {
            ushort LLENGTH = 0;
            __context__.SourceCodeLine = 30;
            // User 0 is the super-admin case. Every output goes high, and the return skips the
            // string decode, so no option string is consulted.
            if (Functions.TestForTrue(Functions.BoolToInt(GICURRENTUSER == 0))) {
                __context__.SourceCodeLine = 33;
                SUPER_ADMIN .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 34;
                Functions.SetArray( OPTION , (ushort)( 1 ) ) ; 
                return;
            }
            else {
                // Clearing every option first is required because positions past the string's end
                // are never written below. Without this step, a previous user's high options would
                // stay on.
                __context__.SourceCodeLine = 36;
                SUPER_ADMIN .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 37;
                Functions.SetArray( OPTION , (ushort)( 0 ) ) ; 
            }
            __context__.SourceCodeLine = 39;
            // The user number indexes the 1-based string array directly, so user 3 reads the third
            // string input.
            LLENGTH = (ushort) ( Functions.Length( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] ) )  ; 
            __context__.SourceCodeLine = 41;
            // Each position is tested only if the string reaches it, and Byte counts from 1. For
            // example, a string with bytes 49, 48, 49 sets OPTION 1 and 3 high and OPTION 2 low.
            // OPTION 4 through 10 stay at the 0 written above, and bytes past the tenth are
            // ignored.
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 1)))) {
                __context__.SourceCodeLine = 41;
                OPTION [ 1] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 1 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 42;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 2)))) {
                __context__.SourceCodeLine = 42;
                OPTION [ 2] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 2 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 43;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 3)))) {
                __context__.SourceCodeLine = 43;
                OPTION [ 3] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 3 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 44;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 4)))) {
                __context__.SourceCodeLine = 44;
                OPTION [ 4] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 4 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 45;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 5)))) {
                __context__.SourceCodeLine = 45;
                OPTION [ 5] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 5 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 46;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 6)))) {
                __context__.SourceCodeLine = 46;
                OPTION [ 6] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 6 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 47;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 7)))) {
                __context__.SourceCodeLine = 47;
                OPTION [ 7] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 7 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 48;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 8)))) {
                __context__.SourceCodeLine = 48;
                OPTION [ 8] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 8 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 49;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 9)))) {
                __context__.SourceCodeLine = 49;
                OPTION [ 9] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 9 ) ) == 49 ) ; 
            }

            __context__.SourceCodeLine = 50;
            if (Functions.TestForTrue(Functions.BoolToInt((LLENGTH >= 10)))) {
                __context__.SourceCodeLine = 50;
                OPTION [ 10] . Value = (ushort) Functions.BoolToInt( Byte( OPTIONS_STR__DOLLAR__[ GICURRENTUSER ] , (int)( 10 ) ) == 49 ) ; 
            }

        }

        /// <summary>
        /// Runs on every change of the user input. It copies the new value into the field before
        /// recomputing, because the recompute reads the field. Exceptions go to ObjectCatchHandler,
        /// and ObjectFinallyHandler runs on every path.
        /// </summary>
        object CURRENT_USER__DOLLAR___OnChange_0 ( object __EventInfo__ )
        {
            SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 58;
                GICURRENTUSER = (ushort) ( CURRENT_USER__DOLLAR__  .UshortValue ) ; 
                __context__.SourceCodeLine = 59;
                FOUTPUTOPTIONS (  __context__  ) ; 
            }
            catch(Exception ex) {
                ObjectCatchHandler(ex);
            }
            finally {
                ObjectFinallyHandler(e);
            }

            return this;
        }

        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);
            
            SUPER_ADMIN = new DigitalOutput( SUPER_ADMIN__DigitalOutput__, this );
            m_DigitalOutputList.Add( SUPER_ADMIN__DigitalOutput__, SUPER_ADMIN );
            
            // InOutArray is 1-based, so signal index OPTION__DigitalOutput__ + i is stored at
            // element i + 1. Element k therefore maps to output index k.
            OPTION = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                OPTION[i+1] = new DigitalOutput( OPTION__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION__DigitalOutput__ + i, OPTION[i+1] );
            }
            
            CURRENT_USER__DOLLAR__ = new AnalogInput( CURRENT_USER__DOLLAR____AnalogSerialInput__, this );
            m_AnalogInputList.Add( CURRENT_USER__DOLLAR____AnalogSerialInput__, CURRENT_USER__DOLLAR__ );
            
            // Same 1-based layout as the options: string element k is registered under input index
            // k, after the user input at 0.
            OPTIONS_STR__DOLLAR__ = new InOutArray<StringInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                OPTIONS_STR__DOLLAR__[i+1] = new StringInput( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, 1u, 32, this );
                m_StringInputList.Add( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, OPTIONS_STR__DOLLAR__[i+1] );
            }
            
            // Only the user input gets a change handler. The string inputs are read when the user
            // changes.
            CURRENT_USER__DOLLAR__.OnAnalogChange.Add( new InputChangeHandlerWrapper( CURRENT_USER__DOLLAR___OnChange_0, false ) );
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }

        public override void LogosSimplSharpInitialize()
        {
        }
        
        public UserModuleClass_ROLES_BREAKOUT_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, the same integer truth form the wrappers above use.
        /// </summary>
        public int IsNull(object obj)
        {
            if (obj != null) { return 0; }
            return 1;
        }
        

    }
}
