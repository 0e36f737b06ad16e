#pragma warning disable 1591

namespace CubeX
{
	public partial class Resource
	{
		public partial class Animation
		{
			
			// aapt resource value: 0x7f010000
			public const int BlinkOff = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int BlinkOn = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int Down = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int LightOff = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int LightOn = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int MinDown = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int MinUp = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int MouseScale = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int MouseScale1 = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int Upp = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int appear = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int buttonEnlarge = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int button_pressed = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int button_released = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int disappear = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int fab_hideanim = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int fab_show = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int gridzoomanim = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int normalize = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int scan_button_anim = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int scan_button_release = 2130771988;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f070000
			public const int Book = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int PrepProgress = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int ic_action_timer_disabled = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int ic_unfold_more_white_24dp = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int initiatedActiveProgress = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int touchcontlside = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int touchcontlside_2 = 2131165190;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0805e2
			public const int AlgHolderHolder = 2131232226;
			
			// aapt resource value: 0x7f0805e3
			public const int AnotherSpeed = 2131232227;
			
			// aapt resource value: 0x7f0805e4
			public const int AnotherSpeed2 = 2131232228;
			
			// aapt resource value: 0x7f0805e5
			public const int ArchieveRecord = 2131232229;
			
			// aapt resource value: 0x7f0805e6
			public const int AvgContainer = 2131232230;
			
			// aapt resource value: 0x7f0805e7
			public const int BSeekBar = 2131232231;
			
			// aapt resource value: 0x7f0805e8
			public const int BValue = 2131232232;
			
			// aapt resource value: 0x7f0805e9
			public const int Back = 2131232233;
			
			// aapt resource value: 0x7f0805ea
			public const int BindicatorOne = 2131232234;
			
			// aapt resource value: 0x7f0805eb
			public const int BlueButton = 2131232235;
			
			// aapt resource value: 0x7f0805ec
			public const int BlueEnclosingLayout = 2131232236;
			
			// aapt resource value: 0x7f0805ed
			public const int BlueFacelet = 2131232237;
			
			// aapt resource value: 0x7f0805ee
			public const int Btext = 2131232238;
			
			// aapt resource value: 0x7f0805ef
			public const int C1 = 2131232239;
			
			// aapt resource value: 0x7f0805f0
			public const int C2 = 2131232240;
			
			// aapt resource value: 0x7f0805f1
			public const int C3 = 2131232241;
			
			// aapt resource value: 0x7f0805f2
			public const int C4 = 2131232242;
			
			// aapt resource value: 0x7f0805f3
			public const int C5 = 2131232243;
			
			// aapt resource value: 0x7f0805f4
			public const int C6 = 2131232244;
			
			// aapt resource value: 0x7f0805f5
			public const int Calibrate = 2131232245;
			
			// aapt resource value: 0x7f0805f6
			public const int CameraInput = 2131232246;
			
			// aapt resource value: 0x7f0805f7
			public const int CameraInputIcon = 2131232247;
			
			// aapt resource value: 0x7f0805f8
			public const int CameraInputText = 2131232248;
			
			// aapt resource value: 0x7f0805f9
			public const int ClockLayoutMessage = 2131232249;
			
			// aapt resource value: 0x7f0805fa
			public const int CollectionRow = 2131232250;
			
			// aapt resource value: 0x7f0805fb
			public const int ColorLayout = 2131232251;
			
			// aapt resource value: 0x7f0805fc
			public const int ColorSchemeSwitch = 2131232252;
			
			// aapt resource value: 0x7f0805fd
			public const int ControlHolder = 2131232253;
			
			// aapt resource value: 0x7f0805fe
			public const int Cube = 2131232254;
			
			// aapt resource value: 0x7f0805ff
			public const int CubeLibraryRemovePreset = 2131232255;
			
			// aapt resource value: 0x7f080600
			public const int CubeNet = 2131232256;
			
			// aapt resource value: 0x7f080601
			public const int CubeTimer = 2131232257;
			
			// aapt resource value: 0x7f080602
			public const int CubeTimerIcon = 2131232258;
			
			// aapt resource value: 0x7f080603
			public const int CubeTimerText = 2131232259;
			
			// aapt resource value: 0x7f080604
			public const int CubeletHolder0 = 2131232260;
			
			// aapt resource value: 0x7f080605
			public const int CubeletHolder1 = 2131232261;
			
			// aapt resource value: 0x7f080606
			public const int CubeletHolder2 = 2131232262;
			
			// aapt resource value: 0x7f080607
			public const int CubeletHolder3 = 2131232263;
			
			// aapt resource value: 0x7f080608
			public const int CustomColors = 2131232264;
			
			// aapt resource value: 0x7f080609
			public const int CustomPatternsSel = 2131232265;
			
			// aapt resource value: 0x7f08060a
			public const int DItem = 2131232266;
			
			// aapt resource value: 0x7f08060b
			public const int Date = 2131232267;
			
			// aapt resource value: 0x7f08060c
			public const int DateSortArrow = 2131232268;
			
			// aapt resource value: 0x7f08060d
			public const int DoneClr = 2131232269;
			
			// aapt resource value: 0x7f08060e
			public const int DoneSubtitle = 2131232270;
			
			// aapt resource value: 0x7f08060f
			public const int DoneTitle = 2131232271;
			
			// aapt resource value: 0x7f080610
			public const int EditPreset = 2131232272;
			
			// aapt resource value: 0x7f080611
			public const int EnterCubeStateButton = 2131232273;
			
			// aapt resource value: 0x7f080612
			public const int Equals = 2131232274;
			
			// aapt resource value: 0x7f080613
			public const int ErrHeader = 2131232275;
			
			// aapt resource value: 0x7f080614
			public const int ErrMsg = 2131232276;
			
			// aapt resource value: 0x7f080615
			public const int ExitManualInput = 2131232277;
			
			// aapt resource value: 0x7f080616
			public const int FA1 = 2131232278;
			
			// aapt resource value: 0x7f080617
			public const int FA10 = 2131232279;
			
			// aapt resource value: 0x7f080618
			public const int FA11 = 2131232280;
			
			// aapt resource value: 0x7f080619
			public const int FA12 = 2131232281;
			
			// aapt resource value: 0x7f08061a
			public const int FA13 = 2131232282;
			
			// aapt resource value: 0x7f08061b
			public const int FA14 = 2131232283;
			
			// aapt resource value: 0x7f08061c
			public const int FA15 = 2131232284;
			
			// aapt resource value: 0x7f08061d
			public const int FA16 = 2131232285;
			
			// aapt resource value: 0x7f08061e
			public const int FA17 = 2131232286;
			
			// aapt resource value: 0x7f08061f
			public const int FA18 = 2131232287;
			
			// aapt resource value: 0x7f080620
			public const int FA19 = 2131232288;
			
			// aapt resource value: 0x7f080621
			public const int FA2 = 2131232289;
			
			// aapt resource value: 0x7f080622
			public const int FA20 = 2131232290;
			
			// aapt resource value: 0x7f080623
			public const int FA21 = 2131232291;
			
			// aapt resource value: 0x7f080624
			public const int FA22 = 2131232292;
			
			// aapt resource value: 0x7f080625
			public const int FA23 = 2131232293;
			
			// aapt resource value: 0x7f080626
			public const int FA24 = 2131232294;
			
			// aapt resource value: 0x7f080627
			public const int FA25 = 2131232295;
			
			// aapt resource value: 0x7f080628
			public const int FA26 = 2131232296;
			
			// aapt resource value: 0x7f080629
			public const int FA27 = 2131232297;
			
			// aapt resource value: 0x7f08062a
			public const int FA28 = 2131232298;
			
			// aapt resource value: 0x7f08062b
			public const int FA29 = 2131232299;
			
			// aapt resource value: 0x7f08062c
			public const int FA3 = 2131232300;
			
			// aapt resource value: 0x7f08062d
			public const int FA30 = 2131232301;
			
			// aapt resource value: 0x7f08062e
			public const int FA31 = 2131232302;
			
			// aapt resource value: 0x7f08062f
			public const int FA32 = 2131232303;
			
			// aapt resource value: 0x7f080630
			public const int FA33 = 2131232304;
			
			// aapt resource value: 0x7f080631
			public const int FA34 = 2131232305;
			
			// aapt resource value: 0x7f080632
			public const int FA35 = 2131232306;
			
			// aapt resource value: 0x7f080633
			public const int FA36 = 2131232307;
			
			// aapt resource value: 0x7f080634
			public const int FA37 = 2131232308;
			
			// aapt resource value: 0x7f080635
			public const int FA38 = 2131232309;
			
			// aapt resource value: 0x7f080636
			public const int FA39 = 2131232310;
			
			// aapt resource value: 0x7f080637
			public const int FA4 = 2131232311;
			
			// aapt resource value: 0x7f080638
			public const int FA40 = 2131232312;
			
			// aapt resource value: 0x7f080639
			public const int FA41 = 2131232313;
			
			// aapt resource value: 0x7f08063a
			public const int FA42 = 2131232314;
			
			// aapt resource value: 0x7f08063b
			public const int FA43 = 2131232315;
			
			// aapt resource value: 0x7f08063c
			public const int FA44 = 2131232316;
			
			// aapt resource value: 0x7f08063d
			public const int FA45 = 2131232317;
			
			// aapt resource value: 0x7f08063e
			public const int FA46 = 2131232318;
			
