/*
 * Averages two analog sensor readings and drives a pair of complementary digital outputs that say
 * whether the average exceeds a crosspoint threshold. A change on SENSOR1, SENSOR2 or CROSSPOINT
 * runs a handler that either publishes a scaled reading or stores the threshold, and then calls
 * FNUPDATE to re-evaluate. The threshold is also kept in a structure handed to the base class as
 * NVRAM, and FunctionMain republishes that stored value on SCROSSPOINT at startup.
 * LogosSplusInitialize must create that structure and every signal before the change handlers are
 * attached.
 */
using System;
using Crestron;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Reflection;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Amib.Threading.Internal;
namespace UserModule_SENSORAVERAGEV1
{
    public class UserModuleClass_SENSORAVERAGEV1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Holds the single persisted value, STOREDCROSSPOINT; it is written only by the CROSSPOINT
        /// handler and read only by FunctionMain.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            [SplusStructAttribute(0, false, true)]
            public ushort STOREDCROSSPOINT = 0;
            
            
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps the event so that each boolean result comes back as 1 for true and 0 for false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
        
            public int Reset() { if (base.Reset()) return 1; else return 0; }
            public int Set() { if (base.Set()) return 1; else return 0; }
            public int Wait (int timeOutInMs){ if (base.Wait( timeOutInMs )) return 1; else return 0;}
        }
        /// <summary>
        /// Same bool-to-int wrapping as the event class, applied to the mutex wait.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { if (base.WaitForMutex()) return 1; else return 0; }
        }
        
        Crestron.Logos.SplusObjects.AnalogInput SENSOR1;
        Crestron.Logos.SplusObjects.AnalogInput SENSOR2;
        Crestron.Logos.SplusObjects.AnalogInput CROSSPOINT;
        Crestron.Logos.SplusObjects.DigitalOutput BRIGHTDAY;
        Crestron.Logos.SplusObjects.DigitalOutput DULLDAY;
        Crestron.Logos.SplusObjects.AnalogOutput SCROSSPOINT;
        Crestron.Logos.SplusObjects.AnalogOutput SENSOR_1_SCALED;
        Crestron.Logos.SplusObjects.AnalogOutput SENSOR_2_SCALED;
        
        /// <summary>
        /// Recomputes BRIGHTDAY and DULLDAY from the current values of all three inputs, so every
        /// change handler can call it regardless of which input fired.
        /// </summary>
        private void FNUPDATE (  SplusExecutionContext __context__ ) 
            { 
            ushort AVERAGE_CONVERTED = 0;
            
            
            __context__.SourceCodeLine = 130;
            // Both readings are scaled by 100 before averaging, so the threshold must use the same
            // scale. For example, SENSOR1 = 3 and SENSOR2 = 5 give (300 + 500) / 2 = 400.
            AVERAGE_CONVERTED = (ushort) ( ((SENSOR1 .UshortValue * 100) + (SENSOR2 .UshortValue * 100)) / 2 ) ; 
            __context__.SourceCodeLine = 132;
            // The test is strictly greater-than and uses the live CROSSPOINT input, not the stored
            // copy. With an average of 400 and CROSSPOINT = 400, the else branch runs and DULLDAY
            // is set.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AVERAGE_CONVERTED > CROSSPOINT  .UshortValue ))  ) ) 
                { 
                __context__.SourceCodeLine = 134;
                // The two outputs are always written as opposites, so after each update exactly
                // one of them is 1.
                BRIGHTDAY  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 135;
                DULLDAY  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 138;
                BRIGHTDAY  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 139;
                DULLDAY  .Value = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Exceptions go to ObjectCatchHandler, and ObjectFinallyHandler runs on every path, so a
        /// failure in FNUPDATE does not escape the signal callback.
        /// </summary>
        object SENSOR1_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                
                __context__.SourceCodeLine = 181;
                // Uses the same ×100 scale as the average, so this output matches the units that
                // CROSSPOINT is compared against.
                SENSOR_1_SCALED  .Value = (ushort) ( SENSOR1 .UshortValue * 100 ) ; 
                __context__.SourceCodeLine = 182;
                FNUPDATE ( __context__ ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __eventArgs__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Mirrors the SENSOR1 handler for the second reading and its scaled output.
    /// </summary>
    object SENSOR2_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
            
            __context__.SourceCodeLine = 187;
            SENSOR_2_SCALED  .Value = (ushort) ( SENSOR2 .UshortValue * 100 ) ; 
            __context__.SourceCodeLine = 188;
            FNUPDATE ( __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventArgs__ ); }
        return this;
        
    }
    
/// <summary>
/// Saves the new threshold before re-evaluating, so the saved copy and the outputs both follow the
/// latest CROSSPOINT value.
/// </summary>
object CROSSPOINT_OnChange_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
        
        __context__.SourceCodeLine = 192;
        _SplusNVRAM.STOREDCROSSPOINT = (ushort) ( CROSSPOINT  .UshortValue ) ; 
        __context__.SourceCodeLine = 193;
        FNUPDATE ( __context__ ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Runs once at start. It only republishes the saved threshold and does not call FNUPDATE, so
/// BRIGHTDAY and DULLDAY stay unset until the first input change.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 246;
        // SCROSSPOINT is written only here, so it shows the saved threshold as it stood at
        // startup, not later CROSSPOINT changes.
        SCROSSPOINT  .Value = (ushort) ( _SplusNVRAM.STOREDCROSSPOINT ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    public override void LogosSplusInitialize()
    {
        // Created first because the CROSSPOINT handler and FunctionMain dereference it.
        _SplusNVRAM = new SplusNVRAM(this);
        
        BRIGHTDAY = new DigitalOutput(BRIGHTDAY__DigitalOutput__, this);
        m_DigitalOutputList.Add(BRIGHTDAY__DigitalOutput__, BRIGHTDAY);
        
        DULLDAY = new DigitalOutput(DULLDAY__DigitalOutput__, this);
        m_DigitalOutputList.Add(DULLDAY__DigitalOutput__, DULLDAY);
        
        // Each signal is registered under its index constant in the list for its kind, and the
        // same number is reused across kinds because the lists are separate.
        SENSOR1 = new AnalogInput(SENSOR1__AnalogSerialInput__, this);
        m_AnalogInputList.Add(SENSOR1__AnalogSerialInput__, SENSOR1);
        
        SENSOR2 = new AnalogInput(SENSOR2__AnalogSerialInput__, this);
        m_AnalogInputList.Add(SENSOR2__AnalogSerialInput__, SENSOR2);
        
        CROSSPOINT = new AnalogInput(CROSSPOINT__AnalogSerialInput__, this);
        m_AnalogInputList.Add(CROSSPOINT__AnalogSerialInput__, CROSSPOINT);
        
        SCROSSPOINT = new AnalogOutput(SCROSSPOINT__AnalogSerialOutput__, this);
        m_AnalogOutputList.Add(SCROSSPOINT__AnalogSerialOutput__, SCROSSPOINT);
        
        SENSOR_1_SCALED = new AnalogOutput(SENSOR_1_SCALED__AnalogSerialOutput__, this);
        m_AnalogOutputList.Add(SENSOR_1_SCALED__AnalogSerialOutput__, SENSOR_1_SCALED);
        
        SENSOR_2_SCALED = new AnalogOutput(SENSOR_2_SCALED__AnalogSerialOutput__, this);
        m_AnalogOutputList.Add(SENSOR_2_SCALED__AnalogSerialOutput__, SENSOR_2_SCALED);
        
        // Handlers are attached only after every signal they read or write has been constructed.
        // They are passed false, as are all three.
        SENSOR1.OnAnalogChange.Add(new InputChangeHandlerWrapper(SENSOR1_OnChange_0, false));
        SENSOR2.OnAnalogChange.Add(new InputChangeHandlerWrapper(SENSOR2_OnChange_1, false));
        CROSSPOINT.OnAnalogChange.Add(new InputChangeHandlerWrapper(CROSSPOINT_OnChange_2, false));
        // Attribute population runs before the structure is assigned to NVRAM, so the base class
        // receives it fully prepared.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    public UserModuleClass_SENSORAVERAGEV1 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
    
    
    
    
    /// <summary>
    /// Index values are numbered from 0 within each signal kind: three analog inputs, two digital
    /// outputs and three analog outputs.
    /// </summary>
    const uint SENSOR1__AnalogSerialInput__ = 0;
    const uint SENSOR2__AnalogSerialInput__ = 1;
    const uint CROSSPOINT__AnalogSerialInput__ = 2;
    const uint BRIGHTDAY__DigitalOutput__ = 0;
    const uint DULLDAY__DigitalOutput__ = 1;
    const uint SCROSSPOINT__AnalogSerialOutput__ = 0;
    const uint SENSOR_1_SCALED__AnalogSerialOutput__ = 1;
    const uint SENSOR_2_SCALED__AnalogSerialOutput__ = 2;
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull ( object obj )
    { return (obj == null) ? 1 : 0; }
    
    
}
}
