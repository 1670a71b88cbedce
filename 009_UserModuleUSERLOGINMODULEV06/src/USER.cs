/*
 * Defines a record type for the login module that groups four fixed-capacity ASCII strings, two
 * ushort arrays and one ushort value. Its constructor passes the caller and the volatility flag to
 * the base structure, then allocates every array and string, so all of them are non-null once an
 * instance exists.
 */
namespace UserModule_USER_LOGIN_MODULE_V06
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class USER : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        /// <summary>
        /// The first argument of each field attribute numbers the fields 0 through 6 in declaration
        /// order.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SNAME; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SPIN; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort[] IROLES; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public ushort[] INOTIFICATIONS; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SEMAIL; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SSMS; 
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public ushort ISTARTPAGE; 
        public USER( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        { 
            // These lengths are fixed here, so IROLES always has 11 elements and INOTIFICATIONS
            // has 6.
            IROLES  = new ushort[ 11 ];
            INOTIFICATIONS  = new ushort[ 6 ];
            // Each string is ASCII-encoded and created with Owner. Its capacity is set here: 64
            // for SNAME, SEMAIL and SSMS, and 16 for SPIN.
            SNAME  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            SPIN  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, Owner );
            SEMAIL  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            SSMS  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            
            
        }
        
    }
    
}
