// The host's part: creates the module, starts it, hands it each line of standard input and prints VALUE_OUT.
using System;
using Crestron.SimplSharp;
using UserModule_CONVERT;

UserModuleClass_CONVERT module = new UserModuleClass_CONVERT( "CONVERT", "1", CrestronStringEncoding.Ascii );
module.LogosSplusInitialize();
string line;
while ( ( line = Console.ReadLine() ) != null )
{
    module.m_StringInputList[0].SetValue( line );
    Console.WriteLine( module.m_AnalogOutputList[0].Value );
}
