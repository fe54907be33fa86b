/*
 * Holds the state of an aircraft MonoBehaviour that needs a Rigidbody on its GameObject: a static
 * singleton slot, global force and debug switches, per-control input settings with their internal
 * and output values, kinetics and ground-effect tuning, gauge outputs, fixed-capacity surface,
 * pivot, drive and trail arrays, and crash thresholds. While the component is enabled it is
 * subscribed to the static EasyButton and EasyJoystick events, and OnDisable and OnDestroy remove
 * the same ten handlers. The handlers turn touch-joystick deflection into four direction flags and
 * two named buttons into two press flags. vibration(int) forwards to its two-argument overload
 * with the fixed physics step.
 */
using UnityEngine;
using System;
using Facebook.MiniJSON;
using System.Xml.Serialization;

[RequireComponent(typeof(Rigidbody))]
public partial class GAircraft : MonoBehaviour
{
	/// <summary>
	/// Static, so one reference is shared by every GAircraft instance, and Unity's serializer does
	/// not save it with the scene.
	/// </summary>
	public static GAircraft singleton;
	public bool globalRenderPhysicSurfaces = true;
	public bool globalRenderForceVectors = true;
	public bool globalApplyForceVectors = true;
	 
	/// <summary>
	/// HideInInspector only hides a public field in the Inspector. Unity still serializes it, so a
	/// value present when a scene or prefab is saved is stored and restored with it.
	/// </summary>
	[HideInInspector]
	public float height;
	[HideInInspector]
	public float speed;
	[HideInInspector]
	public float stall;
	[HideInInspector]
	public float stalled_surfaces;
	[HideInInspector]
	public float laminar_surfaces;
	[HideInInspector]
	public float analysis_surfaces;
	[HideInInspector]
	public float total_surfaces;
	private float speed_filter = 0.05f;
	private Vector3 speed_lastPosition = Vector3.zero;
	[HideInInspector]
	public float distanceToGround;
	[HideInInspector]
	public float yPositionOfGround;
	private float vibrationAmplitudePeak;
	private float vibrationAmplitude;
	private Vector3 vibrationDirection = Vector3.forward;
	private float vibrationDuration = 1.0f;
	private float vibrationFrequency = 1.0f;
	private float vibrationTime;
	public float globalSimulationScale = 1.0f;
	public float globalDragMultiplier = 10.0f;
	public float globalLiftMultiplier = 10.0f;
	public bool globalAnalysisLaminarEnabled = true;
	public float globalAnalysisLaminarStallMultiplier = 1.0f;
	public float globalAnalysisLaminarStallExponent = 1.65f;
	public GSurface.TSurfaceShapeType globalShapeDefaultSurface = GSurface.TSurfaceShapeType.plane;
	public string globalShapeDefaultSurfaceParameter = String.Empty;
	/// <summary>
	/// The default angle limits are 15 for laminar, 33 for stall and 35 for turbulent, so the stall
	/// default sits between the other two rather than above the turbulent limit.
	/// </summary>
	public float globalDefaultLaminarLimitAngle = 15.0f;
	public float globalDefaultTurbulentLimitAngle = 35.0f;
	public float globalDefaultStallLimitAngle = 33.0f;
	/// <summary>
	/// With no initializer this field starts at the enum's zero value, which is whichever
	/// TSurfaceBehaviourType member is declared first.
	/// </summary>
	public GSurface.TSurfaceBehaviourType globalDefaultBehaviour;
	public bool globalDebugNodes = true;
	public bool globalDebugMore = true;
	private Vector3 rigidbodyVelocity = Vector3.zero;
	private Vector3 rigidbodyVelocity_lastValue = Vector3.zero;
	[HideInInspector]
	public static bool GAircraftDropPointVelocity;
	public float inputElevatorTrim;
	public float inputAileronsTrim;
	public float inputRudderTrim;
	/// <summary>
	/// With these defaults the span from inputTrimMin to inputTrimMax is 1.0, which is 20 multiples
	/// of inputTrimStep. The same 0.05 appears as the sensitivity step, whose own range runs from
	/// 0.05 to 1.0.
	/// </summary>
	public float inputTrimStep = 0.05f;
	public float inputTrimMax = 0.5f;
	public float inputTrimMin = -0.5f;
	public KeyCode inputTrimKey = KeyCode.LeftShift;
	public float inputSensivity = 1.0f;
	public float inputSensivityStep = 0.05f;
	public float inputSensivityMin = 0.05f;
	public float inputSensivityMax = 1.0f;
	public KeyCode inputSensivityKeyForIncrement = KeyCode.KeypadPlus;
	public KeyCode inputSensivityKeyForDecrement = KeyCode.KeypadMinus;
	/// <summary>
	/// The initializer is a constant expression folded at compile time to a float just above 1,
	/// about 1.000002. It still differs from 1 in single precision, because the spacing between
	/// floats near 1 is about 1.2e-7.
	/// </summary>
	public float inputSensivityCoefficientSpeed = (1.0f + 0.000002f);
	public float inputSensivityCoefficientSpeedLimit = 0.25f;
	[HideInInspector]
	public float inputElevator_internal = 0.5f;
	[HideInInspector]
	public float inputElevator_output = 0.5f;
	/// <summary>
	/// The three members map to 0, 1 and 2 in declared order. Elevator defaults to inv_unity_axis
	/// and ailerons to unity_axis. Rudder, throttle, afterburner, reverse, nitro, gears, flaps,
	/// brakes and trails all default to keys.
	/// </summary>
	public enum TAxisSource {unity_axis, keys, inv_unity_axis};
	public TAxisSource inputElevatorSource = TAxisSource.inv_unity_axis;
	public float inputElevatorSourceExpK = 1.25f;
	public String inputElevatorSourceUnityAxis = "Vertical";
	public KeyCode inputElevatorKeyForIncrement = KeyCode.S;
	public KeyCode inputElevatorKeyForDecrement = KeyCode.W;
	public float inputElevatorKeySmoothFilter = 0.05f;
	public float inputElevatorGlobalSmoothFilter = 1.0f;
	public float inputElevatorSensivityCoefficientSpeed = 1.0f;
	[HideInInspector]
	public float inputAilerons_internal = 0.5f;
	[HideInInspector]
	public float inputAilerons_output = 0.5f;
	public TAxisSource inputAileronsSource = TAxisSource.unity_axis;
	public float inputAileronsSourceExpK = 1.25f;
	public String inputAileronsSourceUnityAxis = "Horizontal";
	public KeyCode inputAileronsKeyForIncrement = KeyCode.D;
	public KeyCode inputAileronsKeyForDecrement = KeyCode.A;
	public float inputAileronsKeySmoothFilter = 0.05f;
	public float inputAileronsGlobalSmoothFilter = 1.0f;
	public float inputAileronsSensivityCoefficientSpeed = 1.0f;
	[HideInInspector]
	public float inputRudder_internal = 0.5f;
	[HideInInspector]
	public float inputRudder_output = 0.5f;
	public TAxisSource inputRudderSource = TAxisSource.keys;
	public float inputRudderSourceExpK = 1.25f;
	public String inputRudderSourceUnityAxis = "Write here the Rudder Axisname";
	public KeyCode inputRudderKeyForIncrement = KeyCode.E;
	public KeyCode inputRudderKeyForDecrement = KeyCode.Q;
	public float inputRudderKeySmoothFilter = 0.05f;
	public float inputRudderGlobalSmoothFilter = 1.0f;
	public float inputRudderSensivityCoefficientSpeed = 1.0f;
	[HideInInspector]
	public float inputThrottle_internal2;
	[HideInInspector]
	public float inputThrottle_internal;
	[HideInInspector]
	public float inputThrottle_output;
	public TAxisSource inputThrottleSource = TAxisSource.keys;
	public String inputThrottleSourceUnityAxis = "Write here the Throttle Axisname";
	/// <summary>
	/// Afterburner, reverse and nitro each pair a multiplier with its own source. The reverse
	/// multiplier is the only negative one (-1.0), and nitro's 3.0 is larger than the afterburner's
	/// 2.0.
	/// </summary>
	public float inputThrottleAfterburnerMultiplier = 2.0f;
	public TAxisSource inputThrottleAfterburnerSource = TAxisSource.keys;
	public String inputThrottleAfterburnerSourceUnityAxis = "Write here Throttle Afterburner Axisname";
	public float inputThrottleReverseMultiplier = -1.0f;
	public TAxisSource inputThrottleReverseSource = TAxisSource.keys;
	public String inputThrottleReverseSourceUnityAxis = "Write here Throttle Reverse Axisname";
	public float inputThrottleNitroMultiplier = 3.0f;
	public TAxisSource inputThrottleNitroSource = TAxisSource.keys;
	public String inputThrottleNitroSourceUnityAxis = "Write here Throttle Nitro Axisname";
	public float inputThrottleNitroTime = 5.0f;
	public float inputThrottleNitroFilter = 0.1f;
	public int inputThrottleNitroInitialCount = 5;
	public int inputThrottleNitroCount = 5;
	private AudioSource inputThrottleNitroSoundAudioSource;
	public String inputThrottleNitroSoundGameObjectName = "sound_nitro";
	public float inputThrottleSourceExpK = 1.25f;
	public float inputThrottleIncrementDecrementStep = 0.01f;
	public KeyCode inputThrottleKeyForIncrement = KeyCode.R;
	public KeyCode inputThrottleKeyForDecrement = KeyCode.T;
	/// <summary>
	/// Delete is assigned to the field ending 0p, Alpha1 through Alpha9 go in order to the fields
	/// ending 10p through 90p, and Alpha0 goes to the field ending 100p.
	/// </summary>
	public KeyCode inputThrottleKeyFor0p = KeyCode.Delete;
	public KeyCode inputThrottleKeyFor10p = KeyCode.Alpha1;
	public KeyCode inputThrottleKeyFor20p = KeyCode.Alpha2;
	public KeyCode inputThrottleKeyFor30p = KeyCode.Alpha3;
	public KeyCode inputThrottleKeyFor40p = KeyCode.Alpha4;
	public KeyCode inputThrottleKeyFor50p = KeyCode.Alpha5;
	public KeyCode inputThrottleKeyFor60p = KeyCode.Alpha6;
	public KeyCode inputThrottleKeyFor70p = KeyCode.Alpha7;
	public KeyCode inputThrottleKeyFor80p = KeyCode.Alpha8;
	public KeyCode inputThrottleKeyFor90p = KeyCode.Alpha9;
	public KeyCode inputThrottleKeyFor100p = KeyCode.Alpha0;
	public KeyCode inputThrottleKeyForAfterburner = KeyCode.Space;
	public KeyCode inputThrottleKeyForReverse = KeyCode.LeftControl;
	public KeyCode inputThrottleKeyForNitro = KeyCode.Tab;
	public float inputThrottleKeySmoothFilter = 0.05f;
	public float inputThrottleGlobalSmoothFilter = 1.0f;
	[HideInInspector]
	public float kThrottle_aft;
	[HideInInspector]
	public float kThrottle_rev;
	[HideInInspector]
	public float kThrottle_ntr;
	[HideInInspector]
	public float kThrottle_ntr_time;
	[HideInInspector]
	public float kThrottle_ntr_multiplier = 1.0f;
	private float inputFlaps_internal;
	/// <summary>
	/// inputFlaps_internal_enabled defaults to false, while the gears and trails enabled flags
	/// default to true.
	/// </summary>
	[HideInInspector]
	public bool inputFlaps_internal_enabled;
	[HideInInspector]
	public float inputFlaps_output;
	private float inputGears_internal = 1.0f;
	[HideInInspector]
	public bool inputGears_internal_enabled = true;
	[HideInInspector]
	public float inputGears_output = 1.0f;
	public TAxisSource inputGearsSource = TAxisSource.keys;
	public String inputGearsSourceUnityAxis = "Write here the Gears Axisname";
	public float inputGearsSourceExpK = 1.25f;
	public KeyCode inputGearsKeyForToggle = KeyCode.G;
	public float inputGearsKeySmoothFilter = 0.01f;
	public float inputGearsGlobalSmoothFilter = 1.0f;
	public TAxisSource inputFlapsSource = TAxisSource.keys;
	public String inputFlapsSourceUnityAxis = "Write here the Flaps Axisname";
	public float inputFlapsSourceExpK = 1.25f;
	public KeyCode inputFlapsKeyForToggle = KeyCode.F;
	public float inputFlapsKeySmoothFilter = 0.05f;
	public float inputFlapsGlobalSmoothFilter = 1.0f;
	/// <summary>
	/// An attribute on a declaration that names several fields applies to each of them, so both
	/// inputBrakes_internal and inputBrakes_output are hidden yet still serialized.
	/// </summary>
	[HideInInspector]
	public float inputBrakes_internal, inputBrakes_output;
	public TAxisSource inputBrakesSource = TAxisSource.keys;
	public String inputBrakesSourceUnityAxis = "Write here the Brakes Axisname";
	public float inputBrakesSourceExpK = 1.25f;
	public KeyCode inputBrakesKeyForIncrement = KeyCode.B;
	public float inputBrakesKeySmoothFilter = 0.05f;
	public float inputBrakesGlobalSmoothFilter = 1.0f;
	[HideInInspector]
	public bool inputTrails_internal_enabled = true;
	private float inputTrails_internal;
	private float inputTrails_output;
	public TAxisSource inputTrailsSource = TAxisSource.keys;
	public String inputTrailsSourceUnityAxis = "Write here the Trails Axisname";
	public float inputTrailsSourceExpK = 1.25f;
	public KeyCode inputTrailsKeyForToggle = KeyCode.Z;
	public float inputTrailsKeySmoothFilter = 0.05f;
	public float inputTrailsGlobalSmoothFilter = 1.0f;
	public enum TSurfaceMethod {accelerationForceForRG11PROWithPropwash, deltaFilteredWithPropwash};
	public TSurfaceMethod kineticsSurfaceMethod = TSurfaceMethod.deltaFilteredWithPropwash;
	private Vector3 kineticsInertiaTensor_tmp = Vector3.zero;
	private Vector3 kineticsInertiaTensor_original;
	private Vector3 kineticsInertiaTensor_lastValue = Vector3.zero;
	public Vector3 kineticsInertiaTensor = Vector3.zero;
	public Vector3 kineticsInertiaTensorScale = Vector3.one;
	public Vector3 kineticsMassRedistribution = Vector3.one;
	public float kineticsSurfaceDeltaFilter;
	private float tmp_x;
	private float tmp_y;
	private float tmp_z;
	private float tmp_x2 = 1.0f;
	private float tmp_y2 = 1.0f;
	private float tmp_z2 = 1.0f;
	private float tmp_xz;
	private Vector3 tmp_v = Vector3.zero;
	private Vector3 tmp_v1 = Vector3.zero;
	private Quaternion tmp_q = Quaternion.identity;
	private float max_magnitude = 1.0f;
	private float max_magnitude_now;
	private float airdensity;
	private float kdrag;
	private float klift;
	private Vector3 lift; // lift
	private Vector3 drag; // drag
	private Vector3 lastPosition;
	private Vector3 neg_windspeed;

