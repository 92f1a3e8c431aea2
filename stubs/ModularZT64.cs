// Stand-in for Mini-Circuits' ModularZT64.dll and a ZTM on USB: one ZTM, SN 11401010001, address 255.
namespace ModularZT64
{
    public class USB_ZT
    {
        const string Serial = "11401010001";
        bool connected;

        public int Connect(ref string SN)
        {
            connected = SN == Serial;
            return connected ? 1 : 0;
        }

        public int ConnectByAddress(ref int Add)
        {
            connected = Add == 255;
            return connected ? 1 : 0;
        }

        public int Send_SCPI(ref string SndSTR, ref string RetSTR)
        {
            RetSTR = "";
            if (!connected || string.IsNullOrEmpty(SndSTR)) return 0;
            // Every command but :SN? returns "1" here, unlike the hardware's per-command replies.
            RetSTR = SndSTR == ":SN?" ? "SN=" + Serial : "1";
            return 1;
        }

        public void Disconnect()
        {
            connected = false;
        }
    }
}