			// aapt resource value: 0x7f08063f
			public const int FA47 = 2131232319;
			
			// aapt resource value: 0x7f080640
			public const int FA48 = 2131232320;
			
			// aapt resource value: 0x7f080641
			public const int FA49 = 2131232321;
			
			// aapt resource value: 0x7f080642
			public const int FA5 = 2131232322;
			
			// aapt resource value: 0x7f080643
			public const int FA50 = 2131232323;
			
			// aapt resource value: 0x7f080644
			public const int FA51 = 2131232324;
			
			// aapt resource value: 0x7f080645
			public const int FA52 = 2131232325;
			
			// aapt resource value: 0x7f080646
			public const int FA53 = 2131232326;
			
			// aapt resource value: 0x7f080647
			public const int FA54 = 2131232327;
			
			// aapt resource value: 0x7f080648
			public const int FA6 = 2131232328;
			
			// aapt resource value: 0x7f080649
			public const int FA7 = 2131232329;
			
			// aapt resource value: 0x7f08064a
			public const int FA8 = 2131232330;
			
			// aapt resource value: 0x7f08064b
			public const int FA9 = 2131232331;
			
			// aapt resource value: 0x7f08064c
			public const int FaceLay = 2131232332;
			
			// aapt resource value: 0x7f08064d
			public const int FlashToggle = 2131232333;
			
			// aapt resource value: 0x7f08064e
			public const int FromCubeStateDropDown = 2131232334;
			
			// aapt resource value: 0x7f08064f
			public const int FromFace_1 = 2131232335;
			
			// aapt resource value: 0x7f080650
			public const int FromFace_2 = 2131232336;
			
			// aapt resource value: 0x7f080651
			public const int FromFace_3 = 2131232337;
			
			// aapt resource value: 0x7f080652
			public const int FromFace_4 = 2131232338;
			
			// aapt resource value: 0x7f080653
			public const int FromFace_5 = 2131232339;
			
			// aapt resource value: 0x7f080654
			public const int From_1 = 2131232340;
			
			// aapt resource value: 0x7f080655
			public const int From_10 = 2131232341;
			
			// aapt resource value: 0x7f080656
			public const int From_11 = 2131232342;
			
			// aapt resource value: 0x7f080657
			public const int From_12 = 2131232343;
			
			// aapt resource value: 0x7f080658
			public const int From_13 = 2131232344;
			
			// aapt resource value: 0x7f080659
			public const int From_14 = 2131232345;
			
			// aapt resource value: 0x7f08065a
			public const int From_15 = 2131232346;
			
			// aapt resource value: 0x7f08065b
			public const int From_16 = 2131232347;
			
			// aapt resource value: 0x7f08065c
			public const int From_17 = 2131232348;
			
			// aapt resource value: 0x7f08065d
			public const int From_18 = 2131232349;
			
			// aapt resource value: 0x7f08065e
			public const int From_19 = 2131232350;
			
			// aapt resource value: 0x7f08065f
			public const int From_2 = 2131232351;
			
			// aapt resource value: 0x7f080660
			public const int From_20 = 2131232352;
			
			// aapt resource value: 0x7f080661
			public const int From_21 = 2131232353;
			
			// aapt resource value: 0x7f080662
			public const int From_22 = 2131232354;
			
			// aapt resource value: 0x7f080663
			public const int From_23 = 2131232355;
			
			// aapt resource value: 0x7f080664
			public const int From_24 = 2131232356;
			
			// aapt resource value: 0x7f080665
			public const int From_25 = 2131232357;
			
			// aapt resource value: 0x7f080666
			public const int From_26 = 2131232358;
			
			// aapt resource value: 0x7f080667
			public const int From_27 = 2131232359;
			
			// aapt resource value: 0x7f080668
			public const int From_28 = 2131232360;
			
			// aapt resource value: 0x7f080669
			public const int From_29 = 2131232361;
			
			// aapt resource value: 0x7f08066a
			public const int From_3 = 2131232362;
			
			// aapt resource value: 0x7f08066b
			public const int From_30 = 2131232363;
			
			// aapt resource value: 0x7f08066c
			public const int From_31 = 2131232364;
			
			// aapt resource value: 0x7f08066d
			public const int From_32 = 2131232365;
			
			// aapt resource value: 0x7f08066e
			public const int From_33 = 2131232366;
			
			// aapt resource value: 0x7f08066f
			public const int From_34 = 2131232367;
			
			// aapt resource value: 0x7f080670
			public const int From_35 = 2131232368;
			
			// aapt resource value: 0x7f080671
			public const int From_36 = 2131232369;
			
			// aapt resource value: 0x7f080672
			public const int From_37 = 2131232370;
			
			// aapt resource value: 0x7f080673
			public const int From_38 = 2131232371;
			
			// aapt resource value: 0x7f080674
			public const int From_39 = 2131232372;
			
			// aapt resource value: 0x7f080675
			public const int From_4 = 2131232373;
			
			// aapt resource value: 0x7f080676
			public const int From_40 = 2131232374;
			
			// aapt resource value: 0x7f080677
			public const int From_41 = 2131232375;
			
			// aapt resource value: 0x7f080678
			public const int From_42 = 2131232376;
			
			// aapt resource value: 0x7f080679
			public const int From_43 = 2131232377;
			
			// aapt resource value: 0x7f08067a
			public const int From_44 = 2131232378;
			
			// aapt resource value: 0x7f08067b
			public const int From_45 = 2131232379;
			
			// aapt resource value: 0x7f08067c
			public const int From_46 = 2131232380;
			
			// aapt resource value: 0x7f08067d
			public const int From_47 = 2131232381;
			
			// aapt resource value: 0x7f08067e
			public const int From_48 = 2131232382;
			
			// aapt resource value: 0x7f08067f
			public const int From_49 = 2131232383;
			
			// aapt resource value: 0x7f080680
			public const int From_5 = 2131232384;
			
			// aapt resource value: 0x7f080681
			public const int From_50 = 2131232385;
			
			// aapt resource value: 0x7f080682
			public const int From_51 = 2131232386;
			
			// aapt resource value: 0x7f080683
			public const int From_52 = 2131232387;
			
			// aapt resource value: 0x7f080684
			public const int From_53 = 2131232388;
			
			// aapt resource value: 0x7f080685
			public const int From_54 = 2131232389;
			
			// aapt resource value: 0x7f080686
			public const int From_6 = 2131232390;
			
			// aapt resource value: 0x7f080687
			public const int From_7 = 2131232391;
			
			// aapt resource value: 0x7f080688
			public const int From_8 = 2131232392;
			
			// aapt resource value: 0x7f080689
			public const int From_9 = 2131232393;
			
			// aapt resource value: 0x7f08068a
			public const int Fx1 = 2131232394;
			
			// aapt resource value: 0x7f08068b
			public const int Fx2 = 2131232395;
			
			// aapt resource value: 0x7f08068c
			public const int GSeekBar = 2131232396;
			
			// aapt resource value: 0x7f08068d
			public const int GValue = 2131232397;
			
			// aapt resource value: 0x7f08068e
			public const int GenerateScramble = 2131232398;
			
			// aapt resource value: 0x7f08068f
			public const int Gif1 = 2131232399;
			
			// aapt resource value: 0x7f080690
			public const int Gif1Container = 2131232400;
			
			// aapt resource value: 0x7f080691
			public const int GindicatorOne = 2131232401;
			
			// aapt resource value: 0x7f080692
			public const int GreenButton = 2131232402;
			
			// aapt resource value: 0x7f080693
			public const int GreenEnclosingLayout = 2131232403;
			
			// aapt resource value: 0x7f080694
			public const int GreenFacelet = 2131232404;
			
			// aapt resource value: 0x7f080695
			public const int Gtext = 2131232405;
			
			// aapt resource value: 0x7f080696
			public const int HalloMugerenet = 2131232406;
			
			// aapt resource value: 0x7f080697
			public const int Head1 = 2131232407;
			
			// aapt resource value: 0x7f080698
			public const int Head2 = 2131232408;
			
			// aapt resource value: 0x7f080699
			public const int Head3 = 2131232409;
			
			// aapt resource value: 0x7f08069a
			public const int HelpText = 2131232410;
			
			// aapt resource value: 0x7f08069b
			public const int HexColor = 2131232411;
			
			// aapt resource value: 0x7f08069c
			public const int InfoDia2 = 2131232412;
			
			// aapt resource value: 0x7f08069d
			public const int LLBar = 2131232413;
			
			// aapt resource value: 0x7f08069e
			public const int LayHold = 2131232414;
			
			// aapt resource value: 0x7f08069f
			public const int LeftRightBottom = 2131232415;
			
			// aapt resource value: 0x7f0806a0
			public const int LeftRightDown = 2131232416;
			
			// aapt resource value: 0x7f0806a1
			public const int LeftRightMiddle = 2131232417;
			
			// aapt resource value: 0x7f0806a2
			public const int LeftRightUp = 2131232418;
			
			// aapt resource value: 0x7f0806a3
			public const int Line1 = 2131232419;
			
			// aapt resource value: 0x7f0806a4
			public const int Line2 = 2131232420;
			
			// aapt resource value: 0x7f0806a5
			public const int Line3 = 2131232421;
			
			// aapt resource value: 0x7f0806a6
			public const int LinearLowerContainerStatsPage = 2131232422;
			