	private bool surfaceEnableXPositive;
	private bool surfaceEnableYPositive;
	private bool surfaceEnableZPositive;
	private bool surfaceEnableXNegative;
	private bool surfaceEnableYNegative;
	private bool surfaceEnableZNegative;
	private bool surfaceEnableThin = true;
	private bool surfaceEnablePositive = true;
	private bool surfaceEnableNegative = true;
	private bool surfaceDebug;
	private GSurface.TSurfaceBehaviourType behaviourXPositive = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private GSurface.TSurfaceBehaviourType behaviourYPositive = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private GSurface.TSurfaceBehaviourType behaviourZPositive = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private GSurface.TSurfaceBehaviourType behaviourXNegative = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private GSurface.TSurfaceBehaviourType behaviourYNegative = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private GSurface.TSurfaceBehaviourType behaviourZNegative = GSurface.TSurfaceBehaviourType.parent_behaviour;
	private float cachedXScale = 1.0f;
	private float cachedYScale = 1.0f;
	private float cachedZScale = 1.0f;
	private float cachedXSurface = 1.0f;
	private float cachedYSurface = 1.0f;
	private float cachedZSurface = 1.0f;
	
	/// <summary>
	/// Every one of the six drag coefficients starts at 1.0. Among the lift coefficients below,
	/// only the four Z-lift entries for X and Y flow start at 0.1, and the rest start at 0.
	/// </summary>
	private float coefficientXDragWhenXPositiveFlow = 1.0f;
	private float coefficientYDragWhenYPositiveFlow = 1.0f;
	private float coefficientZDragWhenZPositiveFlow = 1.0f;
	private float coefficientXDragWhenXNegativeFlow = 1.0f;
	private float coefficientYDragWhenYNegativeFlow = 1.0f;
	private float coefficientZDragWhenZNegativeFlow = 1.0f;
	
