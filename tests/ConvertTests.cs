/*
 * Drives the converter module through its first string input and reads its first analog output,
 * then checks the event, mutex and null helpers, which answer 1 or 0 instead of true or false.
 */
using Crestron.SimplSharp;
using UserModule_CONVERT;
using Xunit;

public class ConvertTests
{
    [Fact]
    public void EachTextSetsItsNumberTimesTen()
    {
        UserModuleClass_CONVERT module = new UserModuleClass_CONVERT( "CONVERT", "1", CrestronStringEncoding.Ascii );
        module.LogosSplusInitialize();
        // Each expected value is ten times the leading number, wrapped to 16 bits: " -2" gives
        // -20, read as 65516; "7000" gives 70000 - 65536 = 4464; 57914 is 123450 - 65536, so
        // "123456" keeps only "12345"; "x1" stops at 'x' and gives 0.
        foreach ( (string text, int expected) in new[] { ( " -2", 65516 ), ( "7000", 4464 ), ( "123456", 57914 ), ( "", 0 ), ( "x1", 0 ) } )
        {
            module.m_StringInputList[0].SetValue( text );
            Assert.Equal( expected, module.m_AnalogOutputList[0].Value );
        }
    }

    [Fact]
    public void HelpersAnswerOneOrZero()
    {
        UserModuleClass_CONVERT module = new UserModuleClass_CONVERT( "CONVERT", "1", CrestronStringEncoding.Ascii );
        UserModuleClass_CONVERT.__CEvent__ signal = new UserModuleClass_CONVERT.__CEvent__();
        // A timeout of 0 polls without blocking, so an unset event answers 0 at once.
        Assert.Equal( 0, signal.Wait( 0 ) );
        Assert.Equal( 1, signal.Set() );
        Assert.Equal( 1, signal.Wait( 0 ) );
        signal.Reset();
        Assert.Equal( 0, signal.Wait( 0 ) );
        UserModuleClass_CONVERT.__CMutex__ mutex = new UserModuleClass_CONVERT.__CMutex__();
        Assert.Equal( 1, mutex.WaitForMutex() );
        // The stub's mutex is a System.Threading.Mutex, which only the thread that acquired it may
        // release, so this release stays on the test's own thread.
        mutex.ReleaseMutex();
        Assert.Equal( 1, module.IsNull( null ) );
        Assert.Equal( 0, module.IsNull( module ) );
    }
}