			// aapt resource value: 0x7f0806a7
			public const int ListRoot = 2131232423;
			
			// aapt resource value: 0x7f0806a8
			public const int MainLayout = 2131232424;
			
			// aapt resource value: 0x7f0806a9
			public const int MainSectionWrap = 2131232425;
			
			// aapt resource value: 0x7f0806aa
			public const int ManualCameraWrapper = 2131232426;
			
			// aapt resource value: 0x7f0806ab
			public const int ManualInput = 2131232427;
			
			// aapt resource value: 0x7f0806ac
			public const int ManualInputIcon = 2131232428;
			
			// aapt resource value: 0x7f0806ad
			public const int ManualInputText = 2131232429;
			
			// aapt resource value: 0x7f0806ae
			public const int ManualInputTitle = 2131232430;
			
			// aapt resource value: 0x7f0806af
			public const int MenuAnchor = 2131232431;
			
			// aapt resource value: 0x7f0806b0
			public const int Moves = 2131232432;
			
			// aapt resource value: 0x7f0806b1
			public const int N1 = 2131232433;
			
			// aapt resource value: 0x7f0806b2
			public const int N11 = 2131232434;
			
			// aapt resource value: 0x7f0806b3
			public const int N51 = 2131232435;
			
			// aapt resource value: 0x7f0806b4
			public const int N511 = 2131232436;
			
			// aapt resource value: 0x7f0806b5
			public const int Notations = 2131232437;
			
			// aapt resource value: 0x7f0806b6
			public const int OC1 = 2131232438;
			
			// aapt resource value: 0x7f0806b7
			public const int OC10 = 2131232439;
			
			// aapt resource value: 0x7f0806b8
			public const int OC11 = 2131232440;
			
			// aapt resource value: 0x7f0806b9
			public const int OC12 = 2131232441;
			
			// aapt resource value: 0x7f0806ba
			public const int OC13 = 2131232442;
			
			// aapt resource value: 0x7f0806bb
			public const int OC14 = 2131232443;
			
			// aapt resource value: 0x7f0806bc
			public const int OC15 = 2131232444;
			
			// aapt resource value: 0x7f0806bd
			public const int OC16 = 2131232445;
			
			// aapt resource value: 0x7f0806be
			public const int OC17 = 2131232446;
			
			// aapt resource value: 0x7f0806bf
			public const int OC18 = 2131232447;
			
			// aapt resource value: 0x7f0806c0
			public const int OC19 = 2131232448;
			
			// aapt resource value: 0x7f0806c1
			public const int OC2 = 2131232449;
			
			// aapt resource value: 0x7f0806c2
			public const int OC20 = 2131232450;
			
			// aapt resource value: 0x7f0806c3
			public const int OC21 = 2131232451;
			
			// aapt resource value: 0x7f0806c4
			public const int OC22 = 2131232452;
			
			// aapt resource value: 0x7f0806c5
			public const int OC23 = 2131232453;
			
			// aapt resource value: 0x7f0806c6
			public const int OC24 = 2131232454;
			
			// aapt resource value: 0x7f0806c7
			public const int OC3 = 2131232455;
			
			// aapt resource value: 0x7f0806c8
			public const int OC4 = 2131232456;
			
			// aapt resource value: 0x7f0806c9
			public const int OC5 = 2131232457;
			
			// aapt resource value: 0x7f0806ca
			public const int OC6 = 2131232458;
			
			// aapt resource value: 0x7f0806cb
			public const int OC7 = 2131232459;
			
			// aapt resource value: 0x7f0806cc
			public const int OC8 = 2131232460;
			
			// aapt resource value: 0x7f0806cd
			public const int OC9 = 2131232461;
			
			// aapt resource value: 0x7f0806ce
			public const int OP1 = 2131232462;
			
			// aapt resource value: 0x7f0806cf
			public const int OP10 = 2131232463;
			
			// aapt resource value: 0x7f0806d0
			public const int OP11 = 2131232464;
			
			// aapt resource value: 0x7f0806d1
			public const int OP12 = 2131232465;
			
			// aapt resource value: 0x7f0806d2
			public const int OP13 = 2131232466;
			
			// aapt resource value: 0x7f0806d3
			public const int OP14 = 2131232467;
			
			// aapt resource value: 0x7f0806d4
			public const int OP15 = 2131232468;
			
			// aapt resource value: 0x7f0806d5
			public const int OP16 = 2131232469;
			
			// aapt resource value: 0x7f0806d6
			public const int OP17 = 2131232470;
			
			// aapt resource value: 0x7f0806d7
			public const int OP18 = 2131232471;
			
			// aapt resource value: 0x7f0806d8
			public const int OP19 = 2131232472;
			
			// aapt resource value: 0x7f0806d9
			public const int OP2 = 2131232473;
			
			// aapt resource value: 0x7f0806da
			public const int OP20 = 2131232474;
			
			// aapt resource value: 0x7f0806db
			public const int OP21 = 2131232475;
			
			// aapt resource value: 0x7f0806dc
			public const int OP22 = 2131232476;
			
			// aapt resource value: 0x7f0806dd
			public const int OP23 = 2131232477;
			
			// aapt resource value: 0x7f0806de
			public const int OP24 = 2131232478;
			
			// aapt resource value: 0x7f0806df
			public const int OP25 = 2131232479;
			
			// aapt resource value: 0x7f0806e0
			public const int OP26 = 2131232480;
			
			// aapt resource value: 0x7f0806e1
			public const int OP27 = 2131232481;
			
			// aapt resource value: 0x7f0806e2
			public const int OP28 = 2131232482;
			
			// aapt resource value: 0x7f0806e3
			public const int OP29 = 2131232483;
			
			// aapt resource value: 0x7f0806e4
			public const int OP3 = 2131232484;
			
			// aapt resource value: 0x7f0806e5
			public const int OP30 = 2131232485;
			
			// aapt resource value: 0x7f0806e6
			public const int OP31 = 2131232486;
			
			// aapt resource value: 0x7f0806e7
			public const int OP32 = 2131232487;
			
			// aapt resource value: 0x7f0806e8
			public const int OP33 = 2131232488;
			
			// aapt resource value: 0x7f0806e9
			public const int OP34 = 2131232489;
			
			// aapt resource value: 0x7f0806ea
			public const int OP35 = 2131232490;
			
			// aapt resource value: 0x7f0806eb
			public const int OP36 = 2131232491;
			
			// aapt resource value: 0x7f0806ec
			public const int OP37 = 2131232492;
			
			// aapt resource value: 0x7f0806ed
			public const int OP38 = 2131232493;
			
			// aapt resource value: 0x7f0806ee
			public const int OP39 = 2131232494;
			
			// aapt resource value: 0x7f0806ef
			public const int OP4 = 2131232495;
			
			// aapt resource value: 0x7f0806f0
			public const int OP40 = 2131232496;
			
			// aapt resource value: 0x7f0806f1
			public const int OP41 = 2131232497;
			
			// aapt resource value: 0x7f0806f2
			public const int OP42 = 2131232498;
			
			// aapt resource value: 0x7f0806f3
			public const int OP43 = 2131232499;
			
			// aapt resource value: 0x7f0806f4
			public const int OP44 = 2131232500;
			
			// aapt resource value: 0x7f0806f5
			public const int OP45 = 2131232501;
			
			// aapt resource value: 0x7f0806f6
			public const int OP46 = 2131232502;
			
			// aapt resource value: 0x7f0806f7
			public const int OP47 = 2131232503;
			
			// aapt resource value: 0x7f0806f8
			public const int OP48 = 2131232504;
			
			// aapt resource value: 0x7f0806f9
			public const int OP49 = 2131232505;
			
			// aapt resource value: 0x7f0806fa
			public const int OP5 = 2131232506;
			
			// aapt resource value: 0x7f0806fb
			public const int OP50 = 2131232507;
			
			// aapt resource value: 0x7f0806fc
			public const int OP51 = 2131232508;
			
			// aapt resource value: 0x7f0806fd
			public const int OP52 = 2131232509;
			
			// aapt resource value: 0x7f0806fe
			public const int OP53 = 2131232510;
			
			// aapt resource value: 0x7f0806ff
			public const int OP54 = 2131232511;
			
			// aapt resource value: 0x7f080700
			public const int OP6 = 2131232512;
			
			// aapt resource value: 0x7f080701
			public const int OP7 = 2131232513;
			
			// aapt resource value: 0x7f080702
			public const int OP8 = 2131232514;
			
			// aapt resource value: 0x7f080703
			public const int OP9 = 2131232515;
			
			// aapt resource value: 0x7f080704
			public const int OhShitHeader = 2131232516;
			
			// aapt resource value: 0x7f080705
			public const int OhShitInstructions = 2131232517;
			
			// aapt resource value: 0x7f080706
			public const int OiView = 2131232518;
			
			// aapt resource value: 0x7f080707
			public const int OiView2 = 2131232519;
			
			// aapt resource value: 0x7f080708
			public const int OiView3 = 2131232520;
			
			// aapt resource value: 0x7f080709
			public const int OiView4 = 2131232521;
			
			// aapt resource value: 0x7f08070a
			public const int Oindicator = 2131232522;
			
			// aapt resource value: 0x7f08070b
			public const int OrangeButton = 2131232523;
			
			// aapt resource value: 0x7f08070c
			public const int OrangeEnclosingLayout = 2131232524;
			
