// Stand-in for the control processor's runtime library: only the members that the module and the example call.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// Has no members in this stub, unlike the runtime's CCriticalSection, which offers Enter and
    /// Leave for locking, so code here can create one but cannot lock with it.
    /// </summary>
    public enum CrestronStringEncoding { Ascii }

    public class CrestronString
    {
        public string Text;
        public CrestronString( string text ) { Text = text; }
    }

    public class CCriticalSection { }

    public class CEvent
    {
        ManualResetEvent handle = new ManualResetEvent( false );
        public void Close() { handle.Close(); }
        public bool Reset() { return handle.Reset(); }
        public bool Set() { return handle.Set(); }
        public bool Wait( int timeOutInMs ) { return handle.WaitOne( timeOutInMs ); }
    }

    public class CMutex
    {
        Mutex handle = new Mutex();
        public void Close() { handle.Close(); }
        public void ReleaseMutex() { handle.ReleaseMutex(); }
        public bool WaitForMutex() { return handle.WaitOne(); }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static int Atoi( CrestronString source )
        {
            string text = source.Text.TrimStart( ' ', '\t' );
            int sign = 1, value = 0, i = 0;
            if ( text.Length > 0 && ( text[0] == '-' || text[0] == '+' ) )
                sign = text[i++] == '-' ? -1 : 1;
            for ( ; i < text.Length && text[i] >= '0' && text[i] <= '9'; i++ )
                value = value * 10 + ( text[i] - '0' );
            return sign * value;
        }
    }
}

namespace Crestron.Logos.SplusObjects
{
    public abstract class SplusObject
    {
        public Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        public SplusStructureBase NVRAM;
        SplusExecutionContext context;

        public SplusObject( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) { }
        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();

        public SplusExecutionContext SplusThreadStartCode( SignalEventArgs args )
        {
            context = new SplusExecutionContext();
            return context;
        }

        public void ObjectCatchHandler( Exception e )
        {
            Console.Error.WriteLine( "Error at line " + context.SourceCodeLine + ": " + e.Message );
        }

        public void ObjectFinallyHandler( SignalEventArgs args ) { context = null; }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SignalEventArgs : EventArgs { }

    public class InputChangeHandlerWrapper
    {
        public Func<object, object> Handler;
        public InputChangeHandlerWrapper( Func<object, object> handler, bool flag ) { Handler = handler; }
    }

    public class StringInput
    {
        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();
        string text = "";
        int capacity;

        public StringInput( uint number, int capacity, SplusObject owner ) { this.capacity = capacity; }

        public static explicit operator CrestronString( StringInput input ) { return new CrestronString( input.text ); }

        public void SetValue( string value )
        {
            text = value.Length > capacity ? value.Substring( 0, capacity ) : value;
            foreach ( InputChangeHandlerWrapper wrapper in OnSerialChange )
                wrapper.Handler( new SignalEventArgs() );
        }
    }

    public class AnalogOutput
    {
        public ushort Value;
        public AnalogOutput( uint number, SplusObject owner ) { }
    }

    [AttributeUsage( AttributeTargets.Class )]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute( int index, bool first, bool second ) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase( SplusObject owner ) { }
        public void PopulateCustomAttributeList( bool recursive ) { }
    }
}
