// Stand-in for MicInputDLL, the native library that streams the PC microphone (and drives the GPO
// of an intercom) for IntercomProgressForm. It opens, remembers active/inactive per handle as it is
// told, and never reports an input level.
using System.Collections.Generic;

namespace Conductor
{
    public static class MicInputDLL
    {
        public delegate void InputLevelDelegate(int level);

        static readonly Dictionary<int, bool> active = new Dictionary<int, bool>();

        static int open()
        {
            lock (active) {
                int handle = active.Count + 1;
                active[handle] = false;
                return handle;
            }
        }

        public static int micInput_Init() { return open(); }

        public static int micInput_InitWithControl(int gpo, string ip, int port) { return open(); }

        public static bool micInput_Active(int handle, bool isActive)
        {
            lock (active) {
                if (!active.ContainsKey(handle))
                    return false;
                active[handle] = isActive;
                return true;
            }
        }

        public static bool micInput_IsActive(int handle)
        {
            lock (active)
                return active.TryGetValue(handle, out bool a) && a;
        }

        public static void micInput_RegisterInputLevelDelegate(int handle, InputLevelDelegate callback) { }

        public static void micInput_UnregisterInputLevelDelegate(InputLevelDelegate callback) { }
    }
}
