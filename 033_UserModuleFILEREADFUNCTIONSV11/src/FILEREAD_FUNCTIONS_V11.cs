/*
 * Writes strings to files, reads byte ranges back from files, and cuts pieces out of XML text by
 * plain substring search rather than with an XML parser. Each helper is static and takes the
 * calling SplusObject, which it uses to allocate CrestronStrings, print diagnostics and run file
 * I/O. A chunk returned by LF_READFILECHUNK can be passed to the tag extractors, and each element
 * they return can be passed to the attribute helpers, which all build on LF_GETATTRIBUTESTRING.
 * Positions are the 1-based indexes used by SIMPL+ Find and Mid, where a Find result of 0 means no
 * match.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_FILEREAD_FUNCTIONS_V11
{
    public class UserModuleClass_FILEREAD_FUNCTIONS_V11 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Puts a double quote on each side of SIN, so 1.0 becomes "1.0" with the quotes. The
        /// result buffer holds 128 characters.
        /// </summary>
        public static Crestron.Logos.SplusObjects.CrestronString LF_QUOTEWRAP(Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__, Crestron.Logos.SplusObjects.CrestronString SIN)
        {
            Crestron.Logos.SplusObjects.CrestronString LS_TEMP;
            LS_TEMP  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 128, __caller__ );
            
            __caller__.MakeString ( LS_TEMP , "\"{0}\"", SIN ) ; 
            return LS_TEMP; 
            
        }
        
    /// <summary>
    /// Builds the XML declaration line &lt;?xml version="1.0"?&gt; followed by CR LF, using
    /// LF_QUOTEWRAP for the quoted version value.
    /// </summary>
    public static Crestron.Logos.SplusObjects.CrestronString LF_GETXMLHEADER( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__) 
        { 
        Crestron.Logos.SplusObjects.CrestronString LS_TEMP;
        LS_TEMP  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 128, __caller__ );
        
        __caller__.MakeString ( LS_TEMP , "<?xml version={0}?>\r\n", LF_QUOTEWRAP( __context__, __caller__ , "1.0" ) ) ; 
        return LS_TEMP; 
        
        }
        
    /// <summary>
    /// Writes all of S_DATA__DOLLAR__ to the named file and returns the count it reports. That
    /// count starts as the data length and is set to 0 only when FileWrite returns a negative
    /// result, so an open failure or a caught exception still returns the full length.
    /// S_INVOKEMODULE__DOLLAR__ is used only to label the exception message.
    /// </summary>
    public static ushort LF_WRITEFILE( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__ , Crestron.Logos.SplusObjects.CrestronString S_INVOKEMODULE__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString S_FILENAME__DOLLAR__ , ref Crestron.Logos.SplusObjects.CrestronString S_DATA__DOLLAR__ ) 
        { 
        ushort LI_WRITTEN = 0;
        
        short LI_FILEHANDLE = 0;
        short LI_OPENCLOSE = 0;
        
        
        // Sets the count before the try block, so every return path carries either this length or
        // the 0 set after a failed write.
        LI_WRITTEN = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Length( S_DATA__DOLLAR__ ) ) ; 
        
            try 
            { 
            /* Try */ 
            Crestron.Logos.SplusLibrary.Functions.SetEncoding( S_DATA__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI ) ; 
            // StartFileOperations is paired with the EndFileOperations call after the open, write
            // and close steps, and all file calls run between the two.
            __caller__.StartFileOperations ( ) ; 
            // The open flags are a fixed combination of bits, and the read helper below uses only
            // one of them, 16384. A negative handle means the open failed.
            LI_FILEHANDLE = (short) ( __caller__.FileOpenShared( S_FILENAME__DOLLAR__ , (ushort)( 1 | 256 | 512 | 16384 ) ) ) ; 
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( LI_FILEHANDLE < 0 ))  ) ) 
                { 
                __caller__.Print ( "Whoops - Can\'t oprn {0}\r\n" , S_FILENAME__DOLLAR__ ) ; 
                } 
            
            else 
                {
                // Passes the precomputed length as the byte count, so the data is written in a
                // single call.
                LI_OPENCLOSE = (short) ( __caller__.FileWrite( (int)LI_FILEHANDLE , S_DATA__DOLLAR__ , (ushort)LI_WRITTEN ) ) ; 
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( LI_OPENCLOSE < 0 ))  ) ) 
                    {
                    __caller__.Print ( "Whoops - Can\'t write to {0}\r\n" , S_FILENAME__DOLLAR__ ) ; 
                    LI_WRITTEN = (ushort) ( (ushort)0 ) ; 
                    }
                
                else 
                    {
                    __caller__.Print ( "{0} - wrote {1:d} bytes\r\n" , S_FILENAME__DOLLAR__ , LI_WRITTEN ) ; 
                    }
                
                // Closes the handle on both the write-success and write-failure paths, but only
                // when the open succeeded.
                __caller__.FileClose ( (int)LI_FILEHANDLE ) ; 
                }
            
            
            __caller__.EndFileOperations ( ) ; 
            
            
            } 
            catch (Exception __splus_exception) {
	        // Wraps the caught exception so that GetExceptionMessage can produce the text printed
	        // with the calling module's name.
	        Crestron.Logos.SplusObjects.SimplPlusException __SPLUS_EXCEPTION__ = new Crestron.Logos.SplusObjects.SimplPlusException(__splus_exception, __caller__);
                __caller__.Print ( "EXCEPTION: lf_WriteFile ({0}) - {1}\r\n" , S_INVOKEMODULE__DOLLAR__ , Crestron.Logos.SplusLibrary.Functions.GetExceptionMessage( __SPLUS_EXCEPTION__ ) ) ; 
            
            }
            
            
            
            return (ushort)( LI_WRITTEN ) ; 
            
            
        }
        
    /// <summary>
    /// Opens the file, stores its total length in LI_FILELENGTH, seeks to byte offset LI_START with
    /// origin 0, reads up to LI_CHUNK bytes, and returns them. For example, LI_START 0 and LI_CHUNK
    /// 1000 return the first 1000 bytes or the whole file if it is shorter. If the open fails or an
    /// exception is caught, the result is empty and LI_FILELENGTH is left unchanged, so the length
    /// output tells a caller how far later chunks can go.
    /// </summary>
    public static Crestron.Logos.SplusObjects.CrestronString LF_READFILECHUNK( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__ , Crestron.Logos.SplusObjects.CrestronString S_INVOKEMODULE__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString S_FILENAME__DOLLAR__ , uint LI_START, uint LI_CHUNK, ref uint LI_FILELENGTH ) 
        { 
        CrestronString LS_BGREAD;
        short LI_FILEHANDLE = 0;
        
        // The read buffer holds 65534 characters, which limits how much a single call can return.
        LS_BGREAD  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 65534, __caller__ );
        
        
            try 
            { 
            /* Try */ 
            Crestron.Logos.SplusLibrary.Functions.SetEncoding( LS_BGREAD , Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI ) ; 
            __caller__.StartFileOperations ( ) ; 
            LI_FILEHANDLE = (short) ( __caller__.FileOpenShared( S_FILENAME__DOLLAR__ , (ushort)16384 ) ) ; 
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( LI_FILEHANDLE < 0 ))  ) ) 
                { 
                __caller__.Print ( "Whoops - Can\'t read {0}\r\n" , S_FILENAME__DOLLAR__ ) ; 
                } 
            
            else 
                { 
                LI_FILELENGTH = (uint) ( __caller__.FileLength ( (int)LI_FILEHANDLE ) ) ; 
                __caller__.FileSeek ( (int)LI_FILEHANDLE , LI_START , (ushort)0 ) ; 
                // LI_CHUNK is cast to ushort here, so only its low 16 bits reach FileRead.
                __caller__.FileRead ( (int)LI_FILEHANDLE , LS_BGREAD , (ushort)LI_CHUNK ) ; 
                __caller__.FileClose ( (int)LI_FILEHANDLE ) ; 
                } 
            
            
            __caller__.EndFileOperations ( ) ; 
            
            
            } 
            catch (Exception __splus_exception) {
	        Crestron.Logos.SplusObjects.SimplPlusException __SPLUS_EXCEPTION__ = new Crestron.Logos.SplusObjects.SimplPlusException(__splus_exception, __caller__);
                __caller__.Print ( "EXCEPTION: lf_ReadFileChunk ({0}) - {1}\r\n" , S_INVOKEMODULE__DOLLAR__ , Crestron.Logos.SplusLibrary.Functions.GetExceptionMessage( __SPLUS_EXCEPTION__ ) ) ; 
            
            }
            
            
            
            return LS_BGREAD; 
            
            
        }
        
    /// <summary>
    /// Finds every occurrence of "&lt;" + STAG + " " in the chunk, stores each 1-based start
    /// position in INDEXES starting at slot 1, and returns how many it found. Slot 0 is never
    /// written. For the chunk &lt;a x/&gt;&lt;a y/&gt; and tag a, slots 1 and 2 get 1 and 7 and the
    /// result is 2.
    /// </summary>
    public static ushort LF_GETNUMBEROF( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__ , ref Crestron.Logos.SplusObjects.CrestronString SCHUNK__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString STAG , ref ushort[] INDEXES ) 
        { 
        CrestronString LS_TAGOPEN;
        ushort LI_COUNTER = 0;
        ushort LI_INDEXOF = 0;
        ushort LI_TEMP = 0;
        
        LS_TAGOPEN  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 32, __caller__ );
        
        
        LI_COUNTER = (ushort) ( (ushort)0 ) ; 
        LI_TEMP = (ushort) ( (ushort)0 ) ; 
        // The trailing space means only opening tags that have at least one attribute are found. A
        // bare <a> does not match, and neither does a longer name such as <ab.
        __caller__.MakeString ( LS_TAGOPEN , "<{0} ", STAG ) ; 
        LI_INDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , 1 ) ) ; 
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_INDEXOF)  ) ) 
            { 
            LI_COUNTER = (ushort) ( (LI_COUNTER + 1) ) ; 
            LI_TEMP = (ushort) ( LI_INDEXOF ) ; 
            INDEXES [ LI_COUNTER] = (ushort) ( LI_TEMP ) ; 
            // Each new search starts one character after the last match, so every match is counted
            // once and the loop ends when Find returns 0.
            LI_INDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , (LI_TEMP + 1) ) ) ; 
            } 
        
        
        return (ushort)( LI_COUNTER ) ; 
        
    }
    