			// aapt resource value: 0x7f08070d
			public const int OrangeFacelet = 2131232525;
			
			// aapt resource value: 0x7f08070e
			public const int OtherSpeedLabel = 2131232526;
			
			// aapt resource value: 0x7f08070f
			public const int PItem = 2131232527;
			
			// aapt resource value: 0x7f080710
			public const int PaletteCheckBox = 2131232528;
			
			// aapt resource value: 0x7f080711
			public const int PaletteContain = 2131232529;
			
			// aapt resource value: 0x7f080712
			public const int PaletteList = 2131232530;
			
			// aapt resource value: 0x7f080713
			public const int PaletteSelector = 2131232531;
			
			// aapt resource value: 0x7f080714
			public const int Plus1 = 2131232532;
			
			// aapt resource value: 0x7f080715
			public const int PopupCancelOption = 2131232533;
			
			// aapt resource value: 0x7f080716
			public const int PopupConfirmOption = 2131232534;
			
			// aapt resource value: 0x7f080717
			public const int PopupSaveConfigTitle = 2131232535;
			
			// aapt resource value: 0x7f080718
			public const int PracTitle = 2131232536;
			
			// aapt resource value: 0x7f080719
			public const int PrefsHeading = 2131232537;
			
			// aapt resource value: 0x7f08071a
			public const int PresetConfig = 2131232538;
			
			// aapt resource value: 0x7f08071b
			public const int PresetNameText = 2131232539;
			
			// aapt resource value: 0x7f08071c
			public const int Preview = 2131232540;
			
			// aapt resource value: 0x7f08071d
			public const int ProLine = 2131232541;
			
			// aapt resource value: 0x7f08071e
			public const int Proceed = 2131232542;
			
			// aapt resource value: 0x7f08071f
			public const int Pruper = 2131232543;
			
			// aapt resource value: 0x7f080720
			public const int QuickSelect = 2131232544;
			
			// aapt resource value: 0x7f080721
			public const int Quide = 2131232545;
			
			// aapt resource value: 0x7f080722
			public const int RSeekBar = 2131232546;
			
			// aapt resource value: 0x7f080723
			public const int RValue = 2131232547;
			
			// aapt resource value: 0x7f080724
			public const int RateHolder = 2131232548;
			
			// aapt resource value: 0x7f080725
			public const int Ready = 2131232549;
			
			// aapt resource value: 0x7f080726
			public const int RedButton = 2131232550;
			
			// aapt resource value: 0x7f080727
			public const int RedEnclosingLayout = 2131232551;
			
			// aapt resource value: 0x7f080728
			public const int RedFacelet = 2131232552;
			
			// aapt resource value: 0x7f080729
			public const int ResetClr = 2131232553;
			
			// aapt resource value: 0x7f08072a
			public const int ResetCube = 2131232554;
			
			// aapt resource value: 0x7f08072b
			public const int RiView = 2131232555;
			
			// aapt resource value: 0x7f08072c
			public const int RiView2 = 2131232556;
			
			// aapt resource value: 0x7f08072d
			public const int RiView3 = 2131232557;
			
			// aapt resource value: 0x7f08072e
			public const int RiView4 = 2131232558;
			
			// aapt resource value: 0x7f08072f
			public const int Rindicator = 2131232559;
			
			// aapt resource value: 0x7f080730
			public const int RootClr = 2131232560;
			
			// aapt resource value: 0x7f080731
			public const int RootLayout = 2131232561;
			
			// aapt resource value: 0x7f080732
			public const int Row1 = 2131232562;
			
			// aapt resource value: 0x7f080733
			public const int Row10 = 2131232563;
			
			// aapt resource value: 0x7f080734
			public const int Row11 = 2131232564;
			
			// aapt resource value: 0x7f080735
			public const int Row12 = 2131232565;
			
			// aapt resource value: 0x7f080736
			public const int Row13 = 2131232566;
			
			// aapt resource value: 0x7f080737
			public const int Row14 = 2131232567;
			
			// aapt resource value: 0x7f080738
			public const int Row15 = 2131232568;
			
			// aapt resource value: 0x7f080739
			public const int Row16 = 2131232569;
			
			// aapt resource value: 0x7f08073a
			public const int Row17 = 2131232570;
			
			// aapt resource value: 0x7f08073b
			public const int Row18 = 2131232571;
			
			// aapt resource value: 0x7f08073c
			public const int Row2 = 2131232572;
			
			// aapt resource value: 0x7f08073d
			public const int Row3 = 2131232573;
			
			// aapt resource value: 0x7f08073e
			public const int Row4 = 2131232574;
			
			// aapt resource value: 0x7f08073f
			public const int Row5 = 2131232575;
			
			// aapt resource value: 0x7f080740
			public const int Row6 = 2131232576;
			
			// aapt resource value: 0x7f080741
			public const int Row7 = 2131232577;
			
			// aapt resource value: 0x7f080742
			public const int Row8 = 2131232578;
			
			// aapt resource value: 0x7f080743
			public const int Row9 = 2131232579;
			
			// aapt resource value: 0x7f080744
			public const int Rowtext = 2131232580;
			
			// aapt resource value: 0x7f080745
			public const int Rtext = 2131232581;
			
			// aapt resource value: 0x7f080746
			public const int RtnTimerText = 2131232582;
			
			// aapt resource value: 0x7f080747
			public const int SFItem = 2131232583;
			
			// aapt resource value: 0x7f080748
			public const int SL1 = 2131232584;
			
			// aapt resource value: 0x7f080749
			public const int SL12 = 2131232585;
			
			// aapt resource value: 0x7f08074a
			public const int SLCvert = 2131232586;
			
			// aapt resource value: 0x7f08074b
			public const int Save = 2131232587;
			
			// aapt resource value: 0x7f08074c
			public const int ScanUIBackButton = 2131232588;
			
			// aapt resource value: 0x7f08074d
			public const int ScanUIMenu = 2131232589;
			
			// aapt resource value: 0x7f08074e
			public const int Scroller = 2131232590;
			
			// aapt resource value: 0x7f08074f
			public const int SetSpeedRoot = 2131232591;
			
			// aapt resource value: 0x7f080750
			public const int Settings = 2131232592;
			
			// aapt resource value: 0x7f080751
			public const int SettingsIcon = 2131232593;
			
			// aapt resource value: 0x7f080752
			public const int SettingsText = 2131232594;
			
			// aapt resource value: 0x7f080753
			public const int Solutions = 2131232595;
			
			// aapt resource value: 0x7f080754
			public const int SolvePattern = 2131232596;
			
			// aapt resource value: 0x7f080755
			public const int SolvePatternIcon = 2131232597;
			
			// aapt resource value: 0x7f080756
			public const int SolvePatternText = 2131232598;
			
			// aapt resource value: 0x7f080757
			public const int SpeedDone = 2131232599;
			
			// aapt resource value: 0x7f080758
			public const int SpeedHint = 2131232600;
			
			// aapt resource value: 0x7f080759
			public const int SpeedPrefLabel = 2131232601;
			
			// aapt resource value: 0x7f08075a
			public const int SpeedSeekbar = 2131232602;
			
			// aapt resource value: 0x7f08075b
			public const int SpeedSettingLabel = 2131232603;
			
			// aapt resource value: 0x7f08075c
			public const int SpeedTitle = 2131232604;
			
			// aapt resource value: 0x7f08075d
			public const int SpeedValue = 2131232605;
			
			// aapt resource value: 0x7f08075e
			public const int TenButton = 2131232606;
			
			// aapt resource value: 0x7f08075f
			public const int TesterView = 2131232607;
			
			// aapt resource value: 0x7f080760
			public const int TextProgress = 2131232608;
			
			// aapt resource value: 0x7f080761
			public const int TheSeekBca = 2131232609;
			
			// aapt resource value: 0x7f080762
			public const int Tiktek = 2131232610;
			
			// aapt resource value: 0x7f080763
			public const int Time = 2131232611;
			
			// aapt resource value: 0x7f080764
			public const int TimeSortArrow = 2131232612;
			
			// aapt resource value: 0x7f080765
			public const int Timer1 = 2131232613;
			
			// aapt resource value: 0x7f080766
			public const int TimerView = 2131232614;
			
			// aapt resource value: 0x7f080767
			public const int Timer_Ao12Txt = 2131232615;
			
			// aapt resource value: 0x7f080768
			public const int Timer_Ao5Txt = 2131232616;
			
			// aapt resource value: 0x7f080769
			public const int Timer_AvgOfSession = 2131232617;
			
			// aapt resource value: 0x7f08076a
			public const int Timer_AvgOfSessionAo12 = 2131232618;
			
			// aapt resource value: 0x7f08076b
			public const int Timer_AvgOfSessionAo5 = 2131232619;
			
			// aapt resource value: 0x7f08076c
			public const int Timer_AvgTxt = 2131232620;
			
			// aapt resource value: 0x7f08076d
			public const int Timer_Back = 2131232621;
			
			// aapt resource value: 0x7f08076e
			public const int Timer_BackTxt = 2131232622;
			
			// aapt resource value: 0x7f08076f
			public const int Timer_Help = 2131232623;
			
			// aapt resource value: 0x7f080770
			public const int Timer_HelpTxt = 2131232624;
			
			// aapt resource value: 0x7f080771
			public const int Timer_NewScramble = 2131232625;
			
			// aapt resource value: 0x7f080772
			public const int Timer_Stats = 2131232626;
			
