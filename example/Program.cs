// Plays the engine's part (its messages, sent by name) and the touch screen's part (the stand-in's
// events) for one GAircraft. Usage: dotnet run --project example -- X Y BUTTON
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Invokes a parameterless GAircraft method by name, public or not, the way the engine delivers a
// message such as Awake.
static void Send(GAircraft aircraft, string message)
{
	typeof(GAircraft).GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(aircraft, null);
}

// Missing arguments default to the centre position (0, 0) and the button "gauche".
// InvariantCulture makes "0.7" parse the same under any locale.
float x = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 0;
float y = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 0;
string button = args.Length > 2 ? args[2] : "gauche";

GAircraft aircraft = new GAircraft();
// Awake comes first because it sets singleton and builds the vibrators. OnEnable then attaches the
// touch handlers.
Send(aircraft, "Awake");
Send(aircraft, "OnEnable");
aircraft.log("singleton is this aircraft: " + (GAircraft.singleton == aircraft));

MovingJoystick joystick = new MovingJoystick { joystickAxis = new Vector2 { x = x, y = y } };
// The null-conditional call does nothing if no handler is subscribed.
EasyJoystick.On_JoystickMove?.Invoke(joystick);
aircraft.log($"after move ({x}, {y}): kz={aircraft.kz} ks={aircraft.ks} kd={aircraft.kd} kq={aircraft.kq}");
// Releasing the stick is expected to clear kz, ks, kd and kq and reset haut and droite to 0.
EasyJoystick.On_JoystickMoveEnd?.Invoke(joystick);
aircraft.log($"after release: kz={aircraft.kz} ks={aircraft.ks} kd={aircraft.kd} kq={aircraft.kq} haut={aircraft.haut} droite={aircraft.droite}");

EasyButton.On_ButtonDown?.Invoke(button);
EasyButton.On_ButtonUp?.Invoke(button);
aircraft.log("pressed and released button " + button);

for(int frame = 0; frame < 5; frame++)
{
	// Each call advances vibrator 0 and returns the mean of its subvibrator values times
	// globalVolume.
	aircraft.log("vibration(0) at frame " + frame + ": " + aircraft.vibration(0));
}

Send(aircraft, "OnDisable");
Send(aircraft, "OnDestroy");
// OnDisable and OnDestroy remove the handlers, so the tests expect this to print False.
aircraft.log("disabled and destroyed; joystick handlers left: " + (EasyJoystick.On_JoystickMove != null));