/// <summary>
/// Collects each element that opens with "&lt;" + STAG + " " and runs through the next "/&gt;" into
/// ITEMS from slot 1 on, and returns how many it stored. For &lt;a x/&gt; at position 1, "/&gt;" is
/// found at 5, the end becomes 7, and Mid(1, 6) yields &lt;a x/&gt;. An opening tag with no "/&gt;"
/// anywhere after it is skipped and not counted. Otherwise the cut ends at the first "/&gt;" after
/// the open, even if that belongs to a later element.
/// </summary>
public static ushort LF_GETSELFCLOSINGXMLDATA( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__ , ref Crestron.Logos.SplusObjects.CrestronString SCHUNK__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString STAG , ref Crestron.Logos.SplusObjects.CrestronString [] ITEMS ) 
        { 
        CrestronString LS_TAGOPEN;
        ushort LI_COUNTER = 0;
        ushort LI_INDEXOF = 0;
        ushort LI_TEMP = 0;
        ushort LI_BREAKINDEX = 0;
        
        LS_TAGOPEN  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 32, __caller__ );
        
        
        LI_COUNTER = (ushort) ( (ushort)0 ) ; 
        LI_TEMP = (ushort) ( (ushort)0 ) ; 
        __caller__.MakeString ( LS_TAGOPEN , "<{0} ", STAG ) ; 
        LI_INDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , 1 ) ) ; 
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_INDEXOF)  ) ) 
            { 
            // Searches from the opening position itself, so the "/>" returned always lies at or
            // after the start of this element.
            LI_BREAKINDEX = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( "/>" , SCHUNK__DOLLAR__ , LI_INDEXOF ) ) ; 
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_BREAKINDEX)  ) ) 
                {
                // Moves the end past the two characters of "/>" so that the slice includes the
                // closing marker.
                LI_BREAKINDEX = (ushort) ( (LI_BREAKINDEX + 2) ) ; 
                LI_COUNTER = (ushort) ( (LI_COUNTER + 1) ) ; 
                ITEMS [ LI_COUNTER ] .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid ( SCHUNK__DOLLAR__ , (int)( LI_INDEXOF ) , (int)( LI_BREAKINDEX - LI_INDEXOF )  )) ; 
                }
            
            // The next search starts from the opening position, not from the end of the slice, so
            // opening tags found inside a slice are still visited and can be stored as items of
            // their own.
            LI_TEMP = (ushort) ( LI_INDEXOF ) ; 
            LI_INDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , (LI_TEMP + 1) ) ) ; 
            } 
        
        
        return (ushort)( LI_COUNTER ) ; 
        
    }
    