			// aapt resource value: 0x7f080773
			public const int Timer_newScrambleTxt = 2131232627;
			
			// aapt resource value: 0x7f080774
			public const int Timer_shareStatTxt = 2131232628;
			
			// aapt resource value: 0x7f080775
			public const int Tindicator = 2131232629;
			
			// aapt resource value: 0x7f080776
			public const int TindicatorOne = 2131232630;
			
			// aapt resource value: 0x7f080777
			public const int TipLayout000 = 2131232631;
			
			// aapt resource value: 0x7f080778
			public const int TipLayout195 = 2131232632;
			
			// aapt resource value: 0x7f080779
			public const int ToAnimate = 2131232633;
			
			// aapt resource value: 0x7f08077a
			public const int ToCameraInput = 2131232634;
			
			// aapt resource value: 0x7f08077b
			public const int ToCubeStateDropDown = 2131232635;
			
			// aapt resource value: 0x7f08077c
			public const int ToFace_1 = 2131232636;
			
			// aapt resource value: 0x7f08077d
			public const int ToFace_2 = 2131232637;
			
			// aapt resource value: 0x7f08077e
			public const int ToFace_3 = 2131232638;
			
			// aapt resource value: 0x7f08077f
			public const int ToFace_4 = 2131232639;
			
			// aapt resource value: 0x7f080780
			public const int ToFace_5 = 2131232640;
			
			// aapt resource value: 0x7f080781
			public const int ToManualInput = 2131232641;
			
			// aapt resource value: 0x7f080782
			public const int ToResetCube = 2131232642;
			
			// aapt resource value: 0x7f080783
			public const int To_1 = 2131232643;
			
			// aapt resource value: 0x7f080784
			public const int To_10 = 2131232644;
			
			// aapt resource value: 0x7f080785
			public const int To_11 = 2131232645;
			
			// aapt resource value: 0x7f080786
			public const int To_12 = 2131232646;
			
			// aapt resource value: 0x7f080787
			public const int To_13 = 2131232647;
			
			// aapt resource value: 0x7f080788
			public const int To_14 = 2131232648;
			
			// aapt resource value: 0x7f080789
			public const int To_15 = 2131232649;
			
			// aapt resource value: 0x7f08078a
			public const int To_16 = 2131232650;
			
			// aapt resource value: 0x7f08078b
			public const int To_17 = 2131232651;
			
			// aapt resource value: 0x7f08078c
			public const int To_18 = 2131232652;
			
			// aapt resource value: 0x7f08078d
			public const int To_19 = 2131232653;
			
			// aapt resource value: 0x7f08078e
			public const int To_2 = 2131232654;
			
			// aapt resource value: 0x7f08078f
			public const int To_20 = 2131232655;
			
			// aapt resource value: 0x7f080790
			public const int To_21 = 2131232656;
			
			// aapt resource value: 0x7f080791
			public const int To_22 = 2131232657;
			
			// aapt resource value: 0x7f080792
			public const int To_23 = 2131232658;
			
			// aapt resource value: 0x7f080793
			public const int To_24 = 2131232659;
			
			// aapt resource value: 0x7f080794
			public const int To_25 = 2131232660;
			
			// aapt resource value: 0x7f080795
			public const int To_26 = 2131232661;
			
			// aapt resource value: 0x7f080796
			public const int To_27 = 2131232662;
			
			// aapt resource value: 0x7f080797
			public const int To_28 = 2131232663;
			
			// aapt resource value: 0x7f080798
			public const int To_29 = 2131232664;
			
			// aapt resource value: 0x7f080799
			public const int To_3 = 2131232665;
			
			// aapt resource value: 0x7f08079a
			public const int To_30 = 2131232666;
			
			// aapt resource value: 0x7f08079b
			public const int To_31 = 2131232667;
			
			// aapt resource value: 0x7f08079c
			public const int To_32 = 2131232668;
			
			// aapt resource value: 0x7f08079d
			public const int To_33 = 2131232669;
			
			// aapt resource value: 0x7f08079e
			public const int To_34 = 2131232670;
			
			// aapt resource value: 0x7f08079f
			public const int To_35 = 2131232671;
			
			// aapt resource value: 0x7f0807a0
			public const int To_36 = 2131232672;
			
			// aapt resource value: 0x7f0807a1
			public const int To_37 = 2131232673;
			
			// aapt resource value: 0x7f0807a2
			public const int To_38 = 2131232674;
			
			// aapt resource value: 0x7f0807a3
			public const int To_39 = 2131232675;
			
			// aapt resource value: 0x7f0807a4
			public const int To_4 = 2131232676;
			
			// aapt resource value: 0x7f0807a5
			public const int To_40 = 2131232677;
			
			// aapt resource value: 0x7f0807a6
			public const int To_41 = 2131232678;
			
			// aapt resource value: 0x7f0807a7
			public const int To_42 = 2131232679;
			
			// aapt resource value: 0x7f0807a8
			public const int To_43 = 2131232680;
			
			// aapt resource value: 0x7f0807a9
			public const int To_44 = 2131232681;
			
			// aapt resource value: 0x7f0807aa
			public const int To_45 = 2131232682;
			
			// aapt resource value: 0x7f0807ab
			public const int To_46 = 2131232683;
			
			// aapt resource value: 0x7f0807ac
			public const int To_47 = 2131232684;
			
			// aapt resource value: 0x7f0807ad
			public const int To_48 = 2131232685;
			
			// aapt resource value: 0x7f0807ae
			public const int To_49 = 2131232686;
			
			// aapt resource value: 0x7f0807af
			public const int To_5 = 2131232687;
			
			// aapt resource value: 0x7f0807b0
			public const int To_50 = 2131232688;
			
			// aapt resource value: 0x7f0807b1
			public const int To_51 = 2131232689;
			
			// aapt resource value: 0x7f0807b2
			public const int To_52 = 2131232690;
			
			// aapt resource value: 0x7f0807b3
			public const int To_53 = 2131232691;
			
			// aapt resource value: 0x7f0807b4
			public const int To_54 = 2131232692;
			
			// aapt resource value: 0x7f0807b5
			public const int To_6 = 2131232693;
			
			// aapt resource value: 0x7f0807b6
			public const int To_7 = 2131232694;
			
			// aapt resource value: 0x7f0807b7
			public const int To_8 = 2131232695;
			
			// aapt resource value: 0x7f0807b8
			public const int To_9 = 2131232696;
			
			// aapt resource value: 0x7f0807b9
			public const int ToggleSolver = 2131232697;
			
			// aapt resource value: 0x7f0807ba
			public const int TranslateMsg = 2131232698;
			
			// aapt resource value: 0x7f0807bb
			public const int TranslateTitle = 2131232699;
			
			// aapt resource value: 0x7f0807bc
			public const int TranslateYes = 2131232700;
			
			// aapt resource value: 0x7f0807bd
			public const int TutHolder = 2131232701;
			
			// aapt resource value: 0x7f0807be
			public const int UntitledScramble = 2131232702;
			
			// aapt resource value: 0x7f0807bf
			public const int UpDownBottom = 2131232703;
			
			// aapt resource value: 0x7f0807c0
			public const int UpDownLeft = 2131232704;
			
			// aapt resource value: 0x7f0807c1
			public const int UpDownMiddle = 2131232705;
			
			// aapt resource value: 0x7f0807c2
			public const int UpDownRight = 2131232706;
			
			// aapt resource value: 0x7f0807c3
			public const int VCubeLayout = 2131232707;
			
			// aapt resource value: 0x7f0807c4
			public const int View000 = 2131232708;
			
			// aapt resource value: 0x7f0807c5
			public const int View001 = 2131232709;
			
			// aapt resource value: 0x7f0807c6
			public const int View010 = 2131232710;
			
			// aapt resource value: 0x7f0807c7
			public const int View011 = 2131232711;
			
			// aapt resource value: 0x7f0807c8
			public const int View100 = 2131232712;
			
			// aapt resource value: 0x7f0807c9
			public const int View101 = 2131232713;
			
			// aapt resource value: 0x7f0807ca
			public const int View111 = 2131232714;
			
			// aapt resource value: 0x7f0807cb
			public const int ViewTitle = 2131232715;
			
			// aapt resource value: 0x7f0807cc
			public const int VirtualCube = 2131232716;
			
			// aapt resource value: 0x7f0807cd
			public const int VirtualCubeIcon = 2131232717;
			
			// aapt resource value: 0x7f0807ce
			public const int VirtualCubeText = 2131232718;
			
			// aapt resource value: 0x7f0807cf
			public const int WarningInfo = 2131232719;
			
			// aapt resource value: 0x7f0807d0
			public const int WarningOk = 2131232720;
			
			// aapt resource value: 0x7f0807d1
			public const int WhiteButton = 2131232721;
			
			// aapt resource value: 0x7f0807d2
			public const int WhiteEnclosingLayout = 2131232722;
			
			// aapt resource value: 0x7f0807d3
			public const int WiView = 2131232723;
			
			// aapt resource value: 0x7f0807d4
			public const int WiView2 = 2131232724;
			
			// aapt resource value: 0x7f0807d5
			public const int WiView3 = 2131232725;
			
			// aapt resource value: 0x7f0807d6
			public const int WiView4 = 2131232726;
			
			// aapt resource value: 0x7f0807d7
			public const int Windicator = 2131232727;
			