	private float coefficientXLiftWhenYPositiveFlow;
	private float coefficientZLiftWhenXPositiveFlow = 0.1f;
	private float coefficientYLiftWhenXPositiveFlow;
	private float coefficientZLiftWhenXNegativeFlow = 0.1f;
	private float coefficientXLiftWhenYNegativeFlow;
	private float coefficientZLiftWhenYPositiveFlow = 0.1f;
	private float coefficientYLiftWhenXNegativeFlow;
	private float coefficientZLiftWhenYNegativeFlow = 0.1f;
	private float coefficientXLiftWhenZPositiveFlow;
	private float coefficientYLiftWhenZPositiveFlow;
	private float coefficientXLiftWhenZNegativeFlow;
	private float coefficientYLiftWhenZNegativeFlow;
	/// <summary>
	/// Each debug colour has alpha 0.25, so it is drawn at a quarter opacity. The stall colour is a
	/// pale yellow (1, 1, 0.6), distinct from the red, green and blue entries.
	/// </summary>
	private Color kColorStall = new Color(1.0f, 1.0f, 0.6f, 0.25f);
	private Color kColorRed = new Color(0.9f, 0.2f, 0.2f, 0.25f);
	private Color kColorGreen = new Color(0.2f, 0.9f, 0.2f, 0.25f);
	private Color kColorBlue = new Color(0.2f, 0.2f, 0.9f, 0.25f);
	private Transform tmp_transform;
	private LineRenderer tmp_lineRenderer;
	private float tmp_propWashFactor;
	private float tmp_coefficientExponent;
	private Material tmp_lineRenderer_material;

