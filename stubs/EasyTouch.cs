// Stand-in for the EasyTouch touch-input plug-in: EasyButton's and EasyJoystick's static events and
// MovingJoystick. The events are public delegate fields, so whoever plays the touch screen (the
// example, the tests) can raise them.
using System;
using UnityEngine;

public class MovingJoystick
{
	public Vector2 joystickAxis;
}

public static class EasyButton
{
	public static Action<string> On_ButtonDown;
	public static Action<string> On_ButtonPress;
	public static Action<string> On_ButtonUp;
}

public static class EasyJoystick
{
	public static Action<MovingJoystick> On_JoystickTouchStart;
	public static Action<MovingJoystick> On_JoystickMoveStart;
	public static Action<MovingJoystick> On_JoystickMove;
	public static Action<MovingJoystick> On_JoystickMoveEnd;
	public static Action<MovingJoystick> On_JoystickTouchUp;
	public static Action<MovingJoystick> On_JoystickTap;
	public static Action<MovingJoystick> On_JoystickDoubleTap;
}