			// aapt resource value: 0x7f0807d8
			public const int WindicatorOne = 2131232728;
			
			// aapt resource value: 0x7f0807d9
			public const int YellowButton = 2131232729;
			
			// aapt resource value: 0x7f0807da
			public const int YellowEnclosingLayout = 2131232730;
			
			// aapt resource value: 0x7f0807db
			public const int YiView = 2131232731;
			
			// aapt resource value: 0x7f0807dc
			public const int YiView2 = 2131232732;
			
			// aapt resource value: 0x7f0807dd
			public const int YiView3 = 2131232733;
			
			// aapt resource value: 0x7f0807de
			public const int YiView4 = 2131232734;
			
			// aapt resource value: 0x7f0807df
			public const int _1 = 2131232735;
			
			// aapt resource value: 0x7f0807e0
			public const int _10 = 2131232736;
			
			// aapt resource value: 0x7f0807e1
			public const int _11 = 2131232737;
			
			// aapt resource value: 0x7f0807e2
			public const int _12 = 2131232738;
			
			// aapt resource value: 0x7f0807e3
			public const int _13 = 2131232739;
			
			// aapt resource value: 0x7f0807e4
			public const int _14 = 2131232740;
			
			// aapt resource value: 0x7f0807e5
			public const int _15 = 2131232741;
			
			// aapt resource value: 0x7f0807e6
			public const int _16 = 2131232742;
			
			// aapt resource value: 0x7f0807e7
			public const int _17 = 2131232743;
			
			// aapt resource value: 0x7f0807e8
			public const int _18 = 2131232744;
			
			// aapt resource value: 0x7f0807e9
			public const int _19 = 2131232745;
			
			// aapt resource value: 0x7f0807ea
			public const int _2 = 2131232746;
			
			// aapt resource value: 0x7f0807eb
			public const int _20 = 2131232747;
			
			// aapt resource value: 0x7f0807ec
			public const int _21 = 2131232748;
			
			// aapt resource value: 0x7f0807ed
			public const int _22 = 2131232749;
			
			// aapt resource value: 0x7f0807ee
			public const int _23 = 2131232750;
			
			// aapt resource value: 0x7f0807ef
			public const int _24 = 2131232751;
			
			// aapt resource value: 0x7f0807f0
			public const int _25 = 2131232752;
			
			// aapt resource value: 0x7f0807f1
			public const int _26 = 2131232753;
			
			// aapt resource value: 0x7f0807f2
			public const int _27 = 2131232754;
			
			// aapt resource value: 0x7f0807f3
			public const int _28 = 2131232755;
			
			// aapt resource value: 0x7f0807f4
			public const int _29 = 2131232756;
			
			// aapt resource value: 0x7f0807f5
			public const int _3 = 2131232757;
			
			// aapt resource value: 0x7f0807f6
			public const int _30 = 2131232758;
			
			// aapt resource value: 0x7f0807f7
			public const int _31 = 2131232759;
			
			// aapt resource value: 0x7f0807f8
			public const int _32 = 2131232760;
			
			// aapt resource value: 0x7f0807f9
			public const int _33 = 2131232761;
			
			// aapt resource value: 0x7f0807fa
			public const int _34 = 2131232762;
			
			// aapt resource value: 0x7f0807fb
			public const int _35 = 2131232763;
			
			// aapt resource value: 0x7f0807fc
			public const int _36 = 2131232764;
			
			// aapt resource value: 0x7f0807fd
			public const int _37 = 2131232765;
			
			// aapt resource value: 0x7f0807fe
			public const int _38 = 2131232766;
			
			// aapt resource value: 0x7f0807ff
			public const int _39 = 2131232767;
			
			// aapt resource value: 0x7f080800
			public const int _4 = 2131232768;
			
			// aapt resource value: 0x7f080801
			public const int _40 = 2131232769;
			
			// aapt resource value: 0x7f080802
			public const int _41 = 2131232770;
			
			// aapt resource value: 0x7f080803
			public const int _42 = 2131232771;
			
			// aapt resource value: 0x7f080804
			public const int _43 = 2131232772;
			
			// aapt resource value: 0x7f080805
			public const int _44 = 2131232773;
			
			// aapt resource value: 0x7f080806
			public const int _45 = 2131232774;
			
			// aapt resource value: 0x7f080807
			public const int _46 = 2131232775;
			
			// aapt resource value: 0x7f080808
			public const int _47 = 2131232776;
			
			// aapt resource value: 0x7f080809
			public const int _48 = 2131232777;
			
			// aapt resource value: 0x7f08080a
			public const int _49 = 2131232778;
			
			// aapt resource value: 0x7f08080b
			public const int _5 = 2131232779;
			
			// aapt resource value: 0x7f08080c
			public const int _50 = 2131232780;
			
			// aapt resource value: 0x7f08080d
			public const int _51 = 2131232781;
			
			// aapt resource value: 0x7f08080e
			public const int _52 = 2131232782;
			
			// aapt resource value: 0x7f08080f
			public const int _53 = 2131232783;
			
			// aapt resource value: 0x7f080810
			public const int _54 = 2131232784;
			
			// aapt resource value: 0x7f080811
			public const int _6 = 2131232785;
			
			// aapt resource value: 0x7f080812
			public const int _7 = 2131232786;
			
			// aapt resource value: 0x7f080813
			public const int _8 = 2131232787;
			
			// aapt resource value: 0x7f080814
			public const int _9 = 2131232788;
			
			// aapt resource value: 0x7f080815
			public const int algoLabel = 2131232789;
			
			// aapt resource value: 0x7f080816
			public const int ayshawalden = 2131232790;
			
			// aapt resource value: 0x7f080817
			public const int bPop = 2131232791;
			
			// aapt resource value: 0x7f080818
			public const int backbutton = 2131232792;
			
			// aapt resource value: 0x7f080819
			public const int backn = 2131232793;
			
			// aapt resource value: 0x7f08081a
			public const int btn1 = 2131232794;
			
			// aapt resource value: 0x7f08081b
			public const int btn2 = 2131232795;
			
			// aapt resource value: 0x7f08081c
			public const int butt1 = 2131232796;
			
			// aapt resource value: 0x7f08081d
			public const int butt2 = 2131232797;
			
			// aapt resource value: 0x7f08081e
			public const int buttonHolder = 2131232798;
			
			// aapt resource value: 0x7f08081f
			public const int bx_textview = 2131232799;
			
			// aapt resource value: 0x7f080820
			public const int bx_title = 2131232800;
			
			// aapt resource value: 0x7f080821
			public const int checkBox1 = 2131232801;
			
			// aapt resource value: 0x7f080822
			public const int correctLastTime = 2131232802;
			
			// aapt resource value: 0x7f080823
			public const int face1 = 2131232803;
			
			// aapt resource value: 0x7f080824
			public const int face2 = 2131232804;
			
			// aapt resource value: 0x7f080825
			public const int face3 = 2131232805;
			
			// aapt resource value: 0x7f080826
			public const int face4 = 2131232806;
			
			// aapt resource value: 0x7f080827
			public const int face5 = 2131232807;
			
			// aapt resource value: 0x7f080828
			public const int face6 = 2131232808;
			
			// aapt resource value: 0x7f080829
			public const int fullfolds = 2131232809;
			
			// aapt resource value: 0x7f08082a
			public const int gPop = 2131232810;
			
			// aapt resource value: 0x7f08082b
			public const int guideText = 2131232811;
			
			// aapt resource value: 0x7f08082c
			public const int highlight = 2131232812;
			
			// aapt resource value: 0x7f08082d
			public const int historyView = 2131232813;
			
			// aapt resource value: 0x7f08082e
			public const int holder = 2131232814;
			
			// aapt resource value: 0x7f08082f
			public const int imageLayout = 2131232815;
			
			// aapt resource value: 0x7f080830
			public const int imageView10 = 2131232816;
			
			// aapt resource value: 0x7f080831
			public const int imageView11 = 2131232817;
			
			// aapt resource value: 0x7f080832
			public const int imageView2 = 2131232818;
			
			// aapt resource value: 0x7f080833
			public const int imageView6 = 2131232819;
			
			// aapt resource value: 0x7f080834
			public const int imageView7 = 2131232820;
			
			// aapt resource value: 0x7f080835
			public const int imageView70 = 2131232821;
			
			// aapt resource value: 0x7f080836
			public const int imageView8 = 2131232822;
			
			// aapt resource value: 0x7f080837
			public const int imageView9 = 2131232823;
			
			// aapt resource value: 0x7f080838
			public const int inner = 2131232824;
			
			// aapt resource value: 0x7f080839
			public const int integCubeHolder = 2131232825;
			
			// aapt resource value: 0x7f08083a
			public const int invMessage = 2131232826;
			
			// aapt resource value: 0x7f08083b
			public const int invTitle = 2131232827;
			
			// aapt resource value: 0x7f08083c
			public const int mainRoot = 2131232828;
			
			// aapt resource value: 0x7f08083d
			public const int mb_Negative = 2131232829;
			
			// aapt resource value: 0x7f08083e
			public const int mb_Neutral = 2131232830;
			
			// aapt resource value: 0x7f08083f
			public const int mb_Positive = 2131232831;
			
			// aapt resource value: 0x7f080840
			public const int milsText = 2131232832;
			
			// aapt resource value: 0x7f080841
			public const int minsCaption = 2131232833;
			