	public float kineticsPropwashLimit = 0.25f;
	public float kineticsPropwashMultiplier = 1.05f;
	private float kineticsPropwash_internal;
	public enum TGroundEffectType {nothing, screenRelative};
	public TGroundEffectType kineticsGroundEffect;
	private Vector3 kineticsAngularVelocity_lastValue = Vector3.zero;
	public bool kineticsFiltersEnabled = true;
	public float kineticsDragFilter = 1.0f;
	public float kineticsDragForceByMassUnitLimit = 1000000.0f;
	public float kineticsLiftFilter = 1.0f;
	public float kineticsLiftForceByMassUnitLimit = 1000000.0f;
	public float kineticsAngularVelocityLimit = 2.0f;
	public float kineticsAngularVelocityFilter = 1.0f;
	/// <summary>
	/// The int is converted implicitly to a LayerMask. Since 23 is binary 10111, ~23 clears bits 0,
	/// 1, 2 and 4, so layers 0, 1, 2 and 4 are outside the mask and every other layer is inside.
	/// </summary>
	public LayerMask kineticsGroundEffectLayermask = ~23;
	public float kineticsGroundEffectProbeMinDistance = 0.01f;
	public float kineticsGroundEffectProbeMaxDistance = 20.0f;
	public float kineticsGroundEffectMaxValue = 10.0f;
	public float kineticsGroundEffectCoeficient = 0.01f;
	public float kineticsGroundEffectCoeficientDistance = 10.0f;
	private float kineticsGroundEffectForce;
	[HideInInspector]
	public float gaugesShaft_output;
	[HideInInspector]
	public float gaugesAltimeter_output;
	[HideInInspector]
	public float gaugesVario_output;
	private float gaugesVario_lastValue;
	[HideInInspector]
	public float gaugesRpm_output;
	private float gaugesRpm_lastValue;
	[HideInInspector]
	public float gaugesAirspeed_output;
	[HideInInspector]
	public float gaugesHeading_output;
	public bool gaugesAltimeterGenerate = true;
	public bool gaugesVarioGenerate = true;
	public bool gaugesRpmGenerate = true;
	public bool gaugesAirspeedGenerate = true;
	public bool gaugesHeadingGenerate = true;
	private Vector3 gaugesGs_lastValue = Vector3.zero;
	[HideInInspector]
	public float gaugesGs_output;
	public bool gaugesGsGenerate = true;
	[HideInInspector]
	public float gaugesHGs_output;
	/// <summary>
	/// Each vector is the centre of one face of a unit cube centred on the origin: ±0.5 along a
	/// single axis and zero on the other two.
	/// </summary>
	private Vector3 calcXScale_xp = new Vector3(0.5f, 0, 0);
	private Vector3 calcXScale_xn = new Vector3(-0.5f, 0, 0);
	private Vector3 calcYScale_yp = new Vector3(0, 0.5f, 0);
	private Vector3 calcYScale_yn = new Vector3(0, -0.5f, 0);
	private Vector3 calcZScale_zp = new Vector3(0, 0, 0.5f);
	private Vector3 calcZScale_zn = new Vector3(0, 0, -0.5f);
	private Renderer engine_renderer;
	private float total_engine_force;
	[HideInInspector]
	public float haut;
	[HideInInspector]
	public float droite;
	[HideInInspector]
	public bool kz;
	[HideInInspector]
	public bool kq;
	[HideInInspector]
	public bool ks;
	[HideInInspector]
	public bool kd;


