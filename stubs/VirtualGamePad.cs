// Stand-in for the Xbox 360 controller. At start it attaches an SDL virtual game controller, which
// MonoGame reads as PlayerIndex.One, and drives it from the window's keyboard: arrow keys = D-pad,
// I/J/K/L = left stick up/left/down/right at full deflection, A, B and X = the A, B and X buttons,
// Enter = Start, Escape = Back.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ShooterExpansion
{
    static class VirtualGamePad
    {
        const string SdlLibrary = "libSDL2-2.0.so.0";
        const uint SDL_INIT_JOYSTICK = 0x200;
        const uint SDL_INIT_GAMECONTROLLER = 0x2000;
        const ushort SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;
        const int SDL_KEYDOWN = 0x300;
        const int SDL_KEYUP = 0x301;
        const int ButtonCount = 15;
        const int AxisCount = 6;
        const int LeftX = 0;
        const int LeftY = 1;

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_VirtualJoystickDesc
        {
            public ushort version;
            public ushort type;
            public ushort naxes;
            public ushort nbuttons;
            public ushort nhats;
            public ushort vendor_id;
            public ushort product_id;
            public ushort padding;
            public uint button_mask;
            public uint axis_mask;
            public IntPtr name;
            public IntPtr userdata;
            public IntPtr Update;
            public IntPtr SetPlayerIndex;
            public IntPtr Rumble;
            public IntPtr RumbleTriggers;
            public IntPtr SetLED;
            public IntPtr SendEffect;
        }

        delegate int EventFilter(IntPtr userdata, IntPtr sdlEvent);

        [DllImport(SdlLibrary)]
        static extern int SDL_SetHint(string name, string value);
        [DllImport(SdlLibrary)]
        static extern int SDL_InitSubSystem(uint flags);
        [DllImport(SdlLibrary)]
        static extern int SDL_JoystickAttachVirtualEx(ref SDL_VirtualJoystickDesc desc);
        [DllImport(SdlLibrary)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(SdlLibrary)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SdlLibrary)]
        static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(SdlLibrary)]
        static extern void SDL_AddEventWatch(EventFilter filter, IntPtr userdata);

        static IntPtr joystick;
        // Kept in a field so that the collector does not free the callback SDL holds.
        static EventFilter watch = OnEvent;

        [ModuleInitializer]
        internal static void Attach()
        {
            // SDL drops a pressed button while its window lacks keyboard focus, which under Xvfb
            // depends on where the pointer is; the Xbox 360's pad does not depend on a window.
            SDL_SetHint("SDL_JOYSTICK_ALLOW_BACKGROUND_EVENTS", "1");
            SDL_InitSubSystem(SDL_INIT_JOYSTICK | SDL_INIT_GAMECONTROLLER);
            SDL_VirtualJoystickDesc desc = new SDL_VirtualJoystickDesc();
            desc.version = 1;
            desc.type = SDL_JOYSTICK_TYPE_GAMECONTROLLER;
            desc.naxes = AxisCount;
            desc.nbuttons = ButtonCount;
            desc.button_mask = (1u << ButtonCount) - 1;
            desc.axis_mask = (1u << AxisCount) - 1;
            // A name with "Xbox" in it gets SDL's generic mapping, whose D-pad is a hat that this
            // controller does not have; any other name gets the mapping made from the masks.
            desc.name = Marshal.StringToHGlobalAnsi("Virtual Controller");
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtualEx(ref desc));
            SDL_AddEventWatch(watch, IntPtr.Zero);
        }

        static int OnEvent(IntPtr userdata, IntPtr sdlEvent)
        {
            int type = Marshal.ReadInt32(sdlEvent);
            if (type == SDL_KEYDOWN || type == SDL_KEYUP)
            {
                SetKey(Marshal.ReadInt32(sdlEvent, 16), type == SDL_KEYDOWN);
            }
            return 1;
        }

        /// <summary>
        /// Maps an SDL scancode to the controller's buttons (A 0, B 1, X 2, Back 4, Start 6, DPad
        /// Up 11, Down 12, Left 13, Right 14) and left stick axes (down is positive).
        /// </summary>
        static void SetKey(int scancode, bool down)
        {
            byte pressed = (byte)(down ? 1 : 0);
            short high = (short)(down ? short.MaxValue : 0);
            short low = (short)(down ? short.MinValue : 0);
            switch (scancode)
            {
                case 4: SDL_JoystickSetVirtualButton(joystick, 0, pressed); break;    // A
                case 5: SDL_JoystickSetVirtualButton(joystick, 1, pressed); break;    // B
                case 27: SDL_JoystickSetVirtualButton(joystick, 2, pressed); break;   // X
                case 41: SDL_JoystickSetVirtualButton(joystick, 4, pressed); break;   // Escape
                case 40: SDL_JoystickSetVirtualButton(joystick, 6, pressed); break;   // Enter
                case 82: SDL_JoystickSetVirtualButton(joystick, 11, pressed); break;  // Up
                case 81: SDL_JoystickSetVirtualButton(joystick, 12, pressed); break;  // Down
                case 80: SDL_JoystickSetVirtualButton(joystick, 13, pressed); break;  // Left
                case 79: SDL_JoystickSetVirtualButton(joystick, 14, pressed); break;  // Right
                case 12: SDL_JoystickSetVirtualAxis(joystick, LeftY, low); break;   // I
                case 14: SDL_JoystickSetVirtualAxis(joystick, LeftY, high); break;  // K
                case 13: SDL_JoystickSetVirtualAxis(joystick, LeftX, low); break;   // J
                case 15: SDL_JoystickSetVirtualAxis(joystick, LeftX, high); break;  // L
            }
        }
    }
}