			// aapt resource value: 0x7f080842
			public const int minsText = 2131232834;
			
			// aapt resource value: 0x7f080843
			public const int newProgress = 2131232835;
			
			// aapt resource value: 0x7f080844
			public const int next = 2131232836;
			
			// aapt resource value: 0x7f080845
			public const int oPop = 2131232837;
			
			// aapt resource value: 0x7f080846
			public const int paletteChange_delete_button = 2131232838;
			
			// aapt resource value: 0x7f080847
			public const int paletteChange_dismiss_button = 2131232839;
			
			// aapt resource value: 0x7f080848
			public const int paletteChange_enter_button = 2131232840;
			
			// aapt resource value: 0x7f080849
			public const int paletteChange_header_text = 2131232841;
			
			// aapt resource value: 0x7f08084a
			public const int paletteChange_input = 2131232842;
			
			// aapt resource value: 0x7f08084b
			public const int penalizeSolve = 2131232843;
			
			// aapt resource value: 0x7f08084c
			public const int playgroundStats = 2131232844;
			
			// aapt resource value: 0x7f08084d
			public const int powerfulCameraView = 2131232845;
			
			// aapt resource value: 0x7f08084e
			public const int previous = 2131232846;
			
			// aapt resource value: 0x7f08084f
			public const int questionText = 2131232847;
			
			// aapt resource value: 0x7f080850
			public const int qustTitle = 2131232848;
			
			// aapt resource value: 0x7f080851
			public const int rPop = 2131232849;
			
			// aapt resource value: 0x7f080852
			public const int removeSolveBtn = 2131232850;
			
			// aapt resource value: 0x7f080853
			public const int rtnToMainView = 2131232851;
			
			// aapt resource value: 0x7f080854
			public const int sGen_Copy = 2131232852;
			
			// aapt resource value: 0x7f080855
			public const int sGen_New = 2131232853;
			
			// aapt resource value: 0x7f080856
			public const int sGen_close = 2131232854;
			
			// aapt resource value: 0x7f080857
			public const int sGen_closeTxt = 2131232855;
			
			// aapt resource value: 0x7f080858
			public const int sGen_newTxt = 2131232856;
			
			// aapt resource value: 0x7f080859
			public const int scrollView10 = 2131232857;
			
			// aapt resource value: 0x7f08085a
			public const int secsCaption = 2131232858;
			
			// aapt resource value: 0x7f08085b
			public const int secsText = 2131232859;
			
			// aapt resource value: 0x7f08085c
			public const int seekBar22233 = 2131232860;
			
			// aapt resource value: 0x7f08085d
			public const int selectbutton = 2131232861;
			
			// aapt resource value: 0x7f08085e
			public const int smthBack = 2131232862;
			
			// aapt resource value: 0x7f08085f
			public const int speedLabel = 2131232863;
			
			// aapt resource value: 0x7f080860
			public const int textView10 = 2131232864;
			
			// aapt resource value: 0x7f080861
			public const int textView11 = 2131232865;
			
			// aapt resource value: 0x7f080862
			public const int textView110 = 2131232866;
			
			// aapt resource value: 0x7f080863
			public const int textView13 = 2131232867;
			
			// aapt resource value: 0x7f080864
			public const int textView14 = 2131232868;
			
			// aapt resource value: 0x7f080865
			public const int textView16 = 2131232869;
			
			// aapt resource value: 0x7f080866
			public const int textView29 = 2131232870;
			
			// aapt resource value: 0x7f080867
			public const int textView4 = 2131232871;
			
			// aapt resource value: 0x7f080868
			public const int textView5 = 2131232872;
			
			// aapt resource value: 0x7f080869
			public const int textView51 = 2131232873;
			
			// aapt resource value: 0x7f08086a
			public const int textView54 = 2131232874;
			
			// aapt resource value: 0x7f08086b
			public const int textView6 = 2131232875;
			
			// aapt resource value: 0x7f08086c
			public const int textView61 = 2131232876;
			
			// aapt resource value: 0x7f08086d
			public const int textView7 = 2131232877;
			
			// aapt resource value: 0x7f08086e
			public const int textView70 = 2131232878;
			
			// aapt resource value: 0x7f08086f
			public const int textView71 = 2131232879;
			
			// aapt resource value: 0x7f080870
			public const int textView76 = 2131232880;
			
			// aapt resource value: 0x7f080871
			public const int textView8 = 2131232881;
			
			// aapt resource value: 0x7f080872
			public const int textView81 = 2131232882;
			
			// aapt resource value: 0x7f080873
			public const int textView9 = 2131232883;
			
			// aapt resource value: 0x7f080874
			public const int textView90 = 2131232884;
			
			// aapt resource value: 0x7f080875
			public const int textView91 = 2131232885;
			
			// aapt resource value: 0x7f080876
			public const int textViewAverage = 2131232886;
			
			// aapt resource value: 0x7f080877
			public const int textViewBest = 2131232887;
			
			// aapt resource value: 0x7f080878
			public const int textViewDate = 2131232888;
			
			// aapt resource value: 0x7f080879
			public const int textViewDeviation = 2131232889;
			
			// aapt resource value: 0x7f08087a
			public const int textViewMedian = 2131232890;
			
			// aapt resource value: 0x7f08087b
			public const int textViewTime = 2131232891;
			
			// aapt resource value: 0x7f08087c
			public const int textViewWorst = 2131232892;
			
			// aapt resource value: 0x7f08087d
			public const int ti11 = 2131232893;
			
			// aapt resource value: 0x7f08087e
			public const int ti21 = 2131232894;
			
			// aapt resource value: 0x7f08087f
			public const int ti31 = 2131232895;
			
			// aapt resource value: 0x7f080880
			public const int timeContainer = 2131232896;
			
			// aapt resource value: 0x7f080881
			public const int timeProgress = 2131232897;
			
			// aapt resource value: 0x7f080882
			public const int tip = 2131232898;
			
			// aapt resource value: 0x7f080883
			public const int tip2 = 2131232899;
			
			// aapt resource value: 0x7f080884
			public const int touchHolderLeft = 2131232900;
			
			// aapt resource value: 0x7f080885
			public const int touchHolderLeftHider = 2131232901;
			
			// aapt resource value: 0x7f080886
			public const int touchHolderRight = 2131232902;
			
			// aapt resource value: 0x7f080887
			public const int touchHolderRightHider = 2131232903;
			
			// aapt resource value: 0x7f080888
			public const int tutorTItle = 2131232904;
			
			// aapt resource value: 0x7f080889
			public const int tutorTip = 2131232905;
			
			// aapt resource value: 0x7f08088a
			public const int wPop = 2131232906;
			
			// aapt resource value: 0x7f08088b
			public const int way1 = 2131232907;
			
			// aapt resource value: 0x7f08088c
			public const int way2 = 2131232908;
			
			// aapt resource value: 0x7f08088d
			public const int way3 = 2131232909;
			
			// aapt resource value: 0x7f08088e
			public const int webView1 = 2131232910;
			
			// aapt resource value: 0x7f08088f
			public const int yPop = 2131232911;
			
			// aapt resource value: 0x7f080890
			public const int ycYt = 2131232912;
			
			// aapt resource value: 0x7f080891
			public const int ycYt1 = 2131232913;
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f0b00b2
			public const int Camera_Input = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int ClockLayout = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int ColorPicker = 2131427508;
			
			// aapt resource value: 0x7f0b00b5
			public const int ColorSelectPop = 2131427509;
			
			// aapt resource value: 0x7f0b00b6
			public const int Color_Scheme_Popup = 2131427510;
			
			// aapt resource value: 0x7f0b00b7
			public const int ErrorPopUp = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int IncorrectDlg = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int IntroDlg = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int IntroPopUp = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int InvalidDlg = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int NewPatternTimerLimit = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int NewScrambleDailog = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int OhShitPopUp = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int PatternSolver1 = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int ScanTutor = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int Settings_Activity = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int SolveFinishPopup = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int SolverDialog = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int SpeeBoQ = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int Speed_Preference_Popup = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int Statistics = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int StepDialog = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int TimerMain = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int Translate = 2131427529;
			
			// aapt resource value: 0x7f0b00ca
			public const int Tutorial = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int TutorialCTO = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int TutorialReverseServer = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int WarningHistoryDelete = 2131427533;
			
			// aapt resource value: 0x7f0b00ce
			public const int activity_billing = 2131427534;
			
			// aapt resource value: 0x7f0b00cf
			public const int collection_row = 2131427535;
			
			// aapt resource value: 0x7f0b00d0
			public const int custom_alert = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int layout1 = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int layoutPoster = 2131427538;
			
			// aapt resource value: 0x7f0b00d3
			public const int newMessageBoxX = 2131427539;
			
			// aapt resource value: 0x7f0b00d4
			public const int paletteChangeDialog = 2131427540;
			
			// aapt resource value: 0x7f0b00d5
			public const int paletteRowLayout = 2131427541;
			
			// aapt resource value: 0x7f0b00d6
			public const int palettenameandcubes = 2131427542;
			
			// aapt resource value: 0x7f0b00d7
			public const int paletteselector = 2131427543;
			
			// aapt resource value: 0x7f0b00d8
			public const int records_header = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int saveconfigpopup = 2131427545;
			
			// aapt resource value: 0x7f0b00da
			public const int saveschemepopup = 2131427546;
			