	[HideInInspector]
	public bool action = true;

	private float sensH = 10.0f;
	private float sensV = 10.0f;

	private float smooth = 0.5f;



	private Vector3 zeroAc;
	private Vector3 curAc;
	private float GetAxisH;
	private float GetAxisV;

	private bool kl;//gauche
	private bool km;//droite
	 
	private bool kg;//joystick

	// Vibrators
	public static float globalVolume = 1.0f;
	/// <summary>
	/// A System.Random instance keeps its own sequence, separate from the shared state of
	/// UnityEngine.Random. It stays null until something assigns it.
	/// </summary>
	private System.Random vibratorsRnd;
	private float vibratorsRndValidFor;

	[HideInInspector]
	public int vibratorCount = 16;
	[HideInInspector]
	public int vibratorDefault_subvibratorCount = 3;
	[HideInInspector]
	public int vibrator0_subvibratorCount = 3;
	[HideInInspector]
	public int vibrator1_subvibratorCount = 3;
	[HideInInspector]
	public int vibrator2_subvibratorCount = 3;
	[HideInInspector]
	public int vibrator3_subvibratorCount = 3;
	[HideInInspector]
	public VibratorDesc[] vibrators;
	/// <summary>
	/// Every capacity constant is 100 except the trail point count of 300 and the trail interval
	/// count of 3. Being const, they cannot differ per instance or be changed without recompiling.
	/// </summary>
	private const int surfaces_maxcount = 100;
	private const int labeled_surfaces_maxcount = 100;
	private const int surfacepivots_maxcount = 100;
	private const int labeled_surfacepivots_maxcount = 100;
	private const int labeled_surfacemisc_maxcount = 100;
	private const int surfacedrives_maxcount = 100;
	private const int labeled_surfacedrives_maxcount = 100;
	private const int surfacetrails_maxcount = 100;
	private const int labeled_surfacetrails_maxcount = 100;
	private const int surfacetrails_points = 300;
	private const int surfacetrails_interval_maxcount = 3;
	/// <summary>
	/// Each array is declared null next to a count that starts at 0. The count, not the array's
	/// length, is the field stored alongside each array.
	/// </summary>
	private GSurface[] surfaces = null;
	private int surfaces_count = 0;
	private LabeledSurfaceDesc[] labeled_surfaces = null;
	private int labeled_surfaces_count = 0;
	private GPivot[] surfacepivots = null;
	private int surfacepivots_count = 0;
	private LabeledSurfacePivotDesc[] labeled_surfacepivots = null;
	private int labeled_surfacepivots_count = 0;
	[HideInInspector]
	public LabeledSurfaceMiscDesc[] labeled_surfacemisc = null;
	[HideInInspector]
	public int labeled_surfacemisc_count = 0;
	private GDrive[] surfacedrives = null;
	private int surfacedrives_count = 0;
	private LabeledSurfaceDriveDesc[] labeled_surfacedrives = null;
	private int labeled_surfacedrives_count = 0;
	private GTrail[] surfacetrails = null;
	private int surfacetrails_count = 0;
	private LabeledSurfaceTrailDesc[] labeled_surfacetrails = null;
	private int labeled_surfacetrails_count = 0;
	private int surfacetrails_interval_count = 0;
	private Vector3 center;
	private Vector3 addTrails_value = Vector3.zero;
	[HideInInspector]
	public float body_min_x;
	[HideInInspector]
	public float body_max_x;
	[HideInInspector]
	public float body_min_y;
	[HideInInspector]
	public float body_max_y;
	[HideInInspector]
	public float body_min_z;
	[HideInInspector]
	public float body_max_z;
	[HideInInspector]
	public Vector3 body_center;
	[HideInInspector]
	public float body_radius;
	private float floor_effect_add;
	private float floor_effect_ctr;
	private float total_effect_add;
	private float total_effect_ctr;
	private string ProcessLiftnDragOfElement_kname = String.Empty;
	private float ProcessLiftnDragOfElement_klift;
	private float ProcessLiftnDragOfElement_turbulencex;
	private float ProcessLiftnDragOfElement_turbulencey;
	private float ProcessLiftnDragOfElement_turbulencez;
	private float ProcessLiftnDragOfElement_kturbulencex;
	private float ProcessLiftnDragOfElement_kturbulencey;
	private float ProcessLiftnDragOfElement_kturbulencez;
	private float prop_v;
	private float prop_vn;
	private float prop_vnd;
	private float prop_s;
	private float prop_o;
	private float prop_a;
	private float prop_a_l;
	private float prop_a_r;
	private float prop_a_b;
	private float overspeed_tmp_z_filtered;
	private float overspeed_tmp_z_filter = 0.45f;
	private float engine_force_common_filtered;
	private float engine_force_pitch_filtered;
	private float engine_force_roll_filtered;
	private float engine_force_yaw_filtered;
	private float engine_force_dumper_filtered;
	private LabeledSurfaceDriveDesc iLabeledSurfaceDriveDesc;
	private GDrive iGDrive;
	private float vibrationLastTime = 0;
	/// <summary>
	/// isSimulationPaused and isPhysicsPaused are static, so a single value is shared by every
	/// GAircraft, while wasPaused is kept per instance.
	/// </summary>
	public static bool isSimulationPaused;
	private bool wasPaused;
	public static bool isPhysicsPaused;
	private bool simulationFirstFrames_complete;
	public int simulationFirstFrames = 100;
	private bool simulationForcesActive;
	public enum TCrashType {aircraft, airplane, helicopter, spacecraft};
	public TCrashType crashType = TCrashType.airplane;
	public float crashAccelerationFlippedThreshold = 0.02f;
	/// <summary>
	/// The crash settings form two threshold and hold-time pairs: a lower threshold of 9.5 with a
	/// 1.0 hold, and a higher threshold of 40 with a 0.1 hold. Each pair has its own private hold
	/// counter starting at 0.
	/// </summary>
	public float crashAcceleration1Threshold = 9.5f;
	public float crashAcceleration1HoldTime = 1.0f;
	private float crashAcceleration1HoldTime_count = 0.0f;
	public float crashAcceleration2Threshold = 40.0f;
	public float crashAcceleration2HoldTime = 0.1f;
	private float crashAcceleration2HoldTime_count = 0.0f;
	[HideInInspector]
	public float ignoreCrashUntil;
	[HideInInspector]
	public bool isCrashed;
	
	
	
