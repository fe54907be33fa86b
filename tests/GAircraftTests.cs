/*
 * Drives GAircraft through reflection and the stub's static touch events. The tests cover logging,
 * touch subscription and cleanup, joystick and button flags, vibrator construction and output, and
 * the singleton. The helpers send engine messages by name, read non-public flags, collect the
 * current delegate of every touch event field, and capture console output. Enabled() runs Awake
 * and then OnEnable, and each test that uses it ends with OnDisable or OnDestroy so the next test
 * starts with empty events.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The events, globalVolume, singleton and the console are static: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GAircraftTests
{
	/// <summary>
	/// Includes NonPublic so that engine messages and flag fields can be reached whatever their
	/// access.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	// Sends an engine message by name, as the engine does.
	static void Send(GAircraft aircraft, string message)
	{
		typeof(GAircraft).GetMethod(message, Any).Invoke(aircraft, null);
	}

	static GAircraft Enabled()
	{
		GAircraft aircraft = new GAircraft();
		Send(aircraft, "Awake");
		Send(aircraft, "OnEnable");
		return aircraft;
	}

	/// <summary>
	/// Reads a bool field by name. It throws if the field is missing or does not hold a bool.
	/// </summary>
	static bool Flag(GAircraft aircraft, string name)
	{
		return (bool)typeof(GAircraft).GetField(name, Any).GetValue(aircraft);
	}

	/// <summary>
	/// Takes the public static fields of both event classes, ten in all (three button and seven
	/// joystick). A field with no subscriber yields null.
	/// </summary>
	static Delegate[] TouchEvents()
	{
		return typeof(EasyButton).GetFields().Concat(typeof(EasyJoystick).GetFields())
			.Select(field => (Delegate)field.GetValue(null)).ToArray();
	}

	/// <summary>
	/// Redirects Console.Out to a buffer while action runs and restores the old writer even if
	/// action throws. It returns everything written in between.
	/// </summary>
	static string Console(Action action)
	{
		TextWriter original = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try { action(); } finally { System.Console.SetOut(original); }
		return output.ToString();
	}

	[Fact]
	public void Log_WritesTheMessageOnlyWhileDebugNodesIsOn()
	{
		GAircraft aircraft = new GAircraft();
		bool written = false;
		// log returns whether it wrote. A fresh aircraft is expected to have globalDebugNodes on.
		Assert.Equal("hello" + Environment.NewLine, Console(() => written = aircraft.log("hello")));
		Assert.True(written);

		aircraft.globalDebugNodes = false;
		Assert.Equal("", Console(() => written = aircraft.log("hello")));
		Assert.False(written);
	}

	[Fact]
	public void TouchWiring_OnEnableSubscribesTenHandlers_OnDisableAndOnDestroyRemoveThem()
	{
		GAircraft aircraft = Enabled();
		Delegate[] events = TouchEvents();
		Assert.Equal(10, events.Length);
		// Assert.Single fails if any event holds no handler or more than one. Target checks that
		// the handler is bound to this aircraft.
		Assert.All(events, handler => Assert.Same(aircraft, Assert.Single(handler.GetInvocationList()).Target));

		Send(aircraft, "OnDisable");
		Assert.All(TouchEvents(), Assert.Null);

		// Re-enabling before OnDestroy checks that OnDestroy also unsubscribes, not only
		// OnDisable.
		Send(aircraft, "OnEnable");
		Send(aircraft, "OnDestroy");
		Assert.All(TouchEvents(), Assert.Null);
	}

	/// <summary>
	/// Row one (0.7, -0.8) expects ks and kd, and row two (-0.8, 0.7) expects kz and kq. Row three
	/// (0.2, -0.2) expects no direction flag at all.
	/// </summary>
	[Theory]
	[InlineData(0.7f, -0.8f, false, true, true, false)]
	[InlineData(-0.8f, 0.7f, true, false, false, true)]
	[InlineData(0.2f, -0.2f, false, false, false, false)]
	public void Joystick_MoveSetsDirectionFlags_MoveEndClearsThem(float x, float y, bool kz, bool ks, bool kd, bool kq)
	{
		GAircraft aircraft = Enabled();
		MovingJoystick joystick = new MovingJoystick { joystickAxis = new Vector2 { x = x, y = y } };
		EasyJoystick.On_JoystickMove(joystick);
		Assert.Equal(new[] { kz, ks, kd, kq }, new[] { aircraft.kz, aircraft.ks, aircraft.kd, aircraft.kq });
		// kg is expected after any move, even the small one in row three.
		Assert.True(Flag(aircraft, "kg"));

		// These are set by hand so that MoveEnd resetting them to 0 can be observed.
		aircraft.haut = 1;
		aircraft.droite = 1;
		EasyJoystick.On_JoystickMoveEnd(joystick);
		Assert.Equal(new[] { false, false, false, false }, new[] { aircraft.kz, aircraft.ks, aircraft.kd, aircraft.kq });
		Assert.Equal(0, aircraft.haut);
		Assert.Equal(0, aircraft.droite);
		// Removes the handlers so they do not stay on the static events for later tests.
		Send(aircraft, "OnDisable");
	}

	[Fact]
	public void Buttons_LatchGaucheAndDroiteUntilTheirOwnUp_IgnoreOtherNames()
	{
		GAircraft aircraft = Enabled();
		EasyButton.On_ButtonDown("gauche");
		Assert.True(Flag(aircraft, "kl"));
		Assert.False(Flag(aircraft, "km"));

		EasyButton.On_ButtonDown("droite");
		EasyButton.On_ButtonUp("droite");
		// Pressing and releasing droite leaves kl set, and Up for an unknown name changes nothing.
		EasyButton.On_ButtonUp("other");
		Assert.True(Flag(aircraft, "kl"));
		Assert.False(Flag(aircraft, "km"));

		EasyButton.On_ButtonUp("gauche");
		// Down for an unknown name sets neither flag.
		EasyButton.On_ButtonDown("other");
		Assert.False(Flag(aircraft, "kl"));
		Assert.False(Flag(aircraft, "km"));
		Send(aircraft, "OnDisable");
	}

	[Fact]
	public void Awake_CreatesVibratorsWithTheirSubvibratorCounts()
	{
		GAircraft aircraft = new GAircraft();
		// With six vibrators, the first four take their own counts and the last two take the
		// default, giving 4, 5, 6, 7, 2, 2.
		aircraft.vibratorCount = 6;
		aircraft.vibratorDefault_subvibratorCount = 2;
		aircraft.vibrator0_subvibratorCount = 4;
		aircraft.vibrator1_subvibratorCount = 5;
		aircraft.vibrator2_subvibratorCount = 6;
		aircraft.vibrator3_subvibratorCount = 7;
		Send(aircraft, "Awake");
		Assert.Equal(new[] { 4, 5, 6, 7, 2, 2 }, aircraft.vibrators.Select(vibrator => vibrator.subvibrators.Length));
	}

	[Fact]
	public void Vibration_DrawsNewValuesEachFixedFrame_WithinGlobalVolume()
	{
		GAircraft aircraft = new GAircraft();
		Send(aircraft, "Awake");
		try
		{
			// globalVolume is static, so the finally block restores 1 for other tests. Each value
			// is a mean of draws in [-1, 1] times 0.5, so it lies in [-0.5, 0.5].
			GAircraft.globalVolume = 0.5f;
			float[] values = Enumerable.Range(0, 20).Select(frame => aircraft.vibration(0)).ToArray();
			Assert.All(values, value => Assert.InRange(value, -0.5f, 0.5f));
			// At least two of the twenty values must differ, which shows that fresh values are
			// drawn across calls.
			Assert.True(values.Distinct().Count() > 1);

			GAircraft.globalVolume = 0;
			// A volume of 0 makes the result 0 whatever was drawn.
			Assert.Equal(0, aircraft.vibration(1));
		}
		finally
		{
			GAircraft.globalVolume = 1;
		}
	}

	[Fact]
	public void Singleton_IsTheLastAircraftToWake()
	{
		GAircraft first = new GAircraft();
		GAircraft last = new GAircraft();
		Send(first, "Awake");
		Send(last, "Awake");
		// Awake assigns singleton without any check, so the aircraft that wakes last wins.
		Assert.Same(last, GAircraft.singleton);
	}
}
