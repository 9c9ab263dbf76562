/*
 * Declares the integer-backed enumerations that name the allowed choices of IFC property-set
 * values, grouped in regions by property set, followed by a platform-version enumeration and a
 * profile-category enumeration. There are no methods or shared state; what matters is the numbers
 * behind the names. Most choice enums reserve 0 for an unset or undefined value and negative
 * numbers for other and not-known answers, so a zero-initialised field reads as unset, but several
 * start their real choices at 0 instead. Member spelling mixes upper case and Pascal case, which
 * matters to case-sensitive Enum.Parse calls.
 */
namespace Eldanix.Schema.IFC
{
	#region PSet_DistributionPortColor

	/// <summary>
	/// NONE = 1 is a real choice, distinct from UNSET = 0, so an explicit no-channel value differs
	/// from one never assigned. OTHER = -1 and NOTKNOWN = -2 sit below zero, so a defined value
	/// greater than zero is one of the twelve listed channels 1 to 12.
	/// </summary>
	public enum PEnum_DistributionPortVideoChannel
	{
		NONE = 1,
		COMPOSITE = 2,
		RED = 3,
		GREEN = 4,
		BLUE = 5,
		HSYNC = 6,
		VSYNC = 7,
		Y = 8,
		PB = 9,
		PR = 10,
		CB = 11,
		CR = 12,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_DuctElementOccurrence

	/// <summary>
	/// Uses the NOTDEFINED = 0 and USERDEFINED = -1 pair instead of UNSET and NOTKNOWN, and OTHER =
	/// 14 and NONE = 15 are ordinary positive members, so a test such as value &gt; 0 counts OTHER
	/// and NONE among the defined connection types.
	/// </summary>
	public enum PEnum_DuctConnectionType
	{
		BEADEDSLEEVE = 1,
		COMPRESSION = 2,
		CRIMP = 3,
		DRAWBAND = 4,
		DRIVESLIP = 5,
		FLANGED = 6,
		OUTSIDESLEEVE = 7,
		SLIPON = 8,
		SOLDERED = 9,
		SSLIP = 10,
		STANDINGSEAM = 11,
		SWEDGE = 12,
		WELDED = 13,
		OTHER = 14,
		NONE = 15,
		USERDEFINED = -1,
		NOTDEFINED = 0,
	};

	#endregion

	#region PSet_DuctSegment

	public enum PEnum_DuctSegmentShape
	{
		FLATOVAL = 1,
		RECTANGULAR = 2,
		ROUND = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_DuctSilencerOccurrence

	public enum PEnum_DuctSilencerShape
	{
		FLATOVAL = 1,
		RECTANGULAR = 2,
		ROUND = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_DuctSizingMethod

	public enum PEnum_DuctSizingMethod
	{
		CONSTANTFRICTION = 1,
		CONSTANTPRESSURE = 2,
		STATICREGAIN = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_EarthFailureDeviceTypeRCD

	public enum PEnum_EarthFailureDeviceType
	{
		Standard = 1,
		TimeDelayed = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ElectricActuatorTypeMagnetic

	/// <summary>
	/// The real choices start at 0, so default(PEnum_ElectricActuatorType) and any field never
	/// assigned read as MotorDrive, not Unset; Unset = 4 appears only when set explicitly, and a
	/// check for an unset value has to compare against Unset rather than zero.
	/// </summary>
	public enum PEnum_ElectricActuatorType
	{
		MotorDrive = 0,
		Magnetic = 1,
		Other = 2,
		NotKnown = 3,
		Unset = 4,
	};

	#endregion

	#region PSet_ElementShadingOccurrence

	/// <summary>
	/// Only the USERDEFINED = -1 sentinel lies below zero; there is no other or not-known member,
	/// and NOTDEFINED = 0 is the default.
	/// </summary>
	public enum PEnum_ElementShading
	{
		NOTDEFINED = 0,
		USERDEFINED = -1,
		FIXED = 1,
		MOVABLE = 2,
		EXTERIOR = 3,
		INTERIOR = 4,
		OVERHANG = 5,
		SIDEFIN = 6,
	};

	#endregion

	#region PSet_EndShapeType

	public enum PEnum_EndShapeType
	{
		CONCAVECONVEX = 1,
		FLATCONVEX = 2,
		CONVEXCONVEX = 3,
		CONCAVEFLAT = 4,
		FLATFLAT = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_EvaporativeCoolerOccurrenceEvaporative