	/// <summary>
	/// Writes msg through Debug.Log and returns true only when globalDebugNodes is set. Otherwise
	/// nothing is logged and the result is false, so a caller can tell from the return value
	/// whether output was produced.
	/// </summary>
	public bool log(String msg)
	{
		if(globalDebugNodes == true)
		{
			Debug.Log(msg);
			return(true);
		}
		return(false);
	}
	
	/// <summary>
	/// Unity calls OnEnable on each enable and OnDisable on each disable. Pairing these additions
	/// with the matching removals keeps one subscription per handler while the component is active,
	/// instead of stacking duplicates across enable cycles.
	/// </summary>
	void OnEnable()
	{
		EasyButton.On_ButtonDown += On_ButtonDown;
		EasyButton.On_ButtonPress += On_ButtonPress;
		EasyButton.On_ButtonUp += On_ButtonUp;

		EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
		EasyJoystick.On_JoystickMoveStart += On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp += On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap += On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap += On_JoystickDoubleTap;
	}

	void OnDisable()
	{
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress -= On_ButtonPress;
		EasyButton.On_ButtonUp -= On_ButtonUp;

		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap -= On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
	}

	/// <summary>
	/// Removing a handler that is not currently subscribed leaves a C# event unchanged. When
	/// OnDisable has already run before destruction, these repeated removals therefore do nothing.
	/// </summary>
	void OnDestroy()
	{
		// All events have to be unsubscribed when the gameObject is destroyed or they will continue to be called!
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress -= On_ButtonPress;
		EasyButton.On_ButtonUp -= On_ButtonUp;

		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap -= On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
	}