/// <summary>
/// Collects each whole element from "&lt;" + STAG through the first following "&lt;/" + STAG +
/// "&gt;" into ITEMS from slot 1 on, and returns how many it stored. For &lt;b&gt;hi&lt;/b&gt;, the
/// open is at 1 and the character at 1 + 2 is '&gt;', so it is accepted. The close is at 6, which
/// becomes 6 + 4 = 10, and Mid(1, 9) yields &lt;b&gt;hi&lt;/b&gt;. An open with no close after it
/// is skipped.
/// </summary>
public static ushort LF_GETXMLDATA( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__ , ref Crestron.Logos.SplusObjects.CrestronString SCHUNK__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString STAG , ref Crestron.Logos.SplusObjects.CrestronString [] ITEMS ) 
        { 
        CrestronString LS_TAGOPEN;
        
        CrestronString LS_TAGCLOSE;
        ushort LI_COUNTER = 0;
        ushort LI_OPENINDEXOF = 0;
        ushort LI_CLOSEINDEXOF = 0;
        ushort LI_TEMP = 0;
        ushort LI_WHATCHAR = 0;
        
        LS_TAGOPEN  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 64, __caller__ );
        LS_TAGCLOSE  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 64, __caller__ );
        
        
        LI_COUNTER = (ushort) ( (ushort)0 ) ; 
        LI_TEMP = (ushort) ( (ushort)0 ) ; 
        LI_WHATCHAR = (ushort) ( (ushort)0 ) ; 
        // Unlike the other extractors, this open pattern has no trailing space, so both <b> and <b
        // attr> can match. The check on the following byte keeps longer names such as <bc from
        // matching.
        __caller__.MakeString ( LS_TAGOPEN , "<{0}", STAG ) ; 
        __caller__.MakeString ( LS_TAGCLOSE , "</{0}>", STAG ) ; 
        LI_OPENINDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , 1 ) ) ; 
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_OPENINDEXOF)  ) ) 
            { 
            // Reads the byte just after the matched "<tag". Only 32 (space) and 62 ('>') are
            // accepted as the end of the tag name.
            LI_WHATCHAR = (ushort) ( __caller__.Byte( SCHUNK__DOLLAR__ , (int)(LI_OPENINDEXOF + Crestron.Logos.SplusLibrary.Functions.Length( LS_TAGOPEN ))) ) ; 
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( ( LI_WHATCHAR == 32 ) || ( LI_WHATCHAR == 62 ) )  ) ) 
                { 
                // Takes the first closing tag after this open. With nested elements of the same
                // name, the outer element is cut at the inner close, and the inner open, which is
                // visited later, yields its own item.
                LI_CLOSEINDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGCLOSE , SCHUNK__DOLLAR__ , LI_OPENINDEXOF ) ) ; 
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_CLOSEINDEXOF)  ) ) 
                    {
                    LI_CLOSEINDEXOF = (ushort) ( (LI_CLOSEINDEXOF + Crestron.Logos.SplusLibrary.Functions.Length( LS_TAGCLOSE )) ) ; 
                    LI_COUNTER = (ushort) ( (LI_COUNTER + 1) ) ; 
                    ITEMS [ LI_COUNTER ] .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid ( SCHUNK__DOLLAR__ , (int)( LI_OPENINDEXOF ) , (int)( LI_CLOSEINDEXOF - LI_OPENINDEXOF )  )) ; 
                    }
                
                } 
            
            LI_TEMP = (ushort) ( LI_OPENINDEXOF ) ; 
            LI_OPENINDEXOF = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_TAGOPEN , SCHUNK__DOLLAR__ , (LI_TEMP + 1) ) ) ; 
            } 
        
        
        return (ushort)( LI_COUNTER ) ; 
        
    }
    