			// aapt resource value: 0x7f0b00db
			public const int singlehistory = 2131427547;
			
			// aapt resource value: 0x7f0b00dc
			public const int solvehistory = 2131427548;
		}
		
		public partial class Menu : MenuBase
		{
			
			// aapt resource value: 0x7f0c0005
			public const int FridrichQuickInputMenu = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int FridrichQuickInputMenu1 = 2131492870;
			
			// aapt resource value: 0x7f0c0008
			public const int Ut = 2131492872;
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f0e0000
			public const int AdId = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int AdTimerAccessUnitID = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int AdUnitId = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int Banner_ad = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int CameraPermission = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int Click_Stats_To_Know_More = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int Confirm = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int Copied = 2131623943;
			
			// aapt resource value: 0x7f0e0008
			public const int Custom_Pattern_Count_Text = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int Default = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int DescLongSolveHistory = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int DialogDescription = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int Dnf = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int DonationRestored = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int DonationThanks = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int DonationThanksAll = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int End = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int Generating_Guides = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int Interstitial = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int Lets_Have_Some_Solves = 2131623955;
			
			// aapt resource value: 0x7f0e0014
			public const int N1 = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int N51 = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int N54 = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int NewColor = 2131623959;
			
			// aapt resource value: 0x7f0e0018
			public const int Next = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int No_Camera_Permission = 2131623961;
			
			// aapt resource value: 0x7f0e001a
			public const int No_Preset_Name = 2131623962;
			
			// aapt resource value: 0x7f0e001b
			public const int NotColorBlind00 = 2131623963;
			
			// aapt resource value: 0x7f0e001c
			public const int OK = 2131623964;
			
			// aapt resource value: 0x7f0e001d
			public const int Ok = 2131623965;
			
			// aapt resource value: 0x7f0e001e
			public const int Paused = 2131623966;
			
			// aapt resource value: 0x7f0e001f
			public const int Permission_Denied = 2131623967;
			
			// aapt resource value: 0x7f0e0020
			public const int Permission_Rational = 2131623968;
			
			// aapt resource value: 0x7f0e0021
			public const int Playing = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int Plus_Two = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int PromoCode = 2131623971;
			
			// aapt resource value: 0x7f0e0024
			public const int SeeStatsHelp = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int Solved = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int SomethingDidntWork = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int SomethingDidntWork1 = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int Tip_3 = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int aGridWithTheName = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int admobAppID = 2131623978;
			
			// aapt resource value: 0x7f0e002b
			public const int admobAppId = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int admobOpen = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int admob_app_id = 2131623981;
			
			// aapt resource value: 0x7f0e002e
			public const int admob_app_unit_id = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int anaconda = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int appAdId = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int back = 2131623985;
			
			// aapt resource value: 0x7f0e0032
			public const int blackMamba = 2131623986;
			
			// aapt resource value: 0x7f0e0033
			public const int camerapermissiondenied = 2131623987;
			
			// aapt resource value: 0x7f0e0034
			public const int camerarequestpermission = 2131623988;
			
			// aapt resource value: 0x7f0e0035
			public const int canScan = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int checkerboard = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int checkerboardII = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int chickenFeet = 2131623992;
			
			// aapt resource value: 0x7f0e0039
			public const int copyMessage = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int correction = 2131623994;
			
			// aapt resource value: 0x7f0e003b
			public const int cross = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int crossII = 2131623996;
			
			// aapt resource value: 0x7f0e003d
			public const int cubeInCube = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int cubeInCubeInCube = 2131623998;
			
			// aapt resource value: 0x7f0e003f
			public const int done = 2131623999;
			
			// aapt resource value: 0x7f0e0040
			public const int duckFeet = 2131624000;
			
			// aapt resource value: 0x7f0e0041
			public const int error = 2131624001;
			
			// aapt resource value: 0x7f0e0042
			public const int exchangedPeaks = 2131624002;
			
			// aapt resource value: 0x7f0e0043
			public const int facingCheckerboards = 2131624003;
			
			// aapt resource value: 0x7f0e0044
			public const int fast = 2131624004;
			
			// aapt resource value: 0x7f0e0045
			public const int fourSpots = 2131624005;
			
			// aapt resource value: 0x7f0e0046
			public const int greenMamba = 2131624006;
			
			// aapt resource value: 0x7f0e0047
			public const int guideTextHold = 2131624007;
			
			// aapt resource value: 0x7f0e0048
			public const int guideTextPlaceHands = 2131624008;
			
			// aapt resource value: 0x7f0e0049
			public const int guideTextPlaceHands_2 = 2131624009;
			
			// aapt resource value: 0x7f0e004a
			public const int guideTextPlaceToStop = 2131624010;
			
			// aapt resource value: 0x7f0e004b
			public const int guideTextReleaseToStart = 2131624011;
			
			// aapt resource value: 0x7f0e004c
			public const int hint = 2131624012;
			
			// aapt resource value: 0x7f0e004d
			public const int interstitialManualInput = 2131624013;
			
			// aapt resource value: 0x7f0e004e
			public const int invalidSelection = 2131624014;
			
			// aapt resource value: 0x7f0e004f
			public const int mbGestureSettings = 2131624015;
			
			// aapt resource value: 0x7f0e0050
			public const int next = 2131624016;
			
			// aapt resource value: 0x7f0e0051
			public const int normal = 2131624017;
			
			// aapt resource value: 0x7f0e0052
			public const int notpurchased = 2131624018;
			
			// aapt resource value: 0x7f0e0053
			public const int pillars = 2131624019;
			
			// aapt resource value: 0x7f0e0054
			public const int python = 2131624020;
			
			// aapt resource value: 0x7f0e0055
			public const int rate_title1 = 2131624021;
			
			// aapt resource value: 0x7f0e0056
			public const int rate_title2 = 2131624022;
			
			// aapt resource value: 0x7f0e0057
			public const int rate_title3 = 2131624023;
			
			// aapt resource value: 0x7f0e0058
			public const int rate_title4 = 2131624024;
			
			// aapt resource value: 0x7f0e0059
			public const int rate_title_pattern = 2131624025;
			
			// aapt resource value: 0x7f0e005a
			public const int requrie_camera_permission = 2131624026;
			
			// aapt resource value: 0x7f0e005b
			public const int rotate = 2131624027;
			
			// aapt resource value: 0x7f0e005c
			public const int savethis = 2131624028;
			
			// aapt resource value: 0x7f0e005d
			public const int sixSpots = 2131624029;
			
			// aapt resource value: 0x7f0e005e
			public const int sixTs = 2131624030;
			
			// aapt resource value: 0x7f0e005f
			public const int slow = 2131624031;
			
			// aapt resource value: 0x7f0e0060
			public const int solve = 2131624032;
			
			// aapt resource value: 0x7f0e0061
			public const int solving = 2131624033;
			
			// aapt resource value: 0x7f0e0062
			public const int spiral = 2131624034;
			
			// aapt resource value: 0x7f0e0063
			public const int stripes = 2131624035;
			
			// aapt resource value: 0x7f0e0064
			public const int tetris = 2131624036;
			
			// aapt resource value: 0x7f0e0065
			public const int theSuperflip = 2131624037;
			
			// aapt resource value: 0x7f0e0066
			public const int timerCorrectedLastTime = 2131624038;
			
			// aapt resource value: 0x7f0e0067
			public const int timerPenalizedLastTime = 2131624039;
			
			// aapt resource value: 0x7f0e0068
			public const int timerStatsUpdated = 2131624040;
			
			// aapt resource value: 0x7f0e0069
			public const int tlTimerLimitDes = 2131624041;
			
			// aapt resource value: 0x7f0e006a
			public const int tlTimerLimitTitle = 2131624042;
			
			// aapt resource value: 0x7f0e006b
			public const int twistedPeaks = 2131624043;
			
			// aapt resource value: 0x7f0e006c
			public const int twister = 2131624044;
			
			// aapt resource value: 0x7f0e006d
			public const int usethis = 2131624045;
			
			// aapt resource value: 0x7f0e006e
			public const int wire = 2131624046;
			
			// aapt resource value: 0x7f0e006f
			public const int youreStupid = 2131624047;
			
			// aapt resource value: 0x7f0e0070
			public const int Calib_Green = 2131624048;
			
			// aapt resource value: 0x7f0e0071
			public const int Calib_Orange = 2131624049;
			
			// aapt resource value: 0x7f0e0072
			public const int Calib_Blue = 2131624050;
			
			// aapt resource value: 0x7f0e0073
			public const int Calib_Red = 2131624051;
			
			// aapt resource value: 0x7f0e0074
			public const int Calib_Yellow = 2131624052;
			
			// aapt resource value: 0x7f0e0075
			public const int Calib_White = 2131624053;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f0f0000
			public const int AlertBoxTheme = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int AppCompatAlertDialogStyle1 = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int MyAlertDialogTheme = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int Popup = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int PopupAnimation = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int ProgressDialogTheme = 2131689477;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		// A menu resource is named "Menu" (Resource.Menu.Menu in Resources/layout/Camera_Input.cs).
		// C# forbids a member named like its enclosing class (CS0542), so that one constant is
		// declared here and inherited by Resource.Menu.
		public class MenuBase
		{
			
			// aapt resource value: 0x7f0c0007
			public const int Menu = 2131492871;
			
			protected MenuBase()
			{
			}
		}
	}
}
#pragma warning restore 1591