	/// <summary>
	/// This handler, the tap, touch-up, move-start and touch-start handlers, and On_ButtonPress are
	/// subscribed but have empty bodies, so those events change no state here.
	/// </summary>
	void On_JoystickDoubleTap(MovingJoystick move)
	{

	}

	void On_JoystickTap(MovingJoystick move)
	{

	}

	void On_JoystickTouchUp(MovingJoystick move)
	{

	}

	/// <summary>
	/// Releasing the stick zeroes haut and droite and clears all four direction flags at once, so
	/// no direction stays latched after the move ends. kg is not touched here.
	/// </summary>
	void On_JoystickMoveEnd(MovingJoystick move)
	{
		droite = 0;
		haut = 0;

		kz = false;
		ks = false;
		kd = false;
		kq = false;
	}

	/// <summary>
	/// Only the exact, case-sensitive names "gauche" and "droite" are acted on, and any other
	/// button name is ignored. The flag that is set stays true until On_ButtonUp receives the same
	/// name.
	/// </summary>
	void On_ButtonDown(string buttonName)
	{
		if(buttonName == "gauche")
		{
			kl = true;
		}
		else if(buttonName == "droite")
		{
			km = true;
		}
	}

	void On_ButtonPress(string buttonName)
	{

	}
	/// <summary>
	/// Clears the flag that On_ButtonDown set for the same name. Because each name has its own
	/// flag, holding both buttons leaves kl and km true together until each is released.
	/// </summary>
	void On_ButtonUp(string buttonName)
	{
		if(buttonName == "gauche")
		{
			kl = false;
		}
		else if(buttonName == "droite")
		{
			km = false;
		}
	}

