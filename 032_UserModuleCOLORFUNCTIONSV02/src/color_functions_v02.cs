/*
 * Converts between hex colour strings of the form "#RRGGBB", optionally followed by two more byte
 * pairs, and separate 0-255 numbers. Every getter and the bulk extractor go through
 * FGETCOLORCOMPONENT, which reads one hex pair at a fixed 1-based offset. LF_GETHEXSTRING goes the
 * other way, and LF_RANDOMCOLOR feeds it random values. The remaining members only turn boolean
 * results into 1 or 0.
 */
using System;

using Crestron.SimplSharp;                          		// For Basic SIMPL# Classes
using Crestron.SimplSharpPro;                       		// For Basic SIMPL#Pro classes                   
using Crestron.SimplSharpPro.Diagnostics;  		    	// For System Monitor Access                        
using Crestron.SimplSharpPro.DeviceSupport;         	// For Generic Device Support                       
using Crestron.SimplSharpPro.CrestronThread; 		// For Threading
using Crestron.Logos.SplusObjects;                       	// For S+ Objects
using Crestron.Logos.SplusLibrary;                       	// For S+ Library Functions
using Crestron.Logos.SplusLibrary.CrestronThreading;     	// For S+ Threading


namespace UserModule_COLOR_FUNCTIONS_V02
{
    public class UserModuleClass_COLOR_FUNCTIONS_V02 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Returns the byte in the two hex characters starting at 1-based position IST, or 0 when
        /// the string lacks a leading "#" or is too short. For "#FF8000" with IST 4 it reads "80"
        /// and returns 128, so a 0 result cannot tell a zero channel from a rejected string.
        /// </summary>
        public static ushort FGETCOLORCOMPONENT (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX , ushort IST ) 
            { 
            
            // Length IST + 1 is where the pair ends, so "#FF80" passes for IST 4 but fails for IST
            // 6.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Left( SHEX , (int)( 1 ) ) == "#"))  ) && Functions.TestForTrue ( Functions.BoolToInt (Functions.Length( SHEX ) >= (IST + 1)) ) ) 
                {
                return (ushort)( Functions.HextoI( Functions.Mid( SHEX, (int)( IST ), (int)( 2 ) ) ) ) ; 
                }
            
            else 
                {
                return (ushort)( 0 ) ; 
                }
            
            }
            
    
        /// <summary>
        /// Offsets 2, 4, 6, 8 and 10 follow from the "#" at position 1 and two characters per
        /// component.
        /// </summary>
        public static ushort LF_HEXCOLORGETR (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX ) 
            { 
            
            return (ushort)( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 2 ) )) ; 
            
            }
            
    
        public static ushort LF_HEXCOLORGETG (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX ) 
            { 
            
            return (ushort)( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 4 ) )) ; 
            
            }
            
    
        public static ushort LF_HEXCOLORGETB (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX ) 
            { 
            
            return (ushort)( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 6 ) )) ; 
            
            }
            
    
        /// <summary>
        /// E1 and E2 are the optional fourth and fifth pairs and read as 0 when the string is too
        /// short.
        /// </summary>
        public static ushort LF_HEXCOLORGETE1 (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX ) 
            { 
            
            return (ushort)( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 8 ) )) ; 
            
            }
            
    
        public static ushort LF_HEXCOLORGETE2 (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX ) 
            { 
            
            return (ushort)( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 10 ) )) ; 
            
            }
            
    
        /// <summary>
        /// Writes from index 1 upward, leaving index 0 alone, and returns the count written: 3, 4
        /// or 5. The count depends only on length, so a string without "#" still reports 3, all
        /// zero.
        /// </summary>
        public static ushort LF_HEXCOLORGETCOMPONENTS (  SplusExecutionContext __context__, SplusObject __caller__, CrestronString SHEX , ref ushort[] ICOMPONENTS ) 
            { 
            
        ICOMPONENTS [ 1] = (ushort) ( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 2 ) ) ) ; 
        ICOMPONENTS [ 2] = (ushort) ( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 4 ) ) ) ; 
        ICOMPONENTS [ 3] = (ushort) ( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 6 ) ) ) ; 
        // "#112233" has 7 characters and stops at 3, while "#11223344" has 9 and goes on to E1.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( SHEX ) < 9))  ) ) 
            {
            return (ushort)( 3 ) ; 
            }
        
        ICOMPONENTS [ 4] = (ushort) ( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 8 ) ) ) ; 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( SHEX ) < 11))  ) ) 
            {
            return (ushort)( 4 ) ; 
            }
        
        ICOMPONENTS [ 5] = (ushort) ( FGETCOLORCOMPONENT( __context__, __caller__, SHEX , (ushort)( 10 ) ) ) ; 
        return (ushort)( 5 ) ; 
            
            }
            
    
        /// <summary>
        /// Builds the form FGETCOLORCOMPONENT reads, so 255, 128, 0, 0, 0 becomes "#FF80000000".
        /// </summary>
        public static CrestronString LF_GETHEXSTRING (  SplusExecutionContext __context__, SplusObject __caller__, ushort RED , ushort GREEN , ushort BLUE , ushort E1 , ushort E2 ) 
            { 
            // this is returned
            CrestronString SRETURN;
            // 11 characters hold the "#" plus five two-digit pairs.
            SRETURN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 11, __caller__ );
            
            // X2 pads to at least two digits, so 10 becomes "0A".
            const string FORMATSPECIFIER1 = "#{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}";
            
            
            __caller__.MakeString ( SRETURN , FORMATSPECIFIER1 , RED, GREEN, BLUE, E1, E2 ) ; 
            return SRETURN ; 
            
            }
            
    
        /// <summary>
        /// E1 and E2 are randomised too, so the result carries all five pairs.
        /// </summary>
        public static CrestronString LF_RANDOMCOLOR (  SplusExecutionContext __context__, SplusObject __caller__ ) 
            { 
            
            return ( LF_GETHEXSTRING( __context__, __caller__, (ushort)( Functions.Random( (ushort)( 0 ) , (ushort)( 255 ) ) ) , (ushort)( Functions.Random( (ushort)( 0 ) , (ushort)( 255 ) ) ) , (ushort)( Functions.Random( (ushort)( 0 ) , (ushort)( 255 ) ) ) , (ushort)( Functions.Random( (ushort)( 0 ) , (ushort)( 255 ) ) ) , (ushort)( Functions.Random( (ushort)( 0 ) , (ushort)( 255 ) ) ) )) ; 
            
            }
            
    
        
    /// <summary>
    /// Only passes the name, reference ID and encoding to SplusObject; the static color functions
    /// do not use the instance.
    /// </summary>
    public UserModuleClass_COLOR_FUNCTIONS_V02 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName , ReferenceID , nEncodingType )
        {
            
            
        }
        
        
    /// <summary>
    /// Gives callers 1 for null and 0 otherwise.
    /// </summary>
    public static int IsNullCOLOR_FUNCTIONS_V02( object obj )
    {
        if (obj == null) return 1;
        else return 0;   
    }

/// <summary>
/// Wait, Reset and Set report the base result as 1 or 0 instead of a bool.
/// </summary>
public class __CEvent__COLOR_FUNCTIONS_V02 : CEvent
	{
	public __CEvent__COLOR_FUNCTIONS_V02() {}
	public int Wait( int timeOutInMs ) { bool __retVal = base.Wait( timeOutInMs ) ; return __retVal  == true ? 1 : 0; }
	public int Reset() { bool __retVal =  base.Reset() ; return __retVal  == true ? 1 : 0; }
	public void Close() { base.Close() ; }
	public int Set() { bool __retVal =  base.Set() ; return __retVal  == true ? 1 : 0;}
	}

/// <summary>
/// WaitForMutex reports 1 or 0; the other two methods only forward to the base class.
/// </summary>
public class __CMutex__COLOR_FUNCTIONS_V02 : CMutex
	{
	public __CMutex__COLOR_FUNCTIONS_V02() {}
	public void ReleaseMutex() {  base.ReleaseMutex() ; }
	public int WaitForMutex() { bool __retVal = base.WaitForMutex() ; return __retVal  == true ? 1 : 0;}
	public void Close() { base.Close() ; }
	}
    }
}