/// <summary>
/// Returns the text between the first pair of double quotes after the first occurrence of name +
/// "=" in the source. For source &lt;a id="12"/&gt; and name id, "id=" is found at 4 and the scan
/// starts at 4 + 2 = 6 (the '='). The quotes are at 7 and 10, so Mid(8, 2) gives 12. If the name is
/// not found or fewer than two quotes follow it, the result is empty. Single quotes are not treated
/// as delimiters.
/// </summary>
public static Crestron.Logos.SplusObjects.CrestronString LF_GETATTRIBUTESTRING( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__, Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTENAME , Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTESOURCE ) 
        { 
        ushort LI_CNT = 0;
        
        ushort LI_STARTOFQUOTE = 0;
        ushort LI_ENDOFQUOTE = 0;
        ushort LI_TEMP = 0;
        ushort LI_EXIT = 0;
        
        CrestronString LS_SEARCHSTRING;
        CrestronString LS_SEGMENT;
        LS_SEARCHSTRING  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 128, __caller__ );
        
        LS_SEGMENT  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 128, __caller__ );
        
        
        // Find matches this text anywhere, so name + "=" can also match the end of a longer
        // attribute name that ends with the same letters.
        LS_SEARCHSTRING .UpdateValue ( S_ATTRIBUTENAME + "="  ) ; 
        LI_TEMP = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( LS_SEARCHSTRING , S_ATTRIBUTESOURCE ) ) ; 
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_TEMP)  ) ) 
            {
            // Length minus one places the start of the scan on the '=' itself. The scan then runs
            // to the last character of the source.
            ushort __FN_FORSTART_VAL__1 = (ushort) ( (LI_TEMP + (Crestron.Logos.SplusLibrary.Functions.Length( LS_SEARCHSTRING ) - 1)) );
            ushort __FN_FOREND_VAL__1 = (ushort)Crestron.Logos.SplusLibrary.Functions.Length( S_ATTRIBUTESOURCE ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // With a step of 1, the condition keeps LI_CNT between the start and the source
            // length, and the loop ends early through LI_EXIT.
            for ( LI_CNT  = (ushort)( __FN_FORSTART_VAL__1) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LI_CNT  >= __FN_FORSTART_VAL__1) && (LI_CNT  <= __FN_FOREND_VAL__1) )  : ( (LI_CNT  <= __FN_FORSTART_VAL__1) && (LI_CNT  >= __FN_FOREND_VAL__1) ) ; LI_CNT  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                // Byte 34 is the double quote character. The first one records the start of the
                // value, and the second one ends the value.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( __caller__.Byte( S_ATTRIBUTESOURCE , (int)LI_CNT ) == 34 ))  ) ) 
                    {
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_STARTOFQUOTE)  ) ) 
                        {
                        LI_ENDOFQUOTE = (ushort) ( LI_CNT ) ; 
                        // Extracts only the characters between the two quotes. For two adjacent
                        // quotes the count is 0, which gives an empty value.
                        LS_SEGMENT .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid ( S_ATTRIBUTESOURCE , (int)( (LI_STARTOFQUOTE + 1) ) , (int)( (LI_ENDOFQUOTE - (LI_STARTOFQUOTE + 1)) ) )  ) ; 
                        LI_EXIT = (ushort) ( (ushort)1 ) ; 
                        } 
                    
                    else 
                        {
                        LI_STARTOFQUOTE = (ushort) ( LI_CNT ) ; 
                        }
                    
                    }
                
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( LI_EXIT)  ) ) 
                    { 
                    break ; 
                    } 
                
                } 
            
            }
        
        return LS_SEGMENT ; 
        
        
    }
    