	/// <summary>
	/// Each move event recomputes all four flags from the current axis. A diagonal such as (0.7,
	/// 0.7) sets kz and kd together. (0.5, -0.8) sets only ks, because the tests are strict and 0.5
	/// is not greater than 0.5.
	/// </summary>
	void On_JoystickMove(MovingJoystick move)
	{
		// kg is set on every move event, and none of the handlers shown here sets it back to
		// false.
		kg = true;
		// Sets kz when joystickAxis.y is above 0.5 (up) and ks when it is below -0.5 (down), so a
		// centred or lightly deflected stick sets neither.
		if(move.joystickAxis.y > 0.5) { kz = true; } else { kz = false; }
		if(move.joystickAxis.y < -0.5) { ks = true; } else { ks = false; }
		// Same threshold rule on the x axis: kd past 0.5 (right), kq past -0.5 (left).
		if(move.joystickAxis.x > 0.5) { kd = true; } else { kd = false; }
		if(move.joystickAxis.x < -0.5) { kq = true; } else { kq = false; }
	}

	void On_JoystickMoveStart(MovingJoystick move)
	{

	}

	void On_JoystickTouchStart(MovingJoystick move)
	{

	}

   /// <summary>
   /// Passes Time.fixedDeltaTime, the fixed physics step, as the time argument even when called
   /// from Update, so every call hands the overload the same step whatever the frame rate.
   /// </summary>
   public float vibration(int vibratorid)
    {
        return vibration(vibratorid, Time.fixedDeltaTime);
    }
}
