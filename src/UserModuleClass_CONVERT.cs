/*
 * Converts a number arriving as text on a string input into an analog output holding ten times
 * that value. Initialization creates the input and output, adds them to the module's signal lists,
 * and attaches a change handler to the input. Each input change then parses the text, scales it
 * and writes it to the output. Exceptions in the handler go to ObjectCatchHandler, and
 * ObjectFinallyHandler runs after every call.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_CONVERT
{
    public class UserModuleClass_CONVERT : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();


        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() { }
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() : base() { }
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
            
        }
        
        SplusNVRAM _SplusNVRAM;
        
        #pragma warning disable 219
        #pragma warning restore 219
        
        
        
        StringInput VALUE_IN;
        
        AnalogOutput VALUE_OUT;
        const uint VALUE_IN__AnalogSerialInput__ = 0;
        const uint VALUE_OUT__AnalogSerialOutput__ = 0;
        /// <summary>
        /// Parses VALUE_IN with Atoi and stores the result in VALUE_OUT as a ushort. It then reads
        /// that value back and multiplies it by 10. The product is cast back to ushort, so anything
        /// above 65535 wraps: "123" gives 1230, but "7000" gives 70000, which is stored as 4464.
        /// </summary>
        private object VALUE_IN_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 179;
                VALUE_OUT  .Value = (ushort) ( Functions.Atoi( (CrestronString) VALUE_IN ) ) ; 
                __context__.SourceCodeLine = 180;
                VALUE_OUT  .Value = (ushort) ( (VALUE_OUT  .Value * 10) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            VALUE_OUT = new AnalogOutput( VALUE_OUT__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( VALUE_OUT__AnalogSerialOutput__, VALUE_OUT );
            
            // The 5 is the input's maximum string length, so at most five characters reach the
            // handler.
            VALUE_IN = new StringInput( VALUE_IN__AnalogSerialInput__, 5, this );
            m_StringInputList.Add( VALUE_IN__AnalogSerialInput__, VALUE_IN );
            
            
            // Links input changes to the conversion handler. Without this registration, VALUE_OUT
            // never updates.
            VALUE_IN.OnSerialChange.Add( new InputChangeHandlerWrapper( VALUE_IN_OnChange_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // Exposes the empty NVRAM structure to the base class only after its attribute list is
            // populated.
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
        }
        
        public UserModuleClass_CONVERT ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) { }
        
    }
    
}
