// Stand-in for SlimDX's DirectInput (Windows only), with just the members that
// 001_RalriNix/src/_00_Hlp/InputChk_GamePad.cs calls. It hands on to MonoGame's Joystick, so a
// pad plugged in still works: the devices are MonoGame's connected joysticks, the state is its
// first two axes, mapped to DirectInput's range 0 to 65535 with the centre at 32767, and its
// buttons.
using System;
using System.Collections.Generic;
using XnaJoystick = Microsoft.Xna.Framework.Input.Joystick;
using Microsoft.Xna.Framework.Input;

namespace SlimDX
{
    /// <summary>
    /// The outcome of a call; Last is that of the latest Acquire or Poll.
    /// </summary>
    public struct Result
    {
        public bool IsFailure { get; private set; }

        public static Result Last { get; private set; }

        internal static Result Set(bool _isFailure)
        {
            Last = new Result { IsFailure = _isFailure };
            return Last;
        }
    }
}

namespace SlimDX.DirectInput
{
    public enum DeviceClass { GameController }

    public enum DeviceEnumerationFlags { AttachedOnly }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; internal set; }
    }

    public class DirectInput
    {
        /// <summary>
        /// The connected joysticks; each guid holds the joystick's index in its first four bytes.
        /// </summary>
        public IList<DeviceInstance> GetDevices(DeviceClass _class, DeviceEnumerationFlags _flags)
        {
            List<DeviceInstance> list = new List<DeviceInstance>();
            for (int i = 0; i <= XnaJoystick.LastConnectedIndex; i++)
                if (XnaJoystick.GetCapabilities(i).IsConnected)
                    list.Add(new DeviceInstance { InstanceGuid = new Guid(i, 0, 0, new byte[8]) });
            return list;
        }
    }

    public class Joystick
    {
        readonly int index;
        Microsoft.Xna.Framework.Input.JoystickState xnaState;

        public Joystick(DirectInput _directInput, Guid _instanceGuid)
        {
            index = BitConverter.ToInt32(_instanceGuid.ToByteArray(), 0);
        }

        /// <summary>
        /// Fails once the pad is unplugged.
        /// </summary>
        public Result Acquire()
        {
            return Result.Set(!XnaJoystick.GetCapabilities(index).IsConnected);
        }

        public Result Poll()
        {
            xnaState = XnaJoystick.GetState(index);
            return Result.Set(!xnaState.IsConnected);
        }

        /// <summary>
        /// The state read by the latest Poll.
        /// </summary>
        public JoystickState GetCurrentState()
        {
            int[] axes = xnaState.Axes ?? new int[0];
            ButtonState[] buttons = xnaState.Buttons ?? new ButtonState[0];
            JoystickState s = new JoystickState();
            s.X = axes.Length > 0 ? ToRange(axes[0]) : JoystickState.Centre;
            s.Y = axes.Length > 1 ? ToRange(axes[1]) : JoystickState.Centre;
            for (int i = 0; i < buttons.Length && i < s.buttons.Length; i++)
                s.buttons[i] = buttons[i] == ButtonState.Pressed;
            return s;
        }

        /// <summary>
        /// MonoGame's -32768 … 0 … 32767 to 0 … 32767 … 65535, the ends and the centre exactly.
        /// </summary>
        static int ToRange(int _axis)
        {
            return _axis < 0
                ? JoystickState.Centre + (int)((long)_axis * 32767 / 32768)
                : JoystickState.Centre + (int)((long)_axis * 32768 / 32767);
        }
    }

    public class JoystickState
    {
        internal const int Centre = 32767;
        internal bool[] buttons = new bool[128];

        /// <summary>
        /// Stick axes, 0 (left, up) to 65535 (right, down).
        /// </summary>
        public int X { get; internal set; }
        public int Y { get; internal set; }

        /// <summary>
        /// 128 buttons, as DirectInput reports; those the pad lacks read false.
        /// </summary>
        public bool[] GetButtons()
        {
            return buttons;
        }
    }
}