	public enum PEnum_EvaporativeCoolerFlowArrangement
	{
		COUNTERFLOW = 1,
		CROSSFLOW = 2,
		PARALLELFLOW = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_EvaporatorOccurrenceRef

	public enum PEnum_EvaporatorCoolant
	{
		WATER = 1,
		BRINE = 2,
		GLYCOL = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_EvaporatorMediumType
	{
		COLDLIQUID = 1,
		COLDAIR = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_ExternalResistance

	/// <summary>
	/// Real choices begin at 0 here as well: an unassigned field reads as FailOpen, NotKnown = 2
	/// and Unset = 3 follow the two positions, and there is no Other member.
	/// </summary>
	public enum PEnum_FailPosition
	{
		FailOpen = 0,
		FailClosed = 1,
		NotKnown = 2,
		Unset = 3,
	};

	#endregion

	#region PSet_FanTypeAxial

	public enum PEnum_FanApplicationType
	{
		SUPPLY = 1,
		RETURN = 2,
		EXHAUST = 3,
		COOLINGTOWER = 4,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FanCapacityControlType
	{
		INLETVANE = 1,
		VARIABLESPEEDDRIVE = 2,
		BLADEPITCHANGLE = 3,
		TWOSPEED = 4,
		DISCHARGEDAMPER = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FanCoilOccurrence

	public enum PEnum_FanCoilPosition
	{
		DRAWTHROUGH = 1,
		BLOWTHROUGH = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FanOccurrenceCentrifugal

	public enum PEnum_FanDischargeType
	{
		DUCT = 1,
		SCREEN = 2,
		LOUVER = 3,
		DAMPER = 4,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FanMotorConnectionType
	{
		DIRECTDRIVE = 1,
		BELTDRIVE = 2,
		COUPLING = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FanMotorPosition
	{
		INAIRSTREAM = 1,
		OUTOFAIRSTREAM = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FanMountingType
	{
		MANUFACTUREDCURB = 1,
		FIELDERECTEDCURB = 2,
		CONCRETEPAD = 3,
		SUSPENDED = 4,
		WALLMOUNTED = 5,
		DUCTMOUNTED = 6,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_Faucet

	public enum PEnum_FaucetFunction
	{
		COLD = 1,
		HOT = 2,
		MIXED = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FaucetOperation
	{
		CERAMICDISC = 1,
		LEVERHANDLE = 2,
		NONCONCUSSIVESELFCLOSING = 3,
		QUATERTURN = 4,
		QUICKACTION = 5,
		SCREWDOWN = 6,
		SELFCLOSING = 7,
		TIMEDSELFCLOSING = 8,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FaucetType
	{
		BIB = 1,
		GLOBE = 2,
		DIVERTER = 3,
		DIVIDEDFLOWCOMBINATION = 4,
		PILLAR = 5,
		SINGLEOUTLETCOMBINATION = 6,
		SPRAY = 7,
		SPRAYMIXING = 8,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FilterAirParticleFilter

	public enum PEnum_FilterAirParticleFilterSeparationType
	{
		BAG = 1,
		PLEAT = 2,
		TREADSEPARATION = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FilterAirParticleFilterType
	{
		COARSEMETALSCREEN = 1,
		COARSECELLFOAMS = 2,
		COARSESPUNGLASS = 3,
		MEDIUMELECTRETFILTER = 4,
		MEDIUMNATURALFIBERFILTER = 5,
		HEPAFILTER = 6,
		ULPAFILTER = 7,
		MEMBRANEFILTERS = 8,
		RENEWABLEMOVINGCURTIANDRYMEDIAFILTER = 9,
		ELECTRICALFILTER = 10,
		ROLLFORM = 11,
		ADHESIVERESERVOIR = 12,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FireDamperTypeOccurrence

	public enum PEnum_FireDamperActuationType
	{
		GRAVITY = 1,
		SPRING = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_FireDamperClosureRating
	{
		DYNAMIC = 1,
		STATIC = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FireHydrantTypeWall

	/// <summary>
	/// Other is -2 and NotKnown is -1 here, the opposite pairing from most enums in this file, so
	/// mapping values between enums by number rather than by name turns Other into NotKnown.
	/// </summary>
	public enum PEnum_FireHydrantType
	{
		DryBarrel = 1,
		WetBarrel = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_FloatingControl

	/// <summary>
	/// Values run 1 to 22 without gaps. Input = 20, Output = 21 and Variable = 22 carry the same
	/// numbers in PEnum_MultiPositionControlType and PEnum_TwoPositionControlType, so a cast
	/// between these enums keeps those three; other numbers change meaning, for example 9 is
	/// Average in both, but 5 is Subtract here and LowerLimitSwitch there.
	/// </summary>
	public enum PEnum_FloatingControlType
	{
		Hysteresis = 1,
		Constant = 2,
		Divide = 3,
		Integral = 4,
		Subtract = 5,
		Report = 6,
		Absolute = 7,
		Sum = 8,
		Average = 9,
		Maximum = 10,
		Minimum = 11,
		Modifier = 12,
		Product = 13,
		Split = 14,
		RunningAverage = 15,
		Inverse = 16,
		Binary = 17,
		LowerLimitControl = 18,
		UpperLimitControl = 19,
		Input = 20,
		Output = 21,
		Variable = 22,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_FlowMeterTypeMechanical

	public enum PEnum_FlowMeterPurpose
	{
		MASTER = 1,
		SUBMASTER = 2,
		SUBMETER = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FlueOccurrence

	public enum PEnum_FlueType
	{
		BALANCEDFLUE = 1,
		FLUED = 2,
		FLUELESS = 3,
		OPENFLUED = 4,
		ROOMSEALED = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_FlushValveTypeOccurance

	/// <summary>
	/// Uses the Other = -2, NotKnown = -1 pairing, as do PEnum_FountainType, PEnum_GullyType and
	/// the hose enums that follow.
	/// </summary>
	public enum PEnum_FlushType
	{
		Lever = 1,
		Pull = 2,
		Push = 3,
		Sensor = 4,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_Fountain

	public enum PEnum_FountainType
	{
		DrinkingWater = 1,
		Eyewash = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_FurniturePanelTypeScreen

	public enum PEnum_FurniturePanelType
	{
		Acoustical = 1,
		Glazed = 2,
		Horz_Seg = 3,
		Monolithic = 4,
		Open = 5,
		Ends = 6,
		Door = 7,
		Screen = 8,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_FuseDisconnectorTypeRecloser

	public enum PEnum_FuseDisconnectorType
	{
		EngineProtectionDevice = 1,
		FusedSwitch = 2,
		HRC = 3,
		OverloadProtectionDevice = 4,
		SwitchDisconnectorFuse = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_GasApplianceTypeFreestanding

	public enum PEnum_GasApplianceType
	{
		GASFIRE = 1,
		GASCOOKER = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_GasBurnerTypeOccurrence

	public enum PEnum_GasBurnerType
	{
		FORCEDDRAFT = 1,
		NATURALDRAFT = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_GasTypeDefault

	public enum PEnum_GasType
	{
		COMMERCIALBUTANE = 1,
		COMMERCIALPROPANE = 2,
		LIQUEFIEDPETROLEUMGAS = 3,
		NATURALGAS = 4,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_Gully

	public enum PEnum_GullyType
	{
		Vertical = 1,
		BackInlet = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_HeatExchangerOccurrence

	public enum PEnum_HeatExchangerArrangement
	{
		COUNTERFLOW = 1,
		CROSSFLOW = 2,
		PARALLELFLOW = 3,
		MULTIPASS = 4,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_HeatingValue

	public enum PEnum_HeatingSource
	{
		FUEL = 1,
		GAS = 2,
		ELECTRICITY = 3,
		HOTWATER = 4,
		STEAM = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_HoseNozzleType

	public enum PEnum_HoseNozzleType
	{
		Fog = 1,
		StraightStream = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_HoseReelTypeUndermount

	public enum PEnum_HoseReelMountingType
	{
		Cabinet_Recessed = 1,
		Cabinet_SemiRecessed = 2,
		Surface = 3,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	public enum PEnum_HoseReelType
	{
		Rack = 1,
		Reel = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_HumidifierTypeCentral

	public enum PEnum_HumidifierApplication
	{
		PORTABLE = 1,
		FIXED = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_HumidifierInternalControl
	{
		ONOFF = 1,
		STEPPED = 2,
		MODULATING = 3,
		NONE = 4,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_InletPattern

	/// <summary>
	/// Each value's decimal digits equal the member name without its underscore, drawn from 1 to 4
	/// in ascending order with none repeated. The values are not bit flags: _1 | _2 yields 3, which
	/// is _3, not _12 = 12. None = 0 is the default.
	/// </summary>
	public enum PEnum_InletPatternType
	{
		None = 0,
		_1 = 1,
		_2 = 2,
		_3 = 3,
		_4 = 4,
		_12 = 12,
		_13 = 13,
		_14 = 14,
		_23 = 23,
		_24 = 24,
		_34 = 34,
		_123 = 123,
		_124 = 124,
		_134 = 134,
		_234 = 234,
		/// <summary>
		/// _1234 = 1234 is the largest value; the fifteen non-zero members cover every ascending
		/// selection of the digits 1 to 4: four singles, six pairs, four triples and this one.
		/// </summary>
		_1234 = 1234,
	};

	#endregion

	#region PSet_InsulationStandardsClass

	/// <summary>
	/// Has NotKnown = -1 but no Other member; Unset = 0 is declared first, and the class members
	/// run 1 to 5.
	/// </summary>
	public enum PEnum_InsulationStandardClass
	{
		Unset = 0,
		NotKnown = -1,
		Class0Appliance = 1,
		Class0IAppliance = 2,
		ClassIAppliance = 3,
		ClassIIAppliance = 4,
		ClassIIIAppliance = 5,
	};

	#endregion

	#region PSet_IsolatingValveTypeGas

	public enum PEnum_IsolatingPurpose
	{
		LANDING = 1,
		LANDINGWITHPRESSUREREGULATION = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_JunctionBoxTypeCable

	public enum PEnum_JunctionBoxMountingType
	{
		FaceNail = 1,
		SideNail = 2,
		CutIn = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_JunctionBoxPlacingType
	{
		Ceiling = 1,
		Floor = 2,
		Wall = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_JunctionBoxShapeType
	{
		Round = 1,
		Rectangular = 2,
		Slot = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_LampType

	public enum PEnum_LampBallastType
	{
		Conventional = 1,
		Electronic = 2,
		LowLoss = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_LampCompensationType
	{
		Capacitive = 1,
		Inductive = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_LightFixture

	public enum PEnum_LightFixtureMountingType
	{
		CableSpanned = 1,
		FreeStanding = 2,
		Pole_Side = 3,
		Pole_Top = 4,
		Recessed = 5,
		Surface = 6,
		Suspended = 7,
		TrackMounted = 8,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_LightFixturePlacingType
	{
		Ceiling = 1,
		Floor = 2,
		Furniture = 3,
		Pole = 4,
		Wall = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_LoadDisconnectorTypeLoad

	public enum PEnum_LoadDisconnectionType
	{
		OffLoad = 1,
		OnLoad = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_Maintenance

	public enum PEnum_MaintenanceType
	{
		ConditionBased = 1,
		Corrective = 2,
		PlannedCorrective = 3,
		Scheduled = 4,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_MeterReadOutType

	public enum PEnum_MeterReadOutType
	{
		DIAL = 1,
		DIGITAL = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_MixingValveTypeThermostatic

	public enum PEnum_MixingValveControl
	{
		MANUAL = 1,
		PREDEFINED = 2,
		THERMOSTATIC = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_MotorConnectionTypes

	/// <summary>
	/// Declaration order puts Unset, NotKnown and Other first, but only the numbers count:
	/// Enum.GetValues sorts members by unsigned value, so 0 comes first, the enclosure types 1 to 4
	/// next and the negative members last.
	/// </summary>
	public enum PEnum_MotorEnclosureType
	{
		Unset = 0,
		NotKnown = -2,
		Other = -1,
		OpenDripProof = 1,
		TotallyEnclosedAirOver = 2,
		TotallyEnclosedFanCooled = 3,
		TotallyEnclosedNonVentilated = 4,
	};

	#endregion

	#region PSet_MovementSensor

	/// <summary>
	/// Real choices start at 0 again: an unassigned value reads as PhotoElectricCell, and Unset = 4
	/// must be set explicitly.
	/// </summary>
	public enum PEnum_MovementSensingType
	{
		PhotoElectricCell = 0,
		PressurePad = 1,
		Other = 2,
		NotKnown = 3,
		Unset = 4,
	};

	#endregion

	#region PSet_MultiPositioning

	/// <summary>
	/// Holds only the values 20 to 22 shared with the floating and two-position control enums, plus
	/// the sentinels, with nothing from 1 to 19. A cast from either of those enums keeps its
	/// meaning only for Input, Output and Variable; any other number passes through the cast but
	/// names no member here.
	/// </summary>
	public enum PEnum_MultiPositionControlType
	{
		Input = 20,
		Output = 21,
		Variable = 22,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_PackingDetails

	public enum PEnum_PackingCareType
	{
		Fragile = 1,
		HandleWithCare = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_Permit

	public enum PEnum_PermitType
	{
		Access = 1,
		Work = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_PipeFittingPHistory

	/// <summary>
	/// Has no NOTKNOWN member, and OTHER = 10 and NONE = 11 are positive, unlike most enums here;
	/// UNSET = 0 stays the default.
	/// </summary>
	public enum PEnum_PipeConnectionType
	{
		BRAZED = 1,
		COMPRESSION = 2,
		FLANGED = 3,
		GROOVED = 4,
		OUTSIDESLEEVE = 5,
		SOLDERED = 6,
		SWEDGE = 7,
		THREADED = 8,
		WELDED = 9,
		OTHER = 10,
		NONE = 11,
		UNSET = 0,
	};

	#endregion

	#region PSet_PressureGauge

	/// <summary>
	/// Real choices start at 0, as in PEnum_ThermometerType: an unassigned value is Dial, with
	/// Other, NotKnown and Unset at 3 to 5.
	/// </summary>
	public enum PEnum_PressuresGaugeType
	{
		Dial = 0,
		Digital = 1,
		Manometer = 2,
		Other = 3,
		NotKnown = 4,
		Unset = 5,
	};

	#endregion

	#region PSet_Priority

	public enum PEnum_PriorityType
	{
		High = 1,
		Medium = 2,
		Low = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_PropertyAgreement

	public enum PEnum_PropertyAgreementType
	{
		Assignment = 1,
		Lease = 2,
		Tenant = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ProportionalControl

	public enum PEnum_ProportionalControlType
	{
		Proportional = 1,
		ProportionalIntegral = 2,
		ProportionalIntegralDerivative = 3,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_PumpTypeCentrifugal

	public enum PEnum_PumpBaseType
	{
		FRAME = 1,
		BASE = 2,
		NONE = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_PumpDriveConnectionType
	{
		DIRECTDRIVE = 1,
		BELTDRIVE = 2,
		COUPLING = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_RefrigerantTypes

	public enum PEnum_RefrigerantClass
	{
		CFC = 1,
		HCFC = 2,
		HFC = 3,
		HYDROCARBONS = 4,
		AMMONIA = 5,
		CO2 = 6,
		H2O = 7,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_ReinforcementBarPitchOfSpiral

	/// <summary>
	/// Three sentinels sit at 0 and below, NOTDEFINED = 0, USERDEFINED = -1 and OTHER = -2, the
	/// same layout PEnum_ReinforcementBarType uses.
	/// </summary>
	public enum PEnum_ReinforcementBarAllocationType
	{
		SINGLE = 1,
		DOUBLE = 2,
		ALTERNATE = 3,
		OTHER = -2,
		USERDEFINED = -1,
		NOTDEFINED = 0,
	};

	public enum PEnum_ReinforcementBarType
	{
		RING = 1,
		SPIRAL = 2,
		OTHER = -2,
		USERDEFINED = -1,
		NOTDEFINED = 0,
	};

	#endregion

	#region PSet_Request

	public enum PEnum_RequestSourceType
	{
		Email = 1,
		Fax = 2,
		Phone = 3,
		Post = 4,
		Verbal = 5,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	public enum PEnum_RequestStatus
	{
		Hold = 1,
		NoAction = 2,
		Schedule = 3,
		Urgent = 4,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_Risk

	public enum PEnum_RiskAssessment
	{
		AlmostCertain = 1,
		VeryLikely = 2,
		Likely = 3,
		VeryPossible = 4,
		Possible = 5,
		SomewhatPossible = 6,
		Unlikely = 7,
		VeryUnlikely = 8,
		Rare = 9,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_RiskConsequence
	{
		Catastrophic = 1,
		Severe = 2,
		Major = 3,
		Considerable = 4,
		Moderate = 5,
		Some = 6,
		Minor = 7,
		VeryLow = 8,
		Insignificant = 9,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_RiskOwner
	{
		Designer = 1,
		Specifier = 2,
		Constructor = 3,
		Installer = 4,
		Maintainer = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_RiskRating
	{
		Critical = 1,
		VeryHigh = 2,
		High = 3,
		Considerable = 4,
		Moderate = 5,
		Some = 6,
		Low = 7,
		VeryLow = 8,
		Insignificant = 9,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_RiskType
	{
		Business = 1,
		Hazard = 2,
		HealthAndSafety = 3,
		Insurance = 4,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_Sanitary

	/// <summary>
	/// Has NotKnown = -1 and no Other member, so -2, which means Other or NotKnown in other enums,
	/// names nothing here.
	/// </summary>
	public enum PEnum_SanitaryMounting
	{
		BackToWall = 1,
		Pedestal = 2,
		CounterTop = 3,
		WallHung = 4,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_SecondaryCurrent

	/// <summary>
	/// Only AC, DC and two sentinels; NotKnown is -2 and there is no Other, so -1 names no member.
	/// </summary>
	public enum PEnum_SecondaryCurrentType
	{
		AC = 1,
		DC = 2,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ShowerTypeTunnel

	public enum PEnum_ShowerType
	{
		Drench = 1,
		Individual = 2,
		Tunnel = 3,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_Sink

	public enum PEnum_SinkType
	{
		Belfast = 1,
		Bucket = 2,
		Cleaners = 3,
		Combination_Left = 4,
		Combination_Right = 5,
		Combination_Double = 6,
		Drip = 7,
		Laboratory = 8,
		London = 9,
		Plaster = 10,
		Pot = 11,
		Rinsing = 12,
		Shelf = 13,
		VegetablePreparation = 14,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_SpaceHeaterType

	public enum PEnum_SpaceHeaterTemperatureClassification
	{
		LOWTEMPERATURE = 1,
		HIGHTEMPERATURE = 2,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_Sprinkler

	public enum PEnum_SprinklerActivation
	{
		Bulb = 1,
		FusibleSolder = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	public enum PEnum_SprinklerBulbLiquidColor
	{
		Orange = 1,
		Red = 2,
		Yellow = 3,
		Green = 4,
		Blue = 5,
		Mauve = 6,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	/// <summary>
	/// Has no unset, other or not-known member: Standard = 0 is the default, so an unassigned value
	/// cannot be told apart from an explicit Standard.
	/// </summary>
	public enum PEnum_SprinklerResponse
	{
		Quick = 1,
		Standard = 0,
	};

	public enum PEnum_SprinklerType
	{
		Ceiling = 1,
		Concealed = 2,
		Cutoff = 3,
		Pendant = 4,
		RecessedPendant = 5,
		Sidewall = 6,
		Upright = 7,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_StarterType

	public enum PEnum_StarterType
	{
		AutoTransformer = 1,
		Manual = 2,
		DirectOnLine = 3,
		Frequency = 4,
		nStep = 5,
		Rheostatic = 6,
		StarDelta = 7,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_SwitchActivationMovement

	/// <summary>
	/// NotKnown = -2 with no Other member, so -1 names nothing in this enum.
	/// </summary>
	public enum PEnum_SwitchActivation
	{
		Actuator = 1,
		Foot = 2,
		Hand = 3,
		Proximity = 4,
		Sound = 5,
		TwoHand = 6,
		Wire = 7,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_SwitchDisconector

	public enum PEnum_SwitchDisconnectorType
	{
		CenterBreak = 1,
		DividedSupport = 2,
		DoubleBreak = 3,
		EarthingSwitch = 4,
		Isolator = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_SwitchEmergency

	public enum PEnum_SwitchEmergencyFunctionType
	{
		Mushroom = 1,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_SwitchFunctionType

	/// <summary>
	/// OnOffSwitch is declared first but has the value 3; ordering by value, as Enum.GetValues
	/// does, puts IntermediateSwitch = 1 and DoubleThrowSwitch = 2 before it. Other = -2 and
	/// NotKnown = -1 use the reversed pairing.
	/// </summary>
	public enum PEnum_SwitchFunctionType
	{
		OnOffSwitch = 3,
		IntermediateSwitch = 1,
		DoubleThrowSwitch = 2,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_SwitchUsage

	public enum PEnum_SwitchUsage
	{
		Emergency = 1,
		Guard = 2,
		Limit = 3,
		Start = 4,
		Stop = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_TankTypeStorage

	public enum PEnum_TankAccessType
	{
		NONE = 1,
		LOOSECOVER = 2,
		MANHOLE = 3,
		SECUREDCOVER = 4,
		SECUREDCOVERWITHMANHOLE = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	/// <summary>
	/// NOTKNOWN = -2 with no OTHER member, so -1 names nothing in this enum.
	/// </summary>
	public enum PEnum_TankComposition
	{
		COMPLEX = 1,
		ELEMENT = 2,
		PARTIAL = 3,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_TankPatternType
	{
		HORIZONTALCYLINDER = 1,
		VERTICALCYLINDER = 2,
		RECTANGULAR = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_TankType
	{
		BREAKPRESSURE = 1,
		EXPANSION = 2,
		FEEDANDEXPANSION = 3,
		GASSTORAGEBUTANE = 4,
		GASSTORAGELIQUIFIEDPETROLEUMGAS = 5,
		GASSTORAGEPROPANE = 6,
		OILSERVICE = 7,
		OILSTORAGE = 8,
		PRESSUREVESSEL = 9,
		WATERSTORAGEGENERAL = 10,
		WATERSTORAGEPOTABLE = 11,
		WATERSTORAGEPROCESS = 12,
		WATERSTORAGECOOLINGTOWERMAKEUP = 13,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};
	#endregion

	#region PSet_TemperatureSensor

	public enum PEnum_TemperatureSensorType
	{
		HighLimit = 1,
		LowLimit = 2,
		OutsideTemperature = 3,
		OperatingTemperature = 4,
		RoomTemperature = 5,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_Thermometer

	/// <summary>
	/// Dial = 0 is this enum's default, so an unassigned thermometer type reads as Dial; Unset = 5
	/// is the highest value.
	/// </summary>
	public enum PEnum_ThermometerType
	{
		Dial = 0,
		Digital = 1,
		Stem = 2,
		Other = 3,
		NotKnown = 4,
		Unset = 5,
	};

	#endregion

	#region PSet_ThermostatFanSpeedControl

	public enum PEnum_ThermostatFan
	{
		Auto = 1,
		On = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	public enum PEnum_ThermostatMode
	{
		Off = 1,
		Auto = 2,
		Heat = 3,
		Cool = 4,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ThermostatTypeSingleSetPoint

	public enum PEnum_ThermostatType
	{
		SingleSetPoint = 1,
		DualSetPoint = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ToggleSwitchType

	public enum PEnum_ToggleSwitchType
	{
		BreakGlass = 1,
		Changeover = 2,
		Dimmer = 3,
		KeyOperated = 4,
		ManualPull = 5,
		PushButton = 6,
		Pullcord = 7,
		Rocker = 8,
		Selector = 9,
		Twist = 10,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_ToiletPanType

	public enum PEnum_ToiletPanType
	{
		Siphonic = 1,
		Squat = 2,
		WashDown = 3,
		WashOut = 4,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_ToiletSeatTypeExtension

	public enum PEnum_ToiletSeatType
	{
		Extension = 1,
		Inset = 2,
		OpenFrontSeat = 3,
		RingSeat = 4,
		SelfRaising = 5,
		None = 6,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_ToiletTypeBidet

	public enum PEnum_ToiletType
	{
		BedPanWasher = 1,
		Chemical = 2,
		CloseCoupled = 3,
		LooseCoupled = 4,
		SlopHopper = 5,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_TrapTypeAcute

	/// <summary>
	/// None = 1 is a real choice, separate from Unset = 0.
	/// </summary>
	public enum PEnum_TrapType
	{
		None = 1,
		P_Trap = 2,
		Q_Trap = 3,
		S_Trap = 4,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_TwoPositioning

	/// <summary>
	/// Values 1 to 9 are this enum's own operations and 10 to 19 are unused; Input, Output and
	/// Variable at 20 to 22 match the numbers in the floating and multi-position control enums.
	/// </summary>
	public enum PEnum_TwoPositionControlType
	{
		Not = 1,
		And = 2,
		Or = 3,
		Xor = 4,
		LowerLimitSwitch = 5,
		UpperLimitSwitch = 6,
		LowerBandSwitch = 7,
		UpperBandSwitch = 8,
		Average = 9,
		Input = 20,
		Output = 21,
		Variable = 22,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_UrinalTypeWallHungSlab

	public enum PEnum_UrinalType
	{
		Bowl = 1,
		Slab = 2,
		Stall = 3,
		Trough = 4,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_ValveTypeAngled

	public enum PEnum_ValveMechanism
	{
		BALL = 1,
		BUTTERFLY = 2,
		CONFIGUREDGATE = 3,
		GLAND = 4,
		GLOBE = 5,
		LUBRICATEDPLUG = 6,
		NEEDLE = 7,
		PARALLELSLIDE = 8,
		PLUG = 9,
		WEDGEGATE = 10,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_ValveOperation
	{
		DROPWEIGHT = 1,
		FLOAT = 2,
		HYDRAULIC = 3,
		LEVER = 4,
		LOCKSHIELD = 5,
		MOTORIZED = 6,
		PNEUMATIC = 7,
		SOLENOID = 8,
		SPRING = 9,
		THERMOSTATIC = 10,
		WHEEL = 11,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	public enum PEnum_ValvePattern
	{
		SINGLEPORT = 1,
		ANGLED_2_PORT = 2,
		STRAIGHT_2_PORT = 3,
		STRAIGHT_3_PORT = 4,
		CROSSOVER_4_PORT = 5,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

	#region PSet_VaristorType

	public enum PEnum_VaristorType
	{
		MetalOxide = 1,
		ZincOxide = 2,
		Other = -1,
		NotKnown = -2,
		Unset = 0,
	};

	#endregion

	#region PSet_WashHandBasinType

	public enum PEnum_WashHandBasinType
	{
		DentalCuspidor = 1,
		HandRinse = 2,
		Hospital = 3,
		Tipup = 4,
		Washfountain = 5,
		WashingTrough = 6,
		Other = -2,
		NotKnown = -1,
		Unset = 0,
	};

	#endregion

	#region PSet_WaterMeterTypeImpulse

	public enum PEnum_WaterMeterType
	{
		COMPOUND = 1,
		INFERENTIAL = 2,
		PISTON = 3,
		OTHER = -1,
		NOTKNOWN = -2,
		UNSET = 0,
	};

	#endregion

    #region IFC Platform
    /// <summary>
    /// Each version value is the digit after IFC times 65536 plus the digit after x times 256, with
    /// the low byte zero, so numeric order follows version order: IFC2x3 = 131072 + 768 = 131840,
    /// below IFC2x4 = 132096. UNSET = 0 lies below all of them.
    /// </summary>
    public enum Platform
    {
        UNSET = 0,
        IFC2x0 = 2 * 65536 + 0 * 256,
        IFC2x1 = 2 * 65536 + 1 * 256,
        IFC2x2 = 2 * 65536 + 2 * 256,
        IFC2x3 = 2 * 65536 + 3 * 256,
        IFC2x4 = 2 * 65536 + 4 * 256,
        /// <summary>
        /// 0x8000000 is 134217728, far above every IFC2x value, so a numeric test such as value
        /// &gt;= Platform.IFC2x3 is also true for CUSTOM.
        /// </summary>
        CUSTOM = 0x8000000,
    }
    #endregion

    #region ProfileCategories
    /// <summary>
    /// No member equals 0, so default(ProfileCategory) names no category and ToString returns the
    /// text 0. There is no Flags attribute, so a combination such as Pipe | Duct, 0x1003, also
    /// prints as a bare number.
    /// </summary>
    public enum ProfileCategory
    {
        /// <summary>
        /// Rectangle member sizes put the first dimension in the second byte and the second
        /// dimension in the low byte: 2 * 256 + 4 = 516, 2x6 = 518 and 2x8 = 520.
        /// </summary>
        RectangleMember2x4 = 2 * 256 + 4,
        RectangleMember2x6 = 2 * 256 + 6,
        RectangleMember2x8 = 2 * 256 + 8,
        /// <summary>
        /// Sheet and batt use the third byte: 1 * 65536 = 65536 and 8 * 65536 = 524288, both above
        /// the member sizes and the 0x1000 group.
        /// </summary>
        RectangleSheet = 1 * 65536 + 0,
        RectangleBatt = 8 * 65536 + 0,
        /// <summary>
        /// Pipe, Duct and Cable share the 0x1000 base with low parts 1, 2 and 4, giving 4097, 4098
        /// and 4100.
        /// </summary>
        Pipe = 0x1000 + 1,
        Duct = 0x1000 + 2,
        Cable = 0x1000 + 4,
        /// <summary>
        /// Steel beam, steel column and footing are 0x10000 times 16, 32 and 64, giving 1048576,
        /// 2097152 and 4194304, each a single set bit above the sheet and batt values.
        /// </summary>
        SteelBeam = 0x10000 * 16,
        SteelColumn = 0x10000 * 32,
        Footing = 0x10000 * 64,
    }
    #endregion
}
