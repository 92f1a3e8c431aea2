/*
 * Command-line entry point that connects a USB_ZT device by serial number or by address, chosen by
 * the first argument, then sends the SCPI command from the third argument and prints the reply. It
 * exits with the status of the last send, or 0 when no flag matched.
 */
using System;
using ModularZT64;

namespace ZTM_Exe_CSharp
{
    class Program
    {
        static int Main(string[] args)
        {
            int err = 0;
            string SN = null;
            string scpi = null;
            string retstr = null;
            int Add = 0;
            USB_ZT device;
           
            if (args.Length == 0)
            {
                return 0;
            }
            //------------Binding device--------------
            device = new USB_ZT();
            // A missing third argument leaves the command null, and that null is still sent.
            scpi = args.Length > 2 ? args[2] : null;
        
            if (args[0].ToString().Contains("-help"))
            {
                System.Console.WriteLine("Help ZTM.exe");
                System.Console.WriteLine("-------------------------------------------");
                System.Console.WriteLine("ZTM.exe -s SN command :Send SCPI command to S/N");
                System.Console.WriteLine("ZTM.exe -a add SCPI :Send SCPI command to Address");
                System.Console.WriteLine("-------------------------------------------");
            }
            // Flags are matched with Contains, not equality, so an argument holding both -s and -a
            // runs both branches.
            if (args[0].ToString().Contains("-s"))
            {
                SN = args[1];
                err = device.Connect(ref SN);
                err = device.Send_SCPI(ref scpi, ref retstr);
                System.Console.WriteLine(retstr);
            }
            if (args[0].ToString().Contains("-a"))
            {
                // Int16.Parse throws on text outside -32768..32767, such as "70000".
                Add = Int16.Parse(args[1]);
                err = device.ConnectByAddress(ref Add);
                err = device.Send_SCPI(ref scpi, ref retstr);
                System.Console.WriteLine(retstr);
            }
            device.Disconnect();
            return err;
        }
    }
}
