/*
 * Wraps library start-up and shut-down so callers get a status code, not an exception: each
 * returns 0 on success, or prints the exception to the console and returns 1.
 */
using System;
public class LogicalHardwareDLL
{
    public static int Initialize()
    {
        int exitCode = 0;
        try 
        {
            Module.__crt_dll_initialize();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            exitCode = 1;
        }
        return exitCode;
    }

    public static int Terminate()
    {
        int exitCode = 0;
        try 
        {
            Module.__crt_dll_terminate();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            exitCode = 1;
        }
        return exitCode;
    }
}