/// <summary>
/// Converts the attribute value text to a number with Atoi, so "12" gives 12. The result is cast to
/// ushort.
/// </summary>
public static ushort LF_GETATTRIBUTEINTEGER( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__, Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTENAME , Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTESOURCE ) 
        { 
        
        return (ushort)( Crestron.Logos.SplusLibrary.Functions.Atoi( LF_GETATTRIBUTESTRING( __context__ , __caller__ , S_ATTRIBUTENAME , S_ATTRIBUTESOURCE ) ) ) ; 
        
    }
    
/// <summary>
/// Returns 1 when the lowercased attribute value is exactly yes or true, so TRUE or Yes also count.
/// Any other value, including 1 or an empty value, returns 0.
/// </summary>
public static ushort LF_GETATTRIBUTEBOOLEAN( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.SplusObject __caller__, Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTENAME , Crestron.Logos.SplusObjects.CrestronString S_ATTRIBUTESOURCE ) 
        { 
        CrestronString LS_TEMP;
        // The buffer holds 8 characters, which is enough for the two words it is compared with.
        LS_TEMP  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 8, __caller__ );
        
        
        LS_TEMP .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Lower( LF_GETATTRIBUTESTRING( __context__ , __caller__ , S_ATTRIBUTENAME , S_ATTRIBUTESOURCE ) )  ) ; 
        return (ushort)( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (LS_TEMP == "yes") || (LS_TEMP == "true") )) ; 
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding to the SplusObject base class. The
    /// static helpers above do not depend on any particular instance.
    /// </summary>
    public UserModuleClass_FILEREAD_FUNCTIONS_V11 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
    /// <summary>
    /// Returns 1 when obj is null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public static int IsNullFILEREAD_FUNCTIONS_V11(object obj){ return (obj == null) ? 1 : 0; }
    
    
    
    /// <summary>
    /// Static, so one critical section is shared by every instance of this class.
    /// </summary>
    static CCriticalSection g_criticalSection = new CCriticalSection();
    
    
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of a
    /// bool.
    /// </summary>
    public class __CEvent__FILEREAD_FUNCTIONS_V11 : CEvent
    {
        public __CEvent__FILEREAD_FUNCTIONS_V11() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }        
        /// <summary>
        /// Waits up to timeOutInMs milliseconds and returns 1 only if the event was signalled
        /// within that time.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, so WaitForMutex returns 1 or 0, while Close and ReleaseMutex
    /// pass straight through to the base class.
    /// </summary>
    public class __CMutex__FILEREAD_FUNCTIONS_V11 : CMutex
    {
        public __CMutex__FILEREAD_FUNCTIONS_V11() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
         
         } 
         
         
}
}
