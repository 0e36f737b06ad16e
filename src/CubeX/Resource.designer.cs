#pragma warning disable 1591

namespace CubeX {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 2131230720
			public const int ALT = 2131230720;
			
			// aapt resource value: 2131230721
			public const int AboutIcon = 2131230721;
			
			// aapt resource value: 2131230722
			public const int AboutLabel = 2131230722;
			
			// aapt resource value: 2131230723
			public const int AboutSel = 2131230723;
			
			// aapt resource value: 2131230724
			public const int AdvButton = 2131230724;
			
			// aapt resource value: 2131230725
			public const int AdvSolverActionLabel = 2131230725;
			
			// aapt resource value: 2131230726
			public const int AdvSolverActionOptLabel = 2131230726;
			
			// aapt resource value: 2131230727
			public const int AdvSolverActionSel = 2131230727;
			
			// aapt resource value: 2131230728
			public const int AdvancedDescLabel = 2131230728;
			
			// aapt resource value: 2131230729
			public const int AdvancedHead = 2131230729;
			
			// aapt resource value: 2131230730
			public const int AdvancedRadio = 2131230730;
			
			// aapt resource value: 2131230731
			public const int AdvancedSolverButton = 2131230731;
			
			// aapt resource value: 2131230732
			public const int AdvancedSolverHolder = 2131230732;
			
			// aapt resource value: 2131230733
			public const int AgainText = 2131230733;
			
			// aapt resource value: 2131230734
			public const int AlgorithmLabel = 2131230734;
			
			// aapt resource value: 2131230735
			public const int AlgorithmStripLabel = 2131230735;
			
			// aapt resource value: 2131230736
			public const int AlgorithmStripOptLabel = 2131230736;
			
			// aapt resource value: 2131230737
			public const int AlgorithmStripSel = 2131230737;
			
			// aapt resource value: 2131230738
			public const int Amma = 2131230738;
			
			// aapt resource value: 2131230739
			public const int Animator = 2131230739;
			
			// aapt resource value: 2131230740
			public const int ApplyAlgorithm = 2131230740;
			
			// aapt resource value: 2131230741
			public const int ApplyPattern = 2131230741;
			
			// aapt resource value: 2131230742
			public const int AutoplayStat = 2131230742;
			
			// aapt resource value: 2131230743
			public const int Average = 2131230743;
			
			// aapt resource value: 2131230744
			public const int AverageHeading = 2131230744;
			
			// aapt resource value: 2131230745
			public const int AvgHolder = 2131230745;
			
			// aapt resource value: 2131230746
			public const int AyHolderToAnimate = 2131230746;
			
			// aapt resource value: 2131230747
			public const int Aysha = 2131230747;
			
			// aapt resource value: 2131230748
			public const int Ayshas = 2131230748;
			
			// aapt resource value: 2131230749
			public const int AyshuKushumbi = 2131230749;
			
			// aapt resource value: 2131230750
			public const int AyshuVava = 2131230750;
			
			// aapt resource value: 2131230751
			public const int Ayshutti = 2131230751;
			
			// aapt resource value: 2131230752
			public const int BOTTOM_END = 2131230752;
			
			// aapt resource value: 2131230753
			public const int BOTTOM_START = 2131230753;
			
			// aapt resource value: 2131230754
			public const int BackButton = 2131230754;
			
			// aapt resource value: 2131230755
			public const int BadAlgText = 2131230755;
			
			// aapt resource value: 2131230756
			public const int Best = 2131230756;
			
			// aapt resource value: 2131230757
			public const int BestHeading = 2131230757;
			
			// aapt resource value: 2131230758
			public const int BillingHeading = 2131230758;
			
			// aapt resource value: 2131230759
			public const int BlueFace = 2131230759;
			
			// aapt resource value: 2131230760
			public const int BlueLabel = 2131230760;
			
			// aapt resource value: 2131230761
			public const int BluePlate = 2131230761;
			
			// aapt resource value: 2131230762
			public const int BlueSeek = 2131230762;
			
			// aapt resource value: 2131230763
			public const int BlueValue = 2131230763;
			
			// aapt resource value: 2131230764
			public const int BottomBar = 2131230764;
			
			// aapt resource value: 2131230765
			public const int BrilliantLayout = 2131230765;
			
			// aapt resource value: 2131230766
			public const int BusyGirl = 2131230766;
			
			// aapt resource value: 2131230767
			public const int Butt1 = 2131230767;
			
			// aapt resource value: 2131230768
			public const int Butt2 = 2131230768;
			
			// aapt resource value: 2131230769
			public const int Butt3 = 2131230769;
			
			// aapt resource value: 2131230770
			public const int ButtonHolder = 2131230770;
			
			// aapt resource value: 2131230771
			public const int BuyCoffee = 2131230771;
			
			// aapt resource value: 2131230772
			public const int BuyFancyMeal = 2131230772;
			
			// aapt resource value: 2131230773
			public const int BuyPizza = 2131230773;
			
			// aapt resource value: 2131230774
			public const int BuySmoothie = 2131230774;
			
			// aapt resource value: 2131230775
			public const int CTRL = 2131230775;
			
			// aapt resource value: 2131230776
			public const int CX = 2131230776;
			
			// aapt resource value: 2131230777
			public const int CalCamHolder = 2131230777;
			
			// aapt resource value: 2131230778
			public const int CalCamView = 2131230778;
			
			// aapt resource value: 2131230779
			public const int CalibrateButton = 2131230779;
			
			// aapt resource value: 2131230780
			public const int CalibrateLaunch = 2131230780;
			
			// aapt resource value: 2131230781
			public const int CalibrateSettingsLaunch = 2131230781;
			
			// aapt resource value: 2131230782
			public const int CamBlueFace = 2131230782;
			
			// aapt resource value: 2131230783
			public const int CamCubeHolder = 2131230783;
			
			// aapt resource value: 2131230784
			public const int CamGreenFace = 2131230784;
			
			// aapt resource value: 2131230785
			public const int CamHolder = 2131230785;
			
			// aapt resource value: 2131230786
			public const int CamIP = 2131230786;
			
			// aapt resource value: 2131230787
			public const int CamIPHelp = 2131230787;
			
			// aapt resource value: 2131230788
			public const int CamIPLabel = 2131230788;
			
			// aapt resource value: 2131230789
			public const int CamIPLabelLabel = 2131230789;
			
			// aapt resource value: 2131230790
			public const int CamIPLogo = 2131230790;
			
			// aapt resource value: 2131230791
			public const int CamOrangeFace = 2131230791;
			
			// aapt resource value: 2131230792
			public const int CamRedFace = 2131230792;
			
			// aapt resource value: 2131230793
			public const int CamRoot = 2131230793;
			
			// aapt resource value: 2131230794
			public const int CamWhiteFace = 2131230794;
			
			// aapt resource value: 2131230795
			public const int CamYellowFace = 2131230795;
			
			// aapt resource value: 2131230796
			public const int Cam_1 = 2131230796;
			
			// aapt resource value: 2131230797
			public const int Cam_10 = 2131230797;
			
			// aapt resource value: 2131230798
			public const int Cam_11 = 2131230798;
			
			// aapt resource value: 2131230799
			public const int Cam_12 = 2131230799;
			
			// aapt resource value: 2131230800
			public const int Cam_13 = 2131230800;
			
			// aapt resource value: 2131230801
			public const int Cam_14 = 2131230801;
			
			// aapt resource value: 2131230802
			public const int Cam_15 = 2131230802;
			
			// aapt resource value: 2131230803
			public const int Cam_16 = 2131230803;
			
			// aapt resource value: 2131230804
			public const int Cam_17 = 2131230804;
			
			// aapt resource value: 2131230805
			public const int Cam_18 = 2131230805;
			
			// aapt resource value: 2131230806
			public const int Cam_19 = 2131230806;
			
			// aapt resource value: 2131230807
			public const int Cam_2 = 2131230807;
			
			// aapt resource value: 2131230808
			public const int Cam_20 = 2131230808;
			
			// aapt resource value: 2131230809
			public const int Cam_21 = 2131230809;
			
			// aapt resource value: 2131230810
			public const int Cam_22 = 2131230810;
			
			// aapt resource value: 2131230811
			public const int Cam_23 = 2131230811;
			
			// aapt resource value: 2131230812
			public const int Cam_24 = 2131230812;
			
			// aapt resource value: 2131230813
			public const int Cam_25 = 2131230813;
			
			// aapt resource value: 2131230814
			public const int Cam_26 = 2131230814;
			
			// aapt resource value: 2131230815
			public const int Cam_27 = 2131230815;
			
			// aapt resource value: 2131230816
			public const int Cam_28 = 2131230816;
			
			// aapt resource value: 2131230817
			public const int Cam_29 = 2131230817;
			
			// aapt resource value: 2131230818
			public const int Cam_3 = 2131230818;
			
			// aapt resource value: 2131230819
			public const int Cam_30 = 2131230819;
			
			// aapt resource value: 2131230820
			public const int Cam_31 = 2131230820;
			
			// aapt resource value: 2131230821
			public const int Cam_32 = 2131230821;
			
			// aapt resource value: 2131230822
			public const int Cam_33 = 2131230822;
			
			// aapt resource value: 2131230823
			public const int Cam_34 = 2131230823;
			
			// aapt resource value: 2131230824
			public const int Cam_35 = 2131230824;
			
			// aapt resource value: 2131230825
			public const int Cam_36 = 2131230825;
			
			// aapt resource value: 2131230826
			public const int Cam_37 = 2131230826;
			
			// aapt resource value: 2131230827
			public const int Cam_38 = 2131230827;
			
			// aapt resource value: 2131230828
			public const int Cam_39 = 2131230828;
			
			// aapt resource value: 2131230829
			public const int Cam_4 = 2131230829;
			
			// aapt resource value: 2131230830
			public const int Cam_40 = 2131230830;
			
			// aapt resource value: 2131230831
			public const int Cam_41 = 2131230831;
			
			// aapt resource value: 2131230832
			public const int Cam_42 = 2131230832;
			
			// aapt resource value: 2131230833
			public const int Cam_43 = 2131230833;
			
			// aapt resource value: 2131230834
			public const int Cam_44 = 2131230834;
			
			// aapt resource value: 2131230835
			public const int Cam_45 = 2131230835;
			
			// aapt resource value: 2131230836
			public const int Cam_46 = 2131230836;
			
			// aapt resource value: 2131230837
			public const int Cam_47 = 2131230837;
			
			// aapt resource value: 2131230838
			public const int Cam_48 = 2131230838;
			
			// aapt resource value: 2131230839
			public const int Cam_49 = 2131230839;
			
			// aapt resource value: 2131230840
			public const int Cam_5 = 2131230840;
			
			// aapt resource value: 2131230841
			public const int Cam_50 = 2131230841;
			
			// aapt resource value: 2131230842
			public const int Cam_51 = 2131230842;
			
			// aapt resource value: 2131230843
			public const int Cam_52 = 2131230843;
			
			// aapt resource value: 2131230844
			public const int Cam_53 = 2131230844;
			
			// aapt resource value: 2131230845
			public const int Cam_54 = 2131230845;
			
			// aapt resource value: 2131230846
			public const int Cam_6 = 2131230846;
			
			// aapt resource value: 2131230847
			public const int Cam_7 = 2131230847;
			
			// aapt resource value: 2131230848
			public const int Cam_8 = 2131230848;
			
			// aapt resource value: 2131230849
			public const int Cam_9 = 2131230849;
			
			// aapt resource value: 2131230850
			public const int CambBottomFace = 2131230850;
			
			// aapt resource value: 2131230851
			public const int CambLayer1 = 2131230851;
			
			// aapt resource value: 2131230852
			public const int CambLayer2 = 2131230852;
			
			// aapt resource value: 2131230853
			public const int CambLayer3 = 2131230853;
			
			// aapt resource value: 2131230854
			public const int CambLeftFace = 2131230854;
			
			// aapt resource value: 2131230855
			public const int CambRightFace = 2131230855;
			
			// aapt resource value: 2131230856
			public const int CambTopFace = 2131230856;
			
			// aapt resource value: 2131230857
			public const int CameraInputButton = 2131230857;
			
			// aapt resource value: 2131230858
			public const int CameraInputLabel = 2131230858;
			
			// aapt resource value: 2131230859
			public const int CamgBottomFace = 2131230859;
			
			// aapt resource value: 2131230860
			public const int CamgLayer1 = 2131230860;
			
			// aapt resource value: 2131230861
			public const int CamgLayer2 = 2131230861;
			
			// aapt resource value: 2131230862
			public const int CamgLayer3 = 2131230862;
			
			// aapt resource value: 2131230863
			public const int CamgLeftFace = 2131230863;
			
			// aapt resource value: 2131230864
			public const int CamgRightFace = 2131230864;
			
			// aapt resource value: 2131230865
			public const int CamgTopFace = 2131230865;
			
			// aapt resource value: 2131230866
			public const int CamoBottomFace = 2131230866;
			
			// aapt resource value: 2131230867
			public const int CamoLayer1 = 2131230867;
			
			// aapt resource value: 2131230868
			public const int CamoLayer2 = 2131230868;
			
			// aapt resource value: 2131230869
			public const int CamoLayer3 = 2131230869;
			
			// aapt resource value: 2131230870
			public const int CamoLeftFace = 2131230870;
			
			// aapt resource value: 2131230871
			public const int CamoRightFace = 2131230871;
			
			// aapt resource value: 2131230872
			public const int CamoTopFace = 2131230872;
			
			// aapt resource value: 2131230873
			public const int CamrBottomFace = 2131230873;
			
			// aapt resource value: 2131230874
			public const int CamrLayer1 = 2131230874;
			
			// aapt resource value: 2131230875
			public const int CamrLayer2 = 2131230875;
			
			// aapt resource value: 2131230876
			public const int CamrLayer3 = 2131230876;
			
			// aapt resource value: 2131230877
			public const int CamrLeftFace = 2131230877;
			
			// aapt resource value: 2131230878
			public const int CamrRightFace = 2131230878;
			
			// aapt resource value: 2131230879
			public const int CamrTopFace = 2131230879;
			
			// aapt resource value: 2131230880
			public const int CamwBottomFace = 2131230880;
			
			// aapt resource value: 2131230881
			public const int CamwLayer1 = 2131230881;
			
			// aapt resource value: 2131230882
			public const int CamwLayer2 = 2131230882;
			
			// aapt resource value: 2131230883
			public const int CamwLayer3 = 2131230883;
			
			// aapt resource value: 2131230884
			public const int CamwLeftFace = 2131230884;
			
			// aapt resource value: 2131230885
			public const int CamwRightFace = 2131230885;
			
			// aapt resource value: 2131230886
			public const int CamwTopFace = 2131230886;
			
			// aapt resource value: 2131230887
			public const int CamyBottomFace = 2131230887;
			
			// aapt resource value: 2131230888
			public const int CamyLayer1 = 2131230888;
			
			// aapt resource value: 2131230889
			public const int CamyLayer2 = 2131230889;
			
			// aapt resource value: 2131230890
			public const int CamyLayer3 = 2131230890;
			
			// aapt resource value: 2131230891
			public const int CamyLeftFace = 2131230891;
			
			// aapt resource value: 2131230892
			public const int CamyRightFace = 2131230892;
			
			// aapt resource value: 2131230893
			public const int CamyTopFace = 2131230893;
			
			// aapt resource value: 2131230894
			public const int CancelButton = 2131230894;
			
			// aapt resource value: 2131230895
			public const int ChangeView = 2131230895;
			
			// aapt resource value: 2131230896
			public const int Clicker = 2131230896;
			
			// aapt resource value: 2131230897
			public const int CloseButton = 2131230897;
			
			// aapt resource value: 2131230898
			public const int CoffeeDesc = 2131230898;
			
			// aapt resource value: 2131230899
			public const int CoffeeHead = 2131230899;
			
			// aapt resource value: 2131230900
			public const int CoffeePrice = 2131230900;
			
			// aapt resource value: 2131230901
			public const int ColorMineLabel = 2131230901;
			
			// aapt resource value: 2131230902
			public const int ColorMineLayout = 2131230902;
			
			// aapt resource value: 2131230903
			public const int ColorMineLink = 2131230903;
			
			// aapt resource value: 2131230904
			public const int ColorMineWebsite = 2131230904;
			
			// aapt resource value: 2131230905
			public const int ColorMineWebsiteLayout = 2131230905;
			
			// aapt resource value: 2131230906
			public const int ColorPicker = 2131230906;
			
			// aapt resource value: 2131230907
			public const int ColorSchemeLabel = 2131230907;
			
			// aapt resource value: 2131230908
			public const int ColorSchemeSel = 2131230908;
			
			// aapt resource value: 2131230909
			public const int Comment = 2131230909;
			
			// aapt resource value: 2131230910
			public const int CopyButton = 2131230910;
			
			// aapt resource value: 2131230911
			public const int CopyClipSolution = 2131230911;
			
			// aapt resource value: 2131230912
			public const int CopyLabel = 2131230912;
			
			// aapt resource value: 2131230913
			public const int Count = 2131230913;
			
			// aapt resource value: 2131230914
			public const int Crap = 2131230914;
			
			// aapt resource value: 2131230915
			public const int CredLabel = 2131230915;
			
			// aapt resource value: 2131230916
			public const int CubeAnimAndSolnHolder = 2131230916;
			
			// aapt resource value: 2131230917
			public const int CubeControls = 2131230917;
			
			// aapt resource value: 2131230918
			public const int CubeHolder = 2131230918;
			
			// aapt resource value: 2131230919
			public const int CubeStateHolder = 2131230919;
			
			// aapt resource value: 2131230920
			public const int CubeTimerButton = 2131230920;
			
			// aapt resource value: 2131230921
			public const int CubeTimerLabel = 2131230921;
			
			// aapt resource value: 2131230922
			public const int CubeView = 2131230922;
			
			// aapt resource value: 2131230923
			public const int CubeXAbt = 2131230923;
			
			// aapt resource value: 2131230924
			public const int Cust = 2131230924;
			
			// aapt resource value: 2131230925
			public const int CustImg = 2131230925;
			
			// aapt resource value: 2131230926
			public const int CustTxt = 2131230926;
			
			// aapt resource value: 2131230927
			public const int CustomCameraLabel = 2131230927;
			
			// aapt resource value: 2131230928
			public const int CustomCameraLayout = 2131230928;
			
			// aapt resource value: 2131230929
			public const int CustomCameraLink = 2131230929;
			
			// aapt resource value: 2131230930
			public const int CustomCameraWebsite = 2131230930;
			
			// aapt resource value: 2131230931
			public const int CustomCameraWebsiteLayout = 2131230931;
			
			// aapt resource value: 2131230932
			public const int CustomColorLabel = 2131230932;
			
			// aapt resource value: 2131230933
			public const int CustomPatterns = 2131230933;
			
			// aapt resource value: 2131230934
			public const int DNFButton = 2131230934;
			
			// aapt resource value: 2131230935
			public const int DateArrow = 2131230935;
			
			// aapt resource value: 2131230936
			public const int DateLabel = 2131230936;
			
			// aapt resource value: 2131230937
			public const int DateSort = 2131230937;
			
			// aapt resource value: 2131230938
			public const int DateText = 2131230938;
			
			// aapt resource value: 2131230939
			public const int DefaultViewLabel = 2131230939;
			
			// aapt resource value: 2131230940
			public const int DefaultViewOptLabel = 2131230940;
			
			// aapt resource value: 2131230941
			public const int DeleteButton = 2131230941;
			
			// aapt resource value: 2131230942
			public const int DismissButton = 2131230942;
			
			// aapt resource value: 2131230943
			public const int DoCalib = 2131230943;
			
			// aapt resource value: 2131230944
			public const int Edit = 2131230944;
			
			// aapt resource value: 2131230945
			public const int EditPalette = 2131230945;
			
			// aapt resource value: 2131230946
			public const int EnteAychu = 2131230946;
			
			// aapt resource value: 2131230947
			public const int EnteAychu2 = 2131230947;
			
			// aapt resource value: 2131230948
			public const int FA_1 = 2131230948;
			
			// aapt resource value: 2131230949
			public const int FA_10 = 2131230949;
			
			// aapt resource value: 2131230950
			public const int FA_11 = 2131230950;
			
			// aapt resource value: 2131230951
			public const int FA_12 = 2131230951;
			
			// aapt resource value: 2131230952
			public const int FA_13 = 2131230952;
			
			// aapt resource value: 2131230953
			public const int FA_14 = 2131230953;
			
			// aapt resource value: 2131230954
			public const int FA_15 = 2131230954;
			
			// aapt resource value: 2131230955
			public const int FA_16 = 2131230955;
			
			// aapt resource value: 2131230956
			public const int FA_17 = 2131230956;
			
			// aapt resource value: 2131230957
			public const int FA_18 = 2131230957;
			
			// aapt resource value: 2131230958
			public const int FA_19 = 2131230958;
			
			// aapt resource value: 2131230959
			public const int FA_2 = 2131230959;
			
			// aapt resource value: 2131230960
			public const int FA_20 = 2131230960;
			
			// aapt resource value: 2131230961
			public const int FA_21 = 2131230961;
			
			// aapt resource value: 2131230962
			public const int FA_22 = 2131230962;
			
			// aapt resource value: 2131230963
			public const int FA_23 = 2131230963;
			
			// aapt resource value: 2131230964
			public const int FA_24 = 2131230964;
			
			// aapt resource value: 2131230965
			public const int FA_25 = 2131230965;
			
			// aapt resource value: 2131230966
			public const int FA_26 = 2131230966;
			
			// aapt resource value: 2131230967
			public const int FA_27 = 2131230967;
			
			// aapt resource value: 2131230968
			public const int FA_28 = 2131230968;
			
			// aapt resource value: 2131230969
			public const int FA_29 = 2131230969;
			
			// aapt resource value: 2131230970
			public const int FA_3 = 2131230970;
			
			// aapt resource value: 2131230971
			public const int FA_30 = 2131230971;
			
			// aapt resource value: 2131230972
			public const int FA_31 = 2131230972;
			
			// aapt resource value: 2131230973
			public const int FA_32 = 2131230973;
			
			// aapt resource value: 2131230974
			public const int FA_33 = 2131230974;
			
			// aapt resource value: 2131230975
			public const int FA_34 = 2131230975;
			
			// aapt resource value: 2131230976
			public const int FA_35 = 2131230976;
			
			// aapt resource value: 2131230977
			public const int FA_36 = 2131230977;
			
			// aapt resource value: 2131230978
			public const int FA_37 = 2131230978;
			
			// aapt resource value: 2131230979
			public const int FA_38 = 2131230979;
			
			// aapt resource value: 2131230980
			public const int FA_39 = 2131230980;
			
			// aapt resource value: 2131230981
			public const int FA_4 = 2131230981;
			
			// aapt resource value: 2131230982
			public const int FA_40 = 2131230982;
			
			// aapt resource value: 2131230983
			public const int FA_41 = 2131230983;
			
			// aapt resource value: 2131230984
			public const int FA_42 = 2131230984;
			
			// aapt resource value: 2131230985
			public const int FA_43 = 2131230985;
			
			// aapt resource value: 2131230986
			public const int FA_44 = 2131230986;
			
			// aapt resource value: 2131230987
			public const int FA_45 = 2131230987;
			
			// aapt resource value: 2131230988
			public const int FA_46 = 2131230988;
			
			// aapt resource value: 2131230989
			public const int FA_47 = 2131230989;
			
			// aapt resource value: 2131230990
			public const int FA_48 = 2131230990;
			
			// aapt resource value: 2131230991
			public const int FA_49 = 2131230991;
			
			// aapt resource value: 2131230992
			public const int FA_5 = 2131230992;
			
			// aapt resource value: 2131230993
			public const int FA_50 = 2131230993;
			
			// aapt resource value: 2131230994
			public const int FA_51 = 2131230994;
			
			// aapt resource value: 2131230995
			public const int FA_52 = 2131230995;
			
			// aapt resource value: 2131230996
			public const int FA_53 = 2131230996;
			
			// aapt resource value: 2131230997
			public const int FA_54 = 2131230997;
			
			// aapt resource value: 2131230998
			public const int FA_6 = 2131230998;
			
			// aapt resource value: 2131230999
			public const int FA_7 = 2131230999;
			
			// aapt resource value: 2131231000
			public const int FA_8 = 2131231000;
			
			// aapt resource value: 2131231001
			public const int FA_9 = 2131231001;
			
			// aapt resource value: 2131231002
			public const int FUNCTION = 2131231002;
			
			// aapt resource value: 2131231003
			public const int FaceletRadioButton = 2131231003;
			
			// aapt resource value: 2131231004
			public const int FaceletView = 2131231004;
			
			// aapt resource value: 2131231005
			public const int FakeActionBar = 2131231005;
			
			// aapt resource value: 2131231006
			public const int FancyMealDesc = 2131231006;
			
			// aapt resource value: 2131231007
			public const int FancyMealHead = 2131231007;
			
			// aapt resource value: 2131231008
			public const int FancyMealPrice = 2131231008;
			
			// aapt resource value: 2131231009
			public const int FastRadioButton = 2131231009;
			
			// aapt resource value: 2131231010
			public const int FastRadioButtonHolder = 2131231010;
			
			// aapt resource value: 2131231011
			public const int FeedbackIcon = 2131231011;
			
			// aapt resource value: 2131231012
			public const int FeedbackLabel = 2131231012;
			
			// aapt resource value: 2131231013
			public const int FeedbackSel = 2131231013;
			
			// aapt resource value: 2131231014
			public const int FlagHolder = 2131231014;
			
			// aapt resource value: 2131231015
			public const int FlagLabel = 2131231015;
			
			// aapt resource value: 2131231016
			public const int FollowSwitch = 2131231016;
			
			// aapt resource value: 2131231017
			public const int FridButton = 2131231017;
			
			// aapt resource value: 2131231018
			public const int FridrichDescLabel = 2131231018;
			
			// aapt resource value: 2131231019
			public const int FridrichHead = 2131231019;
			
			// aapt resource value: 2131231020
			public const int FridrichRadio = 2131231020;
			
			// aapt resource value: 2131231021
			public const int FridrichSolverButton = 2131231021;
			
			// aapt resource value: 2131231022
			public const int FromBox = 2131231022;
			
			// aapt resource value: 2131231023
			public const int FromCubeStateHolder = 2131231023;
			
			// aapt resource value: 2131231024
			public const int GeneralLabel = 2131231024;
			
			// aapt resource value: 2131231025
			public const int GenerateScrambleButton = 2131231025;
			
			// aapt resource value: 2131231026
			public const int GifImageViewLabel = 2131231026;
			
			// aapt resource value: 2131231027
			public const int GifImageViewLayout = 2131231027;
			
			// aapt resource value: 2131231028
			public const int GreenFace = 2131231028;
			
			// aapt resource value: 2131231029
			public const int GreenLabel = 2131231029;
			
			// aapt resource value: 2131231030
			public const int GreenPlate = 2131231030;
			
			// aapt resource value: 2131231031
			public const int GreenS = 2131231031;
			
			// aapt resource value: 2131231032
			public const int GreenSeek = 2131231032;
			
			// aapt resource value: 2131231033
			public const int GreenValue = 2131231033;
			
			// aapt resource value: 2131231034
			public const int GuideLabel = 2131231034;
			
			// aapt resource value: 2131231035
			public const int HBar1 = 2131231035;
			
			// aapt resource value: 2131231036
			public const int HBar2 = 2131231036;
			
			// aapt resource value: 2131231037
			public const int HBar3 = 2131231037;
			
			// aapt resource value: 2131231038
			public const int HBar4 = 2131231038;
			
			// aapt resource value: 2131231039
			public const int HeadText = 2131231039;
			
			// aapt resource value: 2131231040
			public const int Heading = 2131231040;
			
			// aapt resource value: 2131231041
			public const int HelpButton = 2131231041;
			
			// aapt resource value: 2131231042
			public const int HelpHeading = 2131231042;
			
			// aapt resource value: 2131231043
			public const int HelpIcon = 2131231043;
			
			// aapt resource value: 2131231044
			public const int HelpLabel = 2131231044;
			
			// aapt resource value: 2131231045
			public const int HelpSel = 2131231045;
			
			// aapt resource value: 2131231046
			public const int HexEditText = 2131231046;
			
			// aapt resource value: 2131231047
			public const int HighLighterTray = 2131231047;
			
			// aapt resource value: 2131231048
			public const int HolderToAnimate = 2131231048;
			
			// aapt resource value: 2131231049
			public const int HorizontalCubeStateHolder = 2131231049;
			
			// aapt resource value: 2131231050
			public const int IconAbt = 2131231050;
			
			// aapt resource value: 2131231051
			public const int IndSep = 2131231051;
			
			// aapt resource value: 2131231052
			public const int IndiaLove = 2131231052;
			
			// aapt resource value: 2131231053
			public const int InnerCubeHolder = 2131231053;
			
			// aapt resource value: 2131231054
			public const int ItemsHolder = 2131231054;
			
			// aapt resource value: 2131231055
			public const int KodavayarKaari = 2131231055;
			
			// aapt resource value: 2131231056
			public const int KsHeading = 2131231056;
			
			// aapt resource value: 2131231057
			public const int KunthamAysha = 2131231057;
			
			// aapt resource value: 2131231058
			public const int Kuttundaappi = 2131231058;
			
			// aapt resource value: 2131231059
			public const int LeftPad = 2131231059;
			
			// aapt resource value: 2131231060
			public const int LeftPadHolder = 2131231060;
			
			// aapt resource value: 2131231061
			public const int Love = 2131231061;
			
			// aapt resource value: 2131231062
			public const int META = 2131231062;
			
			// aapt resource value: 2131231063
			public const int ManIP = 2131231063;
			
			// aapt resource value: 2131231064
			public const int ManIPLabel = 2131231064;
			
			// aapt resource value: 2131231065
			public const int ManIPLogo = 2131231065;
			
			// aapt resource value: 2131231066
			public const int ManViewSel = 2131231066;
			
			// aapt resource value: 2131231067
			public const int ManualInputButton = 2131231067;
			
			// aapt resource value: 2131231068
			public const int ManualInputLabel = 2131231068;
			
			// aapt resource value: 2131231069
			public const int Median = 2131231069;
			
			// aapt resource value: 2131231070
			public const int MedianHeading = 2131231070;
			
			// aapt resource value: 2131231071
			public const int Mess = 2131231071;
			
			// aapt resource value: 2131231072
			public const int Mess1 = 2131231072;
			
			// aapt resource value: 2131231073
			public const int Mess2 = 2131231073;
			
			// aapt resource value: 2131231074
			public const int Mess3 = 2131231074;
			
			// aapt resource value: 2131231075
			public const int MessTextView = 2131231075;
			
			// aapt resource value: 2131231076
			public const int Message = 2131231076;
			
			// aapt resource value: 2131231077
			public const int Millis = 2131231077;
			
			// aapt resource value: 2131231078
			public const int Mins = 2131231078;
			
			// aapt resource value: 2131231079
			public const int Mottathalachi = 2131231079;
			
			// aapt resource value: 2131231080
			public const int MoveTextHolder = 2131231080;
			
			// aapt resource value: 2131231081
			public const int MoveTextHolderToAnimate = 2131231081;
			
			// aapt resource value: 2131231082
			public const int MovesArrow = 2131231082;
			
			// aapt resource value: 2131231083
			public const int MovesLabel = 2131231083;
			
			// aapt resource value: 2131231084
			public const int MovesSort = 2131231084;
			
			// aapt resource value: 2131231085
			public const int MovesText = 2131231085;
			
			// aapt resource value: 2131231086
			public const int NO_DEBUG = 2131231086;
			
			// aapt resource value: 2131231087
			public const int Name = 2131231087;
			
			// aapt resource value: 2131231088
			public const int NameArrow = 2131231088;
			
			// aapt resource value: 2131231089
			public const int NameSort = 2131231089;
			
			// aapt resource value: 2131231090
			public const int NameText = 2131231090;
			
			// aapt resource value: 2131231091
			public const int NavigationButtonHolder = 2131231091;
			
			// aapt resource value: 2131231092
			public const int NewButton = 2131231092;
			
			// aapt resource value: 2131231093
			public const int NewPalette = 2131231093;
			
			// aapt resource value: 2131231094
			public const int NewPattern = 2131231094;
			
			// aapt resource value: 2131231095
			public const int NextButton = 2131231095;
			
			// aapt resource value: 2131231096
			public const int NextButtonTV = 2131231096;
			
			// aapt resource value: 2131231097
			public const int NextMove = 2131231097;
			
			// aapt resource value: 2131231098
			public const int NormalRadioButton = 2131231098;
			
			// aapt resource value: 2131231099
			public const int NormalRadioButtonHolder = 2131231099;
			
			// aapt resource value: 2131231100
			public const int NumProgress = 2131231100;
			
			// aapt resource value: 2131231101
			public const int OP_1 = 2131231101;
			
			// aapt resource value: 2131231102
			public const int OP_10 = 2131231102;
			
			// aapt resource value: 2131231103
			public const int OP_11 = 2131231103;
			
			// aapt resource value: 2131231104
			public const int OP_12 = 2131231104;
			
			// aapt resource value: 2131231105
			public const int OP_13 = 2131231105;
			
			// aapt resource value: 2131231106
			public const int OP_14 = 2131231106;
			
			// aapt resource value: 2131231107
			public const int OP_15 = 2131231107;
			
			// aapt resource value: 2131231108
			public const int OP_16 = 2131231108;
			
			// aapt resource value: 2131231109
			public const int OP_17 = 2131231109;
			
			// aapt resource value: 2131231110
			public const int OP_18 = 2131231110;
			
			// aapt resource value: 2131231111
			public const int OP_19 = 2131231111;
			
			// aapt resource value: 2131231112
			public const int OP_2 = 2131231112;
			
			// aapt resource value: 2131231113
			public const int OP_20 = 2131231113;
			
			// aapt resource value: 2131231114
			public const int OP_21 = 2131231114;
			
			// aapt resource value: 2131231115
			public const int OP_22 = 2131231115;
			
			// aapt resource value: 2131231116
			public const int OP_23 = 2131231116;
			
			// aapt resource value: 2131231117
			public const int OP_24 = 2131231117;
			
			// aapt resource value: 2131231118
			public const int OP_25 = 2131231118;
			
			// aapt resource value: 2131231119
			public const int OP_26 = 2131231119;
			
			// aapt resource value: 2131231120
			public const int OP_27 = 2131231120;
			
			// aapt resource value: 2131231121
			public const int OP_28 = 2131231121;
			
			// aapt resource value: 2131231122
			public const int OP_29 = 2131231122;
			
			// aapt resource value: 2131231123
			public const int OP_3 = 2131231123;
			
			// aapt resource value: 2131231124
			public const int OP_30 = 2131231124;
			
			// aapt resource value: 2131231125
			public const int OP_31 = 2131231125;
			
			// aapt resource value: 2131231126
			public const int OP_32 = 2131231126;
			
			// aapt resource value: 2131231127
			public const int OP_33 = 2131231127;
			
			// aapt resource value: 2131231128
			public const int OP_34 = 2131231128;
			
			// aapt resource value: 2131231129
			public const int OP_35 = 2131231129;
			
			// aapt resource value: 2131231130
			public const int OP_36 = 2131231130;
			
			// aapt resource value: 2131231131
			public const int OP_37 = 2131231131;
			
			// aapt resource value: 2131231132
			public const int OP_38 = 2131231132;
			
			// aapt resource value: 2131231133
			public const int OP_39 = 2131231133;
			
			// aapt resource value: 2131231134
			public const int OP_4 = 2131231134;
			
			// aapt resource value: 2131231135
			public const int OP_40 = 2131231135;
			
			// aapt resource value: 2131231136
			public const int OP_41 = 2131231136;
			
			// aapt resource value: 2131231137
			public const int OP_42 = 2131231137;
			
			// aapt resource value: 2131231138
			public const int OP_43 = 2131231138;
			
			// aapt resource value: 2131231139
			public const int OP_44 = 2131231139;
			
			// aapt resource value: 2131231140
			public const int OP_45 = 2131231140;
			
			// aapt resource value: 2131231141
			public const int OP_46 = 2131231141;
			
			// aapt resource value: 2131231142
			public const int OP_47 = 2131231142;
			
			// aapt resource value: 2131231143
			public const int OP_48 = 2131231143;
			
			// aapt resource value: 2131231144
			public const int OP_49 = 2131231144;
			
			// aapt resource value: 2131231145
			public const int OP_5 = 2131231145;
			
			// aapt resource value: 2131231146
			public const int OP_50 = 2131231146;
			
			// aapt resource value: 2131231147
			public const int OP_51 = 2131231147;
			
			// aapt resource value: 2131231148
			public const int OP_52 = 2131231148;
			
			// aapt resource value: 2131231149
			public const int OP_53 = 2131231149;
			
			// aapt resource value: 2131231150
			public const int OP_54 = 2131231150;
			
			// aapt resource value: 2131231151
			public const int OP_6 = 2131231151;
			
			// aapt resource value: 2131231152
			public const int OP_7 = 2131231152;
			
			// aapt resource value: 2131231153
			public const int OP_8 = 2131231153;
			
			// aapt resource value: 2131231154
			public const int OP_9 = 2131231154;
			
			// aapt resource value: 2131231155
			public const int OpCubeRadioButton = 2131231155;
			
			// aapt resource value: 2131231156
			public const int OpCubeView = 2131231156;
			
			// aapt resource value: 2131231157
			public const int OpSoLabel = 2131231157;
			
			// aapt resource value: 2131231158
			public const int OpenCubeHolder = 2131231158;
			
			// aapt resource value: 2131231159
			public const int OptsButton = 2131231159;
			
			// aapt resource value: 2131231160
			public const int OrangeFace = 2131231160;
			
			// aapt resource value: 2131231161
			public const int OrangePlate = 2131231161;
			
			// aapt resource value: 2131231162
			public const int OtherLabel = 2131231162;
			
			// aapt resource value: 2131231163
			public const int PTfBlueFace = 2131231163;
			
			// aapt resource value: 2131231164
			public const int PTfGreenFace = 2131231164;
			
			// aapt resource value: 2131231165
			public const int PTfOrangeFace = 2131231165;
			
			// aapt resource value: 2131231166
			public const int PTfPage1 = 2131231166;
			
			// aapt resource value: 2131231167
			public const int PTfPage2 = 2131231167;
			
			// aapt resource value: 2131231168
			public const int PTfPage3 = 2131231168;
			
			// aapt resource value: 2131231169
			public const int PTfPage4 = 2131231169;
			
			// aapt resource value: 2131231170
			public const int PTfRedFace = 2131231170;
			
			// aapt resource value: 2131231171
			public const int PTfWhiteFace = 2131231171;
			
			// aapt resource value: 2131231172
			public const int PTfYellowFace = 2131231172;
			
			// aapt resource value: 2131231173
			public const int PTf_1 = 2131231173;
			
			// aapt resource value: 2131231174
			public const int PTf_10 = 2131231174;
			
			// aapt resource value: 2131231175
			public const int PTf_11 = 2131231175;
			
			// aapt resource value: 2131231176
			public const int PTf_12 = 2131231176;
			
			// aapt resource value: 2131231177
			public const int PTf_13 = 2131231177;
			
			// aapt resource value: 2131231178
			public const int PTf_14 = 2131231178;
			
			// aapt resource value: 2131231179
			public const int PTf_15 = 2131231179;
			
			// aapt resource value: 2131231180
			public const int PTf_16 = 2131231180;
			
			// aapt resource value: 2131231181
			public const int PTf_17 = 2131231181;
			
			// aapt resource value: 2131231182
			public const int PTf_18 = 2131231182;
			
			// aapt resource value: 2131231183
			public const int PTf_19 = 2131231183;
			
			// aapt resource value: 2131231184
			public const int PTf_2 = 2131231184;
			
			// aapt resource value: 2131231185
			public const int PTf_20 = 2131231185;
			
			// aapt resource value: 2131231186
			public const int PTf_21 = 2131231186;
			
			// aapt resource value: 2131231187
			public const int PTf_22 = 2131231187;
			
			// aapt resource value: 2131231188
			public const int PTf_23 = 2131231188;
			
			// aapt resource value: 2131231189
			public const int PTf_24 = 2131231189;
			
			// aapt resource value: 2131231190
			public const int PTf_25 = 2131231190;
			
			// aapt resource value: 2131231191
			public const int PTf_26 = 2131231191;
			
			// aapt resource value: 2131231192
			public const int PTf_27 = 2131231192;
			
			// aapt resource value: 2131231193
			public const int PTf_28 = 2131231193;
			
			// aapt resource value: 2131231194
			public const int PTf_29 = 2131231194;
			
			// aapt resource value: 2131231195
			public const int PTf_3 = 2131231195;
			
			// aapt resource value: 2131231196
			public const int PTf_30 = 2131231196;
			
			// aapt resource value: 2131231197
			public const int PTf_31 = 2131231197;
			
			// aapt resource value: 2131231198
			public const int PTf_32 = 2131231198;
			
			// aapt resource value: 2131231199
			public const int PTf_33 = 2131231199;
			
			// aapt resource value: 2131231200
			public const int PTf_34 = 2131231200;
			
			// aapt resource value: 2131231201
			public const int PTf_35 = 2131231201;
			
			// aapt resource value: 2131231202
			public const int PTf_36 = 2131231202;
			
			// aapt resource value: 2131231203
			public const int PTf_37 = 2131231203;
			
			// aapt resource value: 2131231204
			public const int PTf_38 = 2131231204;
			
			// aapt resource value: 2131231205
			public const int PTf_39 = 2131231205;
			
			// aapt resource value: 2131231206
			public const int PTf_4 = 2131231206;
			
			// aapt resource value: 2131231207
			public const int PTf_40 = 2131231207;
			
			// aapt resource value: 2131231208
			public const int PTf_41 = 2131231208;
			
			// aapt resource value: 2131231209
			public const int PTf_42 = 2131231209;
			
			// aapt resource value: 2131231210
			public const int PTf_43 = 2131231210;
			
			// aapt resource value: 2131231211
			public const int PTf_44 = 2131231211;
			
			// aapt resource value: 2131231212
			public const int PTf_45 = 2131231212;
			
			// aapt resource value: 2131231213
			public const int PTf_46 = 2131231213;
			
			// aapt resource value: 2131231214
			public const int PTf_47 = 2131231214;
			
			// aapt resource value: 2131231215
			public const int PTf_48 = 2131231215;
			
			// aapt resource value: 2131231216
			public const int PTf_49 = 2131231216;
			
			// aapt resource value: 2131231217
			public const int PTf_5 = 2131231217;
			
			// aapt resource value: 2131231218
			public const int PTf_50 = 2131231218;
			
			// aapt resource value: 2131231219
			public const int PTf_51 = 2131231219;
			
			// aapt resource value: 2131231220
			public const int PTf_52 = 2131231220;
			
			// aapt resource value: 2131231221
			public const int PTf_53 = 2131231221;
			
			// aapt resource value: 2131231222
			public const int PTf_54 = 2131231222;
			
			// aapt resource value: 2131231223
			public const int PTf_6 = 2131231223;
			
			// aapt resource value: 2131231224
			public const int PTf_7 = 2131231224;
			
			// aapt resource value: 2131231225
			public const int PTf_8 = 2131231225;
			
			// aapt resource value: 2131231226
			public const int PTf_9 = 2131231226;
			
			// aapt resource value: 2131231227
			public const int PTfbLayer1 = 2131231227;
			
			// aapt resource value: 2131231228
			public const int PTfbLayer2 = 2131231228;
			
			// aapt resource value: 2131231229
			public const int PTfbLayer3 = 2131231229;
			
			// aapt resource value: 2131231230
			public const int PTfgLayer1 = 2131231230;
			
			// aapt resource value: 2131231231
			public const int PTfgLayer2 = 2131231231;
			
			// aapt resource value: 2131231232
			public const int PTfgLayer3 = 2131231232;
			
			// aapt resource value: 2131231233
			public const int PTfoLayer1 = 2131231233;
			
			// aapt resource value: 2131231234
			public const int PTfoLayer2 = 2131231234;
			
			// aapt resource value: 2131231235
			public const int PTfoLayer3 = 2131231235;
			
			// aapt resource value: 2131231236
			public const int PTfrLayer1 = 2131231236;
			
			// aapt resource value: 2131231237
			public const int PTfrLayer2 = 2131231237;
			
			// aapt resource value: 2131231238
			public const int PTfrLayer3 = 2131231238;
			
			// aapt resource value: 2131231239
			public const int PTfwLayer1 = 2131231239;
			
			// aapt resource value: 2131231240
			public const int PTfwLayer2 = 2131231240;
			
			// aapt resource value: 2131231241
			public const int PTfwLayer3 = 2131231241;
			
			// aapt resource value: 2131231242
			public const int PTfyLayer1 = 2131231242;
			
			// aapt resource value: 2131231243
			public const int PTfyLayer2 = 2131231243;
			
			// aapt resource value: 2131231244
			public const int PTfyLayer3 = 2131231244;
			
			// aapt resource value: 2131231245
			public const int PTtBlueFace = 2131231245;
			
			// aapt resource value: 2131231246
			public const int PTtGreenFace = 2131231246;
			
			// aapt resource value: 2131231247
			public const int PTtOrangeFace = 2131231247;
			
			// aapt resource value: 2131231248
			public const int PTtPage1 = 2131231248;
			
			// aapt resource value: 2131231249
			public const int PTtPage2 = 2131231249;
			
			// aapt resource value: 2131231250
			public const int PTtPage3 = 2131231250;
			
			// aapt resource value: 2131231251
			public const int PTtPage4 = 2131231251;
			
			// aapt resource value: 2131231252
			public const int PTtRedFace = 2131231252;
			
			// aapt resource value: 2131231253
			public const int PTtWhiteFace = 2131231253;
			
			// aapt resource value: 2131231254
			public const int PTtYellowFace = 2131231254;
			
			// aapt resource value: 2131231255
			public const int PTt_1 = 2131231255;
			
			// aapt resource value: 2131231256
			public const int PTt_10 = 2131231256;
			
			// aapt resource value: 2131231257
			public const int PTt_11 = 2131231257;
			
			// aapt resource value: 2131231258
			public const int PTt_12 = 2131231258;
			
			// aapt resource value: 2131231259
			public const int PTt_13 = 2131231259;
			
			// aapt resource value: 2131231260
			public const int PTt_14 = 2131231260;
			
			// aapt resource value: 2131231261
			public const int PTt_15 = 2131231261;
			
			// aapt resource value: 2131231262
			public const int PTt_16 = 2131231262;
			
			// aapt resource value: 2131231263
			public const int PTt_17 = 2131231263;
			
			// aapt resource value: 2131231264
			public const int PTt_18 = 2131231264;
			
			// aapt resource value: 2131231265
			public const int PTt_19 = 2131231265;
			
			// aapt resource value: 2131231266
			public const int PTt_2 = 2131231266;
			
			// aapt resource value: 2131231267
			public const int PTt_20 = 2131231267;
			
			// aapt resource value: 2131231268
			public const int PTt_21 = 2131231268;
			
			// aapt resource value: 2131231269
			public const int PTt_22 = 2131231269;
			
			// aapt resource value: 2131231270
			public const int PTt_23 = 2131231270;
			
			// aapt resource value: 2131231271
			public const int PTt_24 = 2131231271;
			
			// aapt resource value: 2131231272
			public const int PTt_25 = 2131231272;
			
			// aapt resource value: 2131231273
			public const int PTt_26 = 2131231273;
			
			// aapt resource value: 2131231274
			public const int PTt_27 = 2131231274;
			
			// aapt resource value: 2131231275
			public const int PTt_28 = 2131231275;
			
			// aapt resource value: 2131231276
			public const int PTt_29 = 2131231276;
			
			// aapt resource value: 2131231277
			public const int PTt_3 = 2131231277;
			
			// aapt resource value: 2131231278
			public const int PTt_30 = 2131231278;
			
			// aapt resource value: 2131231279
			public const int PTt_31 = 2131231279;
			
			// aapt resource value: 2131231280
			public const int PTt_32 = 2131231280;
			
			// aapt resource value: 2131231281
			public const int PTt_33 = 2131231281;
			
			// aapt resource value: 2131231282
			public const int PTt_34 = 2131231282;
			
			// aapt resource value: 2131231283
			public const int PTt_35 = 2131231283;
			
			// aapt resource value: 2131231284
			public const int PTt_36 = 2131231284;
			
			// aapt resource value: 2131231285
			public const int PTt_37 = 2131231285;
			
			// aapt resource value: 2131231286
			public const int PTt_38 = 2131231286;
			
			// aapt resource value: 2131231287
			public const int PTt_39 = 2131231287;
			
			// aapt resource value: 2131231288
			public const int PTt_4 = 2131231288;
			
			// aapt resource value: 2131231289
			public const int PTt_40 = 2131231289;
			
			// aapt resource value: 2131231290
			public const int PTt_41 = 2131231290;
			
			// aapt resource value: 2131231291
			public const int PTt_42 = 2131231291;
			
			// aapt resource value: 2131231292
			public const int PTt_43 = 2131231292;
			
			// aapt resource value: 2131231293
			public const int PTt_44 = 2131231293;
			
			// aapt resource value: 2131231294
			public const int PTt_45 = 2131231294;
			
			// aapt resource value: 2131231295
			public const int PTt_46 = 2131231295;
			
			// aapt resource value: 2131231296
			public const int PTt_47 = 2131231296;
			
			// aapt resource value: 2131231297
			public const int PTt_48 = 2131231297;
			
			// aapt resource value: 2131231298
			public const int PTt_49 = 2131231298;
			
			// aapt resource value: 2131231299
			public const int PTt_5 = 2131231299;
			
			// aapt resource value: 2131231300
			public const int PTt_50 = 2131231300;
			
			// aapt resource value: 2131231301
			public const int PTt_51 = 2131231301;
			
			// aapt resource value: 2131231302
			public const int PTt_52 = 2131231302;
			
			// aapt resource value: 2131231303
			public const int PTt_53 = 2131231303;
			
			// aapt resource value: 2131231304
			public const int PTt_54 = 2131231304;
			
			// aapt resource value: 2131231305
			public const int PTt_6 = 2131231305;
			
			// aapt resource value: 2131231306
			public const int PTt_7 = 2131231306;
			
			// aapt resource value: 2131231307
			public const int PTt_8 = 2131231307;
			
			// aapt resource value: 2131231308
			public const int PTt_9 = 2131231308;
			
			// aapt resource value: 2131231309
			public const int PTtbLayer1 = 2131231309;
			
			// aapt resource value: 2131231310
			public const int PTtbLayer2 = 2131231310;
			
			// aapt resource value: 2131231311
			public const int PTtbLayer3 = 2131231311;
			
			// aapt resource value: 2131231312
			public const int PTtgLayer1 = 2131231312;
			
			// aapt resource value: 2131231313
			public const int PTtgLayer2 = 2131231313;
			
			// aapt resource value: 2131231314
			public const int PTtgLayer3 = 2131231314;
			
			// aapt resource value: 2131231315
			public const int PTtoLayer1 = 2131231315;
			
			// aapt resource value: 2131231316
			public const int PTtoLayer2 = 2131231316;
			
			// aapt resource value: 2131231317
			public const int PTtoLayer3 = 2131231317;
			
			// aapt resource value: 2131231318
			public const int PTtpace9 = 2131231318;
			
			// aapt resource value: 2131231319
			public const int PTtrLayer1 = 2131231319;
			
			// aapt resource value: 2131231320
			public const int PTtrLayer2 = 2131231320;
			
			// aapt resource value: 2131231321
			public const int PTtrLayer3 = 2131231321;
			
			// aapt resource value: 2131231322
			public const int PTtwLayer1 = 2131231322;
			
			// aapt resource value: 2131231323
			public const int PTtwLayer2 = 2131231323;
			
			// aapt resource value: 2131231324
			public const int PTtwLayer3 = 2131231324;
			
			// aapt resource value: 2131231325
			public const int PTtyLayer1 = 2131231325;
			
			// aapt resource value: 2131231326
			public const int PTtyLayer2 = 2131231326;
			
			// aapt resource value: 2131231327
			public const int PTtyLayer3 = 2131231327;
			
			// aapt resource value: 2131231328
			public const int PaletteLabel = 2131231328;
			
			// aapt resource value: 2131231329
			public const int PaletteName = 2131231329;
			
			// aapt resource value: 2131231330
			public const int PaletteSel = 2131231330;
			
			// aapt resource value: 2131231331
			public const int PaletteSettingLabel = 2131231331;
			
			// aapt resource value: 2131231332
			public const int Parent = 2131231332;
			
			// aapt resource value: 2131231333
			public const int ParentKS = 2131231333;
			
			// aapt resource value: 2131231334
			public const int ParentLayout = 2131231334;
			
			// aapt resource value: 2131231335
			public const int PatternCountLabel = 2131231335;
			
			// aapt resource value: 2131231336
			public const int PatternLabel = 2131231336;
			
			// aapt resource value: 2131231337
			public const int PatternSolverButton = 2131231337;
			
			// aapt resource value: 2131231338
			public const int PatternSolverLabel = 2131231338;
			
			// aapt resource value: 2131231339
			public const int PatternsHeading = 2131231339;
			
			// aapt resource value: 2131231340
			public const int PercentProgress = 2131231340;
			
			// aapt resource value: 2131231341
			public const int Pickup = 2131231341;
			
			// aapt resource value: 2131231342
			public const int Piece1 = 2131231342;
			
			// aapt resource value: 2131231343
			public const int Piece2 = 2131231343;
			
			// aapt resource value: 2131231344
			public const int Piece3 = 2131231344;
			
			// aapt resource value: 2131231345
			public const int Piece4 = 2131231345;
			
			// aapt resource value: 2131231346
			public const int Piece5 = 2131231346;
			
			// aapt resource value: 2131231347
			public const int Piece6 = 2131231347;
			
			// aapt resource value: 2131231348
			public const int Piece7 = 2131231348;
			
			// aapt resource value: 2131231349
			public const int Piece8 = 2131231349;
			
			// aapt resource value: 2131231350
			public const int Piece9 = 2131231350;
			
			// aapt resource value: 2131231351
			public const int PizzaDesc = 2131231351;
			
			// aapt resource value: 2131231352
			public const int PizzaHead = 2131231352;
			
			// aapt resource value: 2131231353
			public const int PizzzaPrice = 2131231353;
			
			// aapt resource value: 2131231354
			public const int PlayGround = 2131231354;
			
			// aapt resource value: 2131231355
			public const int PlaySpeedLabel = 2131231355;
			
			// aapt resource value: 2131231356
			public const int PlusTwoButton = 2131231356;
			
			// aapt resource value: 2131231357
			public const int Pop = 2131231357;
			
			// aapt resource value: 2131231358
			public const int PreDefImg = 2131231358;
			
			// aapt resource value: 2131231359
			public const int PreDefTxt = 2131231359;
			
			// aapt resource value: 2131231360
			public const int PreDefined = 2131231360;
			
			// aapt resource value: 2131231361
			public const int PreviewButton = 2131231361;
			
			// aapt resource value: 2131231362
			public const int PreviewLabel = 2131231362;
			
			// aapt resource value: 2131231363
			public const int PreviewView = 2131231363;
			
			// aapt resource value: 2131231364
			public const int PreviousButton = 2131231364;
			
			// aapt resource value: 2131231365
			public const int PreviousButtonTV = 2131231365;
			
			// aapt resource value: 2131231366
			public const int PreviousMove = 2131231366;
			
			// aapt resource value: 2131231367
			public const int ProIcon = 2131231367;
			
			// aapt resource value: 2131231368
			public const int ProLabel = 2131231368;
			
			// aapt resource value: 2131231369
			public const int ProSel = 2131231369;
			
			// aapt resource value: 2131231370
			public const int Progress = 2131231370;
			
			// aapt resource value: 2131231371
			public const int QuickRadioButton = 2131231371;
			
			// aapt resource value: 2131231372
			public const int QuickRadioButtonHolder = 2131231372;
			
			// aapt resource value: 2131231373
			public const int RateButton = 2131231373;
			
			// aapt resource value: 2131231374
			public const int RateIcon = 2131231374;
			
			// aapt resource value: 2131231375
			public const int RateLabel = 2131231375;
			
			// aapt resource value: 2131231376
			public const int RateSel = 2131231376;
			
			// aapt resource value: 2131231377
			public const int RateText = 2131231377;
			
			// aapt resource value: 2131231378
			public const int ReadyLabel = 2131231378;
			
			// aapt resource value: 2131231379
			public const int RecordsButton = 2131231379;
			
			// aapt resource value: 2131231380
			public const int RecordsHeading = 2131231380;
			
			// aapt resource value: 2131231381
			public const int RedFace = 2131231381;
			
			// aapt resource value: 2131231382
			public const int RedLabel = 2131231382;
			
			// aapt resource value: 2131231383
			public const int RedPlate = 2131231383;
			
			// aapt resource value: 2131231384
			public const int RedSeek = 2131231384;
			
			// aapt resource value: 2131231385
			public const int RedValue = 2131231385;
			
			// aapt resource value: 2131231386
			public const int RemoveButton = 2131231386;
			
			// aapt resource value: 2131231387
			public const int ResetButton = 2131231387;
			
			// aapt resource value: 2131231388
			public const int ResetDefaultButton = 2131231388;
			
			// aapt resource value: 2131231389
			public const int RestartCameraInput = 2131231389;
			
			// aapt resource value: 2131231390
			public const int ReturnZoomButton = 2131231390;
			
			// aapt resource value: 2131231391
			public const int RightPad = 2131231391;
			
			// aapt resource value: 2131231392
			public const int RightPadHolder = 2131231392;
			
			// aapt resource value: 2131231393
			public const int RunningGif = 2131231393;
			
			// aapt resource value: 2131231394
			public const int Russianators = 2131231394;
			
			// aapt resource value: 2131231395
			public const int SHIFT = 2131231395;
			
			// aapt resource value: 2131231396
			public const int SHOW_ALL = 2131231396;
			
			// aapt resource value: 2131231397
			public const int SHOW_PATH = 2131231397;
			
			// aapt resource value: 2131231398
			public const int SHOW_PROGRESS = 2131231398;
			
			// aapt resource value: 2131231399
			public const int SYM = 2131231399;
			
			// aapt resource value: 2131231400
			public const int SaveButton = 2131231400;
			
			// aapt resource value: 2131231401
			public const int SaveButtonHolder = 2131231401;
			
			// aapt resource value: 2131231402
			public const int SaveToPatterns = 2131231402;
			
			// aapt resource value: 2131231403
			public const int ScanButton = 2131231403;
			
			// aapt resource value: 2131231404
			public const int ScanFaceCup = 2131231404;
			
			// aapt resource value: 2131231405
			public const int ScanFaceTray = 2131231405;
			
			// aapt resource value: 2131231406
			public const int ScrambleButton = 2131231406;
			
			// aapt resource value: 2131231407
			public const int SecondRow = 2131231407;
			
			// aapt resource value: 2131231408
			public const int Secs = 2131231408;
			
			// aapt resource value: 2131231409
			public const int SelectBlue = 2131231409;
			
			// aapt resource value: 2131231410
			public const int SelectButton = 2131231410;
			
			// aapt resource value: 2131231411
			public const int SelectCustFragment = 2131231411;
			
			// aapt resource value: 2131231412
			public const int SelectGreen = 2131231412;
			
			// aapt resource value: 2131231413
			public const int SelectOrange = 2131231413;
			
			// aapt resource value: 2131231414
			public const int SelectPreDefinedFragment = 2131231414;
			
			// aapt resource value: 2131231415
			public const int SelectRed = 2131231415;
			
			// aapt resource value: 2131231416
			public const int SelectSolverLabel = 2131231416;
			
			// aapt resource value: 2131231417
			public const int SelectWhite = 2131231417;
			
			// aapt resource value: 2131231418
			public const int SelectYellow = 2131231418;
			
			// aapt resource value: 2131231419
			public const int SelectedSolverOptLabel = 2131231419;
			
			// aapt resource value: 2131231420
			public const int SetFrom = 2131231420;
			
			// aapt resource value: 2131231421
			public const int SetSpeed = 2131231421;
			
			// aapt resource value: 2131231422
			public const int SetTo = 2131231422;
			
			// aapt resource value: 2131231423
			public const int SettingParent = 2131231423;
			
			// aapt resource value: 2131231424
			public const int SettingsButton = 2131231424;
			
			// aapt resource value: 2131231425
			public const int SettingsHeading = 2131231425;
			
			// aapt resource value: 2131231426
			public const int SettingsLabel = 2131231426;
			
			// aapt resource value: 2131231427
			public const int ShynyNose = 2131231427;
			
			// aapt resource value: 2131231428
			public const int Skip = 2131231428;
			
			// aapt resource value: 2131231429
			public const int SlowRadioButton = 2131231429;
			
			// aapt resource value: 2131231430
			public const int SlowRadioButtonHolder = 2131231430;
			
			// aapt resource value: 2131231431
			public const int SmoothieDesc = 2131231431;
			
			// aapt resource value: 2131231432
			public const int SmoothieHead = 2131231432;
			
			// aapt resource value: 2131231433
			public const int SmoothiePrice = 2131231433;
			
			// aapt resource value: 2131231434
			public const int SolAnchor = 2131231434;
			
			// aapt resource value: 2131231435
			public const int SolutionHolder = 2131231435;
			
			// aapt resource value: 2131231436
			public const int SolutionItemHolder = 2131231436;
			
			// aapt resource value: 2131231437
			public const int SolveAgain = 2131231437;
			
			// aapt resource value: 2131231438
			public const int SolveButton = 2131231438;
			
			// aapt resource value: 2131231439
			public const int SolveHelp = 2131231439;
			
			// aapt resource value: 2131231440
			public const int SolveHistory = 2131231440;
			
			// aapt resource value: 2131231441
			public const int SolveHolder = 2131231441;
			
			// aapt resource value: 2131231442
			public const int SolveLabel = 2131231442;
			
			// aapt resource value: 2131231443
			public const int SolvePatternButton = 2131231443;
			
			// aapt resource value: 2131231444
			public const int SolveVCubeButton = 2131231444;
			
			// aapt resource value: 2131231445
			public const int SolvedIn = 2131231445;
			
			// aapt resource value: 2131231446
			public const int SolverSel = 2131231446;
			
			// aapt resource value: 2131231447
			public const int SolverStat = 2131231447;
			
			// aapt resource value: 2131231448
			public const int SolverStatusTest = 2131231448;
			
			// aapt resource value: 2131231449
			public const int SolverlLabel = 2131231449;
			
			// aapt resource value: 2131231450
			public const int SortHolder = 2131231450;
			
			// aapt resource value: 2131231451
			public const int SpeedInMsLabel = 2131231451;
			
			// aapt resource value: 2131231452
			public const int SpeedLabel = 2131231452;
			
			// aapt resource value: 2131231453
			public const int SpeedMentionLable = 2131231453;
			
			// aapt resource value: 2131231454
			public const int SpeedSel = 2131231454;
			
			// aapt resource value: 2131231455
			public const int StandardDeviation = 2131231455;
			
			// aapt resource value: 2131231456
			public const int StandardDeviationHead = 2131231456;
			
			// aapt resource value: 2131231457
			public const int StartAlgLabel = 2131231457;
			
			// aapt resource value: 2131231458
			public const int StartTimerButton = 2131231458;
			
			// aapt resource value: 2131231459
			public const int StatsButton = 2131231459;
			
			// aapt resource value: 2131231460
			public const int StopResetTimerButton = 2131231460;
			
			// aapt resource value: 2131231461
			public const int StripSwitch = 2131231461;
			
			// aapt resource value: 2131231462
			public const int SubHead = 2131231462;
			
			// aapt resource value: 2131231463
			public const int SwapButton = 2131231463;
			
			// aapt resource value: 2131231464
			public const int SwitchBoard = 2131231464;
			
			// aapt resource value: 2131231465
			public const int T1 = 2131231465;
			
			// aapt resource value: 2131231466
			public const int TOP_END = 2131231466;
			
			// aapt resource value: 2131231467
			public const int TOP_START = 2131231467;
			
			// aapt resource value: 2131231468
			public const int Thakkudu = 2131231468;
			
			// aapt resource value: 2131231469
			public const int TheHolder = 2131231469;
			
			// aapt resource value: 2131231470
			public const int TheRoot = 2131231470;
			
			// aapt resource value: 2131231471
			public const int TheSuperflip = 2131231471;
			
			// aapt resource value: 2131231472
			public const int TheTip = 2131231472;
			
			// aapt resource value: 2131231473
			public const int ThirdRow = 2131231473;
			
			// aapt resource value: 2131231474
			public const int TimeArrow = 2131231474;
			
			// aapt resource value: 2131231475
			public const int TimeHolder = 2131231475;
			
			// aapt resource value: 2131231476
			public const int TimeLabel = 2131231476;
			
			// aapt resource value: 2131231477
			public const int TimeSort = 2131231477;
			
			// aapt resource value: 2131231478
			public const int TimeText = 2131231478;
			
			// aapt resource value: 2131231479
			public const int TimerHolder = 2131231479;
			
			// aapt resource value: 2131231480
			public const int TimerStatsHeading = 2131231480;
			
			// aapt resource value: 2131231481
			public const int TimesCheck = 2131231481;
			
			// aapt resource value: 2131231482
			public const int TimesText = 2131231482;
			
			// aapt resource value: 2131231483
			public const int Tip = 2131231483;
			
			// aapt resource value: 2131231484
			public const int TipAndGif = 2131231484;
			
			// aapt resource value: 2131231485
			public const int TipCounter = 2131231485;
			
			// aapt resource value: 2131231486
			public const int Tipic = 2131231486;
			
			// aapt resource value: 2131231487
			public const int Tit = 2131231487;
			
			// aapt resource value: 2131231488
			public const int Title = 2131231488;
			
			// aapt resource value: 2131231489
			public const int ToBox = 2131231489;
			
			// aapt resource value: 2131231490
			public const int ToCubeStateHolder = 2131231490;
			
			// aapt resource value: 2131231491
			public const int ToggleBar = 2131231491;
			
			// aapt resource value: 2131231492
			public const int ToggleFlash = 2131231492;
			
			// aapt resource value: 2131231493
			public const int ToggleTimer = 2131231493;
			
			// aapt resource value: 2131231494
			public const int TotalSolves = 2131231494;
			
			// aapt resource value: 2131231495
			public const int TotalSolvesHeading = 2131231495;
			
			// aapt resource value: 2131231496
			public const int TranslateLabel = 2131231496;
			
			// aapt resource value: 2131231497
			public const int TranslationIcon = 2131231497;
			
			// aapt resource value: 2131231498
			public const int TranslationSel = 2131231498;
			
			// aapt resource value: 2131231499
			public const int TwoPhaseCopyright = 2131231499;
			
			// aapt resource value: 2131231500
			public const int TwoPhaseLabel = 2131231500;
			
			// aapt resource value: 2131231501
			public const int TwoPhaseLayout = 2131231501;
			
			// aapt resource value: 2131231502
			public const int TwoPhaseLink = 2131231502;
			
			// aapt resource value: 2131231503
			public const int TwoPhaseLisence = 2131231503;
			
			// aapt resource value: 2131231504
			public const int TwoPhaseWebsite = 2131231504;
			
			// aapt resource value: 2131231505
			public const int TwoPhaseWebsiteLayout = 2131231505;
			
			// aapt resource value: 2131231506
			public const int UseSchemeSwitch = 2131231506;
			
			// aapt resource value: 2131231507
			public const int VBar1 = 2131231507;
			
			// aapt resource value: 2131231508
			public const int VBar2 = 2131231508;
			
			// aapt resource value: 2131231509
			public const int VBar3 = 2131231509;
			
			// aapt resource value: 2131231510
			public const int VBar4 = 2131231510;
			
			// aapt resource value: 2131231511
			public const int VCube = 2131231511;
			
			// aapt resource value: 2131231512
			public const int VCubeHead = 2131231512;
			
			// aapt resource value: 2131231513
			public const int VCubeHelp = 2131231513;
			
			// aapt resource value: 2131231514
			public const int VCubeLabel = 2131231514;
			
			// aapt resource value: 2131231515
			public const int VCubeSettings = 2131231515;
			
			// aapt resource value: 2131231516
			public const int VSettings = 2131231516;
			
			// aapt resource value: 2131231517
			public const int VcAnimSpeedSel = 2131231517;
			
			// aapt resource value: 2131231518
			public const int VcAnimationSpeedLabel = 2131231518;
			
			// aapt resource value: 2131231519
			public const int VcAnimationSpeedOptLabel = 2131231519;
			
			// aapt resource value: 2131231520
			public const int VcColorSchemeLabel = 2131231520;
			
			// aapt resource value: 2131231521
			public const int VcColorSchemeOptLabel = 2131231521;
			
			// aapt resource value: 2131231522
			public const int VcColorSchemeSel = 2131231522;
			
			// aapt resource value: 2131231523
			public const int VersionAbt = 2131231523;
			
			// aapt resource value: 2131231524
			public const int VerticalOpenCubeStateHolder = 2131231524;
			
			// aapt resource value: 2131231525
			public const int Veyu = 2131231525;
			
			// aapt resource value: 2131231526
			public const int VirtualCubeButton = 2131231526;
			
			// aapt resource value: 2131231527
			public const int VirtualCubeLabel = 2131231527;
			
			// aapt resource value: 2131231528
			public const int WhiteFace = 2131231528;
			
			// aapt resource value: 2131231529
			public const int WhitePlate = 2131231529;
			
			// aapt resource value: 2131231530
			public const int Worst = 2131231530;
			
			// aapt resource value: 2131231531
			public const int WorstHeading = 2131231531;
			
			// aapt resource value: 2131231532
			public const int Wuhoo = 2131231532;
			
			// aapt resource value: 2131231533
			public const int YellowFace = 2131231533;
			
			// aapt resource value: 2131231534
			public const int YellowPlate = 2131231534;
			
			// aapt resource value: 2131231535
			public const int Zoom = 2131231535;
			
			// aapt resource value: 2131231536
			public const int ZoomHolder = 2131231536;
			
			// aapt resource value: 2131231537
			public const int abt = 2131231537;
			
			// aapt resource value: 2131231538
			public const int accelerate = 2131231538;
			
			// aapt resource value: 2131231539
			public const int accessibility_action_clickable_span = 2131231539;
			
			// aapt resource value: 2131231540
			public const int accessibility_custom_action_0 = 2131231540;
			
			// aapt resource value: 2131231541
			public const int accessibility_custom_action_1 = 2131231541;
			
			// aapt resource value: 2131231542
			public const int accessibility_custom_action_10 = 2131231542;
			
			// aapt resource value: 2131231543
			public const int accessibility_custom_action_11 = 2131231543;
			
			// aapt resource value: 2131231544
			public const int accessibility_custom_action_12 = 2131231544;
			
			// aapt resource value: 2131231545
			public const int accessibility_custom_action_13 = 2131231545;
			
			// aapt resource value: 2131231546
			public const int accessibility_custom_action_14 = 2131231546;
			
			// aapt resource value: 2131231547
			public const int accessibility_custom_action_15 = 2131231547;
			
			// aapt resource value: 2131231548
			public const int accessibility_custom_action_16 = 2131231548;
			
			// aapt resource value: 2131231549
			public const int accessibility_custom_action_17 = 2131231549;
			
			// aapt resource value: 2131231550
			public const int accessibility_custom_action_18 = 2131231550;
			
			// aapt resource value: 2131231551
			public const int accessibility_custom_action_19 = 2131231551;
			
			// aapt resource value: 2131231552
			public const int accessibility_custom_action_2 = 2131231552;
			
			// aapt resource value: 2131231553
			public const int accessibility_custom_action_20 = 2131231553;
			
			// aapt resource value: 2131231554
			public const int accessibility_custom_action_21 = 2131231554;
			
			// aapt resource value: 2131231555
			public const int accessibility_custom_action_22 = 2131231555;
			
			// aapt resource value: 2131231556
			public const int accessibility_custom_action_23 = 2131231556;
			
			// aapt resource value: 2131231557
			public const int accessibility_custom_action_24 = 2131231557;
			
			// aapt resource value: 2131231558
			public const int accessibility_custom_action_25 = 2131231558;
			
			// aapt resource value: 2131231559
			public const int accessibility_custom_action_26 = 2131231559;
			
			// aapt resource value: 2131231560
			public const int accessibility_custom_action_27 = 2131231560;
			
			// aapt resource value: 2131231561
			public const int accessibility_custom_action_28 = 2131231561;
			
			// aapt resource value: 2131231562
			public const int accessibility_custom_action_29 = 2131231562;
			
			// aapt resource value: 2131231563
			public const int accessibility_custom_action_3 = 2131231563;
			
			// aapt resource value: 2131231564
			public const int accessibility_custom_action_30 = 2131231564;
			
			// aapt resource value: 2131231565
			public const int accessibility_custom_action_31 = 2131231565;
			
			// aapt resource value: 2131231566
			public const int accessibility_custom_action_4 = 2131231566;
			
			// aapt resource value: 2131231567
			public const int accessibility_custom_action_5 = 2131231567;
			
			// aapt resource value: 2131231568
			public const int accessibility_custom_action_6 = 2131231568;
			
			// aapt resource value: 2131231569
			public const int accessibility_custom_action_7 = 2131231569;
			
			// aapt resource value: 2131231570
			public const int accessibility_custom_action_8 = 2131231570;
			
			// aapt resource value: 2131231571
			public const int accessibility_custom_action_9 = 2131231571;
			
			// aapt resource value: 2131231572
			public const int action0 = 2131231572;
			
			// aapt resource value: 2131231573
			public const int action_bar = 2131231573;
			
			// aapt resource value: 2131231574
			public const int action_bar_activity_content = 2131231574;
			
			// aapt resource value: 2131231575
			public const int action_bar_container = 2131231575;
			
			// aapt resource value: 2131231576
			public const int action_bar_root = 2131231576;
			
			// aapt resource value: 2131231577
			public const int action_bar_spinner = 2131231577;
			
			// aapt resource value: 2131231578
			public const int action_bar_subtitle = 2131231578;
			
			// aapt resource value: 2131231579
			public const int action_bar_title = 2131231579;
			
			// aapt resource value: 2131231580
			public const int action_container = 2131231580;
			
			// aapt resource value: 2131231581
			public const int action_context_bar = 2131231581;
			
			// aapt resource value: 2131231582
			public const int action_divider = 2131231582;
			
			// aapt resource value: 2131231583
			public const int action_image = 2131231583;
			
			// aapt resource value: 2131231584
			public const int action_menu_divider = 2131231584;
			
			// aapt resource value: 2131231585
			public const int action_menu_presenter = 2131231585;
			
			// aapt resource value: 2131231586
			public const int action_mode_bar = 2131231586;
			
			// aapt resource value: 2131231587
			public const int action_mode_bar_stub = 2131231587;
			
			// aapt resource value: 2131231588
			public const int action_mode_close_button = 2131231588;
			
			// aapt resource value: 2131231589
			public const int action_text = 2131231589;
			
			// aapt resource value: 2131231590
			public const int actions = 2131231590;
			
			// aapt resource value: 2131231591
			public const int activity_chooser_view_content = 2131231591;
			
			// aapt resource value: 2131231592
			public const int add = 2131231592;
			
			// aapt resource value: 2131231593
			public const int adjust_height = 2131231593;
			
			// aapt resource value: 2131231594
			public const int adjust_width = 2131231594;
			
			// aapt resource value: 2131231595
			public const int alertTitle = 2131231595;
			
			// aapt resource value: 2131231596
			public const int algheight = 2131231596;
			
			// aapt resource value: 2131231597
			public const int aligned = 2131231597;
			
			// aapt resource value: 2131231598
			public const int all = 2131231598;
			
			// aapt resource value: 2131231599
			public const int always = 2131231599;
			
			// aapt resource value: 2131231600
			public const int animateToEnd = 2131231600;
			
			// aapt resource value: 2131231601
			public const int animateToStart = 2131231601;
			
			// aapt resource value: 2131231602
			public const int ao12 = 2131231602;
			
			// aapt resource value: 2131231603
			public const int ao12t = 2131231603;
			
			// aapt resource value: 2131231604
			public const int ao5 = 2131231604;
			
			// aapt resource value: 2131231605
			public const int ao5t = 2131231605;
			
			// aapt resource value: 2131231606
			public const int asConfigured = 2131231606;
			
			// aapt resource value: 2131231607
			public const int async = 2131231607;
			
			// aapt resource value: 2131231608
			public const int auto = 2131231608;
			
			// aapt resource value: 2131231609
			public const int autoComplete = 2131231609;
			
			// aapt resource value: 2131231610
			public const int autoCompleteToEnd = 2131231610;
			
			// aapt resource value: 2131231611
			public const int autoCompleteToStart = 2131231611;
			
			// aapt resource value: 2131231612
			public const int avg = 2131231612;
			
			// aapt resource value: 2131231613
			public const int avgt = 2131231613;
			
			// aapt resource value: 2131231614
			public const int bBottomFace = 2131231614;
			
			// aapt resource value: 2131231615
			public const int bLayer1 = 2131231615;
			
			// aapt resource value: 2131231616
			public const int bLayer2 = 2131231616;
			
			// aapt resource value: 2131231617
			public const int bLayer3 = 2131231617;
			
			// aapt resource value: 2131231618
			public const int bLeftFace = 2131231618;
			
			// aapt resource value: 2131231619
			public const int bPalette = 2131231619;
			
			// aapt resource value: 2131231620
			public const int bRightFace = 2131231620;
			
			// aapt resource value: 2131231621
			public const int bTopFace = 2131231621;
			
			// aapt resource value: 2131231622
			public const int backButton = 2131231622;
			
			// aapt resource value: 2131231623
			public const int backimage = 2131231623;
			
			// aapt resource value: 2131231624
			public const int backtext = 2131231624;
			
			// aapt resource value: 2131231625
			public const int bar1 = 2131231625;
			
			// aapt resource value: 2131231626
			public const int bar2 = 2131231626;
			
			// aapt resource value: 2131231627
			public const int bar3 = 2131231627;
			
			// aapt resource value: 2131231628
			public const int bar4 = 2131231628;
			
			// aapt resource value: 2131231629
			public const int barrier = 2131231629;
			
			// aapt resource value: 2131231630
			public const int baseline = 2131231630;
			
			// aapt resource value: 2131231631
			public const int beginOnFirstDraw = 2131231631;
			
			// aapt resource value: 2131231632
			public const int beginning = 2131231632;
			
			// aapt resource value: 2131231633
			public const int blocking = 2131231633;
			
			// aapt resource value: 2131231634
			public const int bottom = 2131231634;
			
			// aapt resource value: 2131231635
			public const int bounce = 2131231635;
			
			// aapt resource value: 2131231636
			public const int browser_actions_header_text = 2131231636;
			
			// aapt resource value: 2131231637
			public const int browser_actions_menu_item_icon = 2131231637;
			
			// aapt resource value: 2131231638
			public const int browser_actions_menu_item_text = 2131231638;
			
			// aapt resource value: 2131231639
			public const int browser_actions_menu_items = 2131231639;
			
			// aapt resource value: 2131231640
			public const int browser_actions_menu_view = 2131231640;
			
			// aapt resource value: 2131231641
			public const int button1 = 2131231641;
			
			// aapt resource value: 2131231642
			public const int button2 = 2131231642;
			
			// aapt resource value: 2131231643
			public const int button3 = 2131231643;
			
			// aapt resource value: 2131231644
			public const int buttonPanel = 2131231644;
			
			// aapt resource value: 2131231645
			public const int c1 = 2131231645;
			
			// aapt resource value: 2131231646
			public const int c2 = 2131231646;
			
			// aapt resource value: 2131231647
			public const int c3 = 2131231647;
			
			// aapt resource value: 2131231648
			public const int c4 = 2131231648;
			
			// aapt resource value: 2131231649
			public const int c5 = 2131231649;
			
			// aapt resource value: 2131231650
			public const int c6 = 2131231650;
			
			// aapt resource value: 2131231651
			public const int c7 = 2131231651;
			
			// aapt resource value: 2131231652
			public const int cache_measures = 2131231652;
			
			// aapt resource value: 2131231653
			public const int calibTit = 2131231653;
			
			// aapt resource value: 2131231654
			public const int camView = 2131231654;
			
			// aapt resource value: 2131231655
			public const int campic = 2131231655;
			
			// aapt resource value: 2131231656
			public const int cancel_action = 2131231656;
			
			// aapt resource value: 2131231657
			public const int cancel_button = 2131231657;
			
			// aapt resource value: 2131231658
			public const int center = 2131231658;
			
			// aapt resource value: 2131231659
			public const int center_horizontal = 2131231659;
			
			// aapt resource value: 2131231660
			public const int center_vertical = 2131231660;
			
			// aapt resource value: 2131231661
			public const int chain = 2131231661;
			
			// aapt resource value: 2131231662
			public const int chains = 2131231662;
			
			// aapt resource value: 2131231663
			public const int checkBox = 2131231663;
			
			// aapt resource value: 2131231664
			public const int checkbox = 2131231664;
			
			// aapt resource value: 2131231665
			public const int @checked = 2131231665;
			
			// aapt resource value: 2131231666
			public const int chip = 2131231666;
			
			// aapt resource value: 2131231667
			public const int chip1 = 2131231667;
			
			// aapt resource value: 2131231668
			public const int chip2 = 2131231668;
			
			// aapt resource value: 2131231669
			public const int chip3 = 2131231669;
			
			// aapt resource value: 2131231670
			public const int chip_group = 2131231670;
			
			// aapt resource value: 2131231671
			public const int chronometer = 2131231671;
			
			// aapt resource value: 2131231672
			public const int circle_center = 2131231672;
			
			// aapt resource value: 2131231673
			public const int clear_text = 2131231673;
			
			// aapt resource value: 2131231674
			public const int clip_horizontal = 2131231674;
			
			// aapt resource value: 2131231675
			public const int clip_vertical = 2131231675;
			
			// aapt resource value: 2131231676
			public const int clockwise = 2131231676;
			
			// aapt resource value: 2131231677
			public const int collapseActionView = 2131231677;
			
			// aapt resource value: 2131231678
			public const int confirm_button = 2131231678;
			
			// aapt resource value: 2131231679
			public const int container = 2131231679;
			
			// aapt resource value: 2131231680
			public const int content = 2131231680;
			
			// aapt resource value: 2131231681
			public const int contentPanel = 2131231681;
			
			// aapt resource value: 2131231682
			public const int contiguous = 2131231682;
			
			// aapt resource value: 2131231683
			public const int coordinator = 2131231683;
			
			// aapt resource value: 2131231684
			public const int copytext = 2131231684;
			
			// aapt resource value: 2131231685
			public const int cos = 2131231685;
			
			// aapt resource value: 2131231686
			public const int counterclockwise = 2131231686;
			
			// aapt resource value: 2131231687
			public const int custom = 2131231687;
			
			// aapt resource value: 2131231688
			public const int customPanel = 2131231688;
			
			// aapt resource value: 2131231689
			public const int cut = 2131231689;
			
			// aapt resource value: 2131231690
			public const int dark = 2131231690;
			
			// aapt resource value: 2131231691
			public const int date_picker_actions = 2131231691;
			
			// aapt resource value: 2131231692
			public const int datetext = 2131231692;
			
			// aapt resource value: 2131231693
			public const int ddddd = 2131231693;
			
			// aapt resource value: 2131231694
			public const int decelerate = 2131231694;
			
			// aapt resource value: 2131231695
			public const int decelerateAndComplete = 2131231695;
			
			// aapt resource value: 2131231696
			public const int decor_content_parent = 2131231696;
			
			// aapt resource value: 2131231697
			public const int default_activity_button = 2131231697;
			
			// aapt resource value: 2131231698
			public const int deltaRelative = 2131231698;
			
			// aapt resource value: 2131231699
			public const int dependency_ordering = 2131231699;
			
			// aapt resource value: 2131231700
			public const int design_bottom_sheet = 2131231700;
			
			// aapt resource value: 2131231701
			public const int design_menu_item_action_area = 2131231701;
			
			// aapt resource value: 2131231702
			public const int design_menu_item_action_area_stub = 2131231702;
			
			// aapt resource value: 2131231703
			public const int design_menu_item_text = 2131231703;
			
			// aapt resource value: 2131231704
			public const int design_navigation_view = 2131231704;
			
			// aapt resource value: 2131231705
			public const int dialog_button = 2131231705;
			
			// aapt resource value: 2131231706
			public const int dimensions = 2131231706;
			
			// aapt resource value: 2131231707
			public const int direct = 2131231707;
			
			// aapt resource value: 2131231708
			public const int disableHome = 2131231708;
			
			// aapt resource value: 2131231709
			public const int disablePostScroll = 2131231709;
			
			// aapt resource value: 2131231710
			public const int disableScroll = 2131231710;
			
			// aapt resource value: 2131231711
			public const int disjoint = 2131231711;
			
			// aapt resource value: 2131231712
			public const int dot1 = 2131231712;
			
			// aapt resource value: 2131231713
			public const int dot2 = 2131231713;
			
			// aapt resource value: 2131231714
			public const int dragDown = 2131231714;
			
			// aapt resource value: 2131231715
			public const int dragEnd = 2131231715;
			
			// aapt resource value: 2131231716
			public const int dragLeft = 2131231716;
			
			// aapt resource value: 2131231717
			public const int dragRight = 2131231717;
			
			// aapt resource value: 2131231718
			public const int dragStart = 2131231718;
			
			// aapt resource value: 2131231719
			public const int dragUp = 2131231719;
			
			// aapt resource value: 2131231720
			public const int dropdown_menu = 2131231720;
			
			// aapt resource value: 2131231721
			public const int easeIn = 2131231721;
			
			// aapt resource value: 2131231722
			public const int easeInOut = 2131231722;
			
			// aapt resource value: 2131231723
			public const int easeOut = 2131231723;
			
			// aapt resource value: 2131231724
			public const int edit_query = 2131231724;
			
			// aapt resource value: 2131231725
			public const int elastic = 2131231725;
			
			// aapt resource value: 2131231726
			public const int end = 2131231726;
			
			// aapt resource value: 2131231727
			public const int endToStart = 2131231727;
			
			// aapt resource value: 2131231728
			public const int end_padder = 2131231728;
			
			// aapt resource value: 2131231729
			public const int enterAlways = 2131231729;
			
			// aapt resource value: 2131231730
			public const int enterAlwaysCollapsed = 2131231730;
			
			// aapt resource value: 2131231731
			public const int exitUntilCollapsed = 2131231731;
			
			// aapt resource value: 2131231732
			public const int expand_activities_button = 2131231732;
			
			// aapt resource value: 2131231733
			public const int expanded_menu = 2131231733;
			
			// aapt resource value: 2131231734
			public const int fCamIP = 2131231734;
			
			// aapt resource value: 2131231735
			public const int fManIP = 2131231735;
			
			// aapt resource value: 2131231736
			public const int fSetSolved = 2131231736;
			
			// aapt resource value: 2131231737
			public const int f_group_popupmenu = 2131231737;
			
			// aapt resource value: 2131231738
			public const int fade = 2131231738;
			
			// aapt resource value: 2131231739
			public const int fill = 2131231739;
			
			// aapt resource value: 2131231740
			public const int fill_horizontal = 2131231740;
			
			// aapt resource value: 2131231741
			public const int fill_vertical = 2131231741;
			
			// aapt resource value: 2131231742
			public const int filled = 2131231742;
			
			// aapt resource value: 2131231743
			public const int fin = 2131231743;
			
			// aapt resource value: 2131231744
			public const int fitToContents = 2131231744;
			
			// aapt resource value: 2131231745
			public const int @fixed = 2131231745;
			
			// aapt resource value: 2131231746
			public const int flip = 2131231746;
			
			// aapt resource value: 2131231747
			public const int floating = 2131231747;
			
			// aapt resource value: 2131231748
			public const int forever = 2131231748;
			
			// aapt resource value: 2131231749
			public const int fragment_container_view_tag = 2131231749;
			
			// aapt resource value: 2131231750
			public const int gBottomFace = 2131231750;
			
			// aapt resource value: 2131231751
			public const int gLayer1 = 2131231751;
			
			// aapt resource value: 2131231752
			public const int gLayer2 = 2131231752;
			
			// aapt resource value: 2131231753
			public const int gLayer3 = 2131231753;
			
			// aapt resource value: 2131231754
			public const int gLeftFace = 2131231754;
			
			// aapt resource value: 2131231755
			public const int gPalette = 2131231755;
			
			// aapt resource value: 2131231756
			public const int gRightFace = 2131231756;
			
			// aapt resource value: 2131231757
			public const int gTopFace = 2131231757;
			
			// aapt resource value: 2131231758
			public const int ghelp = 2131231758;
			
			// aapt resource value: 2131231759
			public const int ghost_view = 2131231759;
			
			// aapt resource value: 2131231760
			public const int ghost_view_holder = 2131231760;
			
			// aapt resource value: 2131231761
			public const int gif1 = 2131231761;
			
			// aapt resource value: 2131231762
			public const int gif2 = 2131231762;
			
			// aapt resource value: 2131231763
			public const int gone = 2131231763;
			
			// aapt resource value: 2131231764
			public const int graph = 2131231764;
			
			// aapt resource value: 2131231765
			public const int graph_wrap = 2131231765;
			
			// aapt resource value: 2131231766
			public const int group_divider = 2131231766;
			
			// aapt resource value: 2131231767
			public const int group_popupmenu = 2131231767;
			
			// aapt resource value: 2131231768
			public const int grouping = 2131231768;
			
			// aapt resource value: 2131231769
			public const int groups = 2131231769;
			
			// aapt resource value: 2131231770
			public const int guideline = 2131231770;
			
			// aapt resource value: 2131231771
			public const int hash = 2131231771;
			
			// aapt resource value: 2131231772
			public const int head = 2131231772;
			
			// aapt resource value: 2131231773
			public const int header_title = 2131231773;
			
			// aapt resource value: 2131231774
			public const int heighter = 2131231774;
			
			// aapt resource value: 2131231775
			public const int helpimage = 2131231775;
			
			// aapt resource value: 2131231776
			public const int helptext = 2131231776;
			
			// aapt resource value: 2131231777
			public const int hideable = 2131231777;
			
			// aapt resource value: 2131231778
			public const int historyParent = 2131231778;
			
			// aapt resource value: 2131231779
			public const int hold = 2131231779;
			
			// aapt resource value: 2131231780
			public const int home = 2131231780;
			
			// aapt resource value: 2131231781
			public const int homeAsUp = 2131231781;
			
			// aapt resource value: 2131231782
			public const int honorRequest = 2131231782;
			
			// aapt resource value: 2131231783
			public const int icon = 2131231783;
			
			// aapt resource value: 2131231784
			public const int icon_group = 2131231784;
			
			// aapt resource value: 2131231785
			public const int icon_only = 2131231785;
			
			// aapt resource value: 2131231786
			public const int ifRoom = 2131231786;
			
			// aapt resource value: 2131231787
			public const int ignore = 2131231787;
			
			// aapt resource value: 2131231788
			public const int ignoreRequest = 2131231788;
			
			// aapt resource value: 2131231789
			public const int image = 2131231789;
			
			// aapt resource value: 2131231790
			public const int imageView1 = 2131231790;
			
			// aapt resource value: 2131231791
			public const int info = 2131231791;
			
			// aapt resource value: 2131231792
			public const int invisible = 2131231792;
			
			// aapt resource value: 2131231793
			public const int inward = 2131231793;
			
			// aapt resource value: 2131231794
			public const int italic = 2131231794;
			
			// aapt resource value: 2131231795
			public const int item_touch_helper_previous_elevation = 2131231795;
			
			// aapt resource value: 2131231796
			public const int jumpToEnd = 2131231796;
			
			// aapt resource value: 2131231797
			public const int jumpToStart = 2131231797;
			
			// aapt resource value: 2131231798
			public const int ksGif = 2131231798;
			
			// aapt resource value: 2131231799
			public const int labelGroup = 2131231799;
			
			// aapt resource value: 2131231800
			public const int labeled = 2131231800;
			
			// aapt resource value: 2131231801
			public const int largeLabel = 2131231801;
			
			// aapt resource value: 2131231802
			public const int layout = 2131231802;
			
			// aapt resource value: 2131231803
			public const int left = 2131231803;
			
			// aapt resource value: 2131231804
			public const int leftToRight = 2131231804;
			
			// aapt resource value: 2131231805
			public const int light = 2131231805;
			
			// aapt resource value: 2131231806
			public const int line1 = 2131231806;
			
			// aapt resource value: 2131231807
			public const int line3 = 2131231807;
			
			// aapt resource value: 2131231808
			public const int linear = 2131231808;
			
			// aapt resource value: 2131231809
			public const int linearLayout1 = 2131231809;
			
			// aapt resource value: 2131231810
			public const int linearLayout2 = 2131231810;
			
			// aapt resource value: 2131231811
			public const int linearLayout3 = 2131231811;
			
			// aapt resource value: 2131231812
			public const int linearLayout4 = 2131231812;
			
			// aapt resource value: 2131231813
			public const int linearLayout4ayshu = 2131231813;
			
			// aapt resource value: 2131231814
			public const int linearLayout5 = 2131231814;
			
			// aapt resource value: 2131231815
			public const int listMode = 2131231815;
			
			// aapt resource value: 2131231816
			public const int list_item = 2131231816;
			
			// aapt resource value: 2131231817
			public const int loveyuay = 2131231817;
			
			// aapt resource value: 2131231818
			public const int mScanFaceCup = 2131231818;
			
			// aapt resource value: 2131231819
			public const int mScanFaceTray = 2131231819;
			
			// aapt resource value: 2131231820
			public const int manpic = 2131231820;
			
			// aapt resource value: 2131231821
			public const int marginable = 2131231821;
			
			// aapt resource value: 2131231822
			public const int masked = 2131231822;
			
			// aapt resource value: 2131231823
			public const int material_clock_display = 2131231823;
			
			// aapt resource value: 2131231824
			public const int material_clock_face = 2131231824;
			
			// aapt resource value: 2131231825
			public const int material_clock_hand = 2131231825;
			
			// aapt resource value: 2131231826
			public const int material_clock_period_am_button = 2131231826;
			
			// aapt resource value: 2131231827
			public const int material_clock_period_pm_button = 2131231827;
			
			// aapt resource value: 2131231828
			public const int material_clock_period_toggle = 2131231828;
			
			// aapt resource value: 2131231829
			public const int material_hour_text_input = 2131231829;
			
			// aapt resource value: 2131231830
			public const int material_hour_tv = 2131231830;
			
			// aapt resource value: 2131231831
			public const int material_label = 2131231831;
			
			// aapt resource value: 2131231832
			public const int material_minute_text_input = 2131231832;
			
			// aapt resource value: 2131231833
			public const int material_minute_tv = 2131231833;
			
			// aapt resource value: 2131231834
			public const int material_textinput_timepicker = 2131231834;
			
			// aapt resource value: 2131231835
			public const int material_timepicker_cancel_button = 2131231835;
			
			// aapt resource value: 2131231836
			public const int material_timepicker_container = 2131231836;
			
			// aapt resource value: 2131231837
			public const int material_timepicker_edit_text = 2131231837;
			
			// aapt resource value: 2131231838
			public const int material_timepicker_mode_button = 2131231838;
			
			// aapt resource value: 2131231839
			public const int material_timepicker_ok_button = 2131231839;
			
			// aapt resource value: 2131231840
			public const int material_timepicker_view = 2131231840;
			
			// aapt resource value: 2131231841
			public const int material_value_index = 2131231841;
			
			// aapt resource value: 2131231842
			public const int media_actions = 2131231842;
			
			// aapt resource value: 2131231843
			public const int media_controller_compat_view_tag = 2131231843;
			
			// aapt resource value: 2131231844
			public const int message = 2131231844;
			
			// aapt resource value: 2131231845
			public const int middle = 2131231845;
			
			// aapt resource value: 2131231846
			public const int mini = 2131231846;
			
			// aapt resource value: 2131231847
			public const int minus = 2131231847;
			
			// aapt resource value: 2131231848
			public const int month_grid = 2131231848;
			
			// aapt resource value: 2131231849
			public const int month_navigation_bar = 2131231849;
			
			// aapt resource value: 2131231850
			public const int month_navigation_fragment_toggle = 2131231850;
			
			// aapt resource value: 2131231851
			public const int month_navigation_next = 2131231851;
			
			// aapt resource value: 2131231852
			public const int month_navigation_previous = 2131231852;
			
			// aapt resource value: 2131231853
			public const int month_title = 2131231853;
			
			// aapt resource value: 2131231854
			public const int motion_base = 2131231854;
			
			// aapt resource value: 2131231855
			public const int mtrl_anchor_parent = 2131231855;
			
			// aapt resource value: 2131231856
			public const int mtrl_calendar_day_selector_frame = 2131231856;
			
			// aapt resource value: 2131231857
			public const int mtrl_calendar_days_of_week = 2131231857;
			
			// aapt resource value: 2131231858
			public const int mtrl_calendar_frame = 2131231858;
			
			// aapt resource value: 2131231859
			public const int mtrl_calendar_main_pane = 2131231859;
			
			// aapt resource value: 2131231860
			public const int mtrl_calendar_months = 2131231860;
			
			// aapt resource value: 2131231861
			public const int mtrl_calendar_selection_frame = 2131231861;
			
			// aapt resource value: 2131231862
			public const int mtrl_calendar_text_input_frame = 2131231862;
			
			// aapt resource value: 2131231863
			public const int mtrl_calendar_year_selector_frame = 2131231863;
			
			// aapt resource value: 2131231864
			public const int mtrl_card_checked_layer_id = 2131231864;
			
			// aapt resource value: 2131231865
			public const int mtrl_child_content_container = 2131231865;
			
			// aapt resource value: 2131231866
			public const int mtrl_internal_children_alpha_tag = 2131231866;
			
			// aapt resource value: 2131231867
			public const int mtrl_motion_snapshot_view = 2131231867;
			
			// aapt resource value: 2131231868
			public const int mtrl_picker_fullscreen = 2131231868;
			
			// aapt resource value: 2131231869
			public const int mtrl_picker_header = 2131231869;
			
			// aapt resource value: 2131231870
			public const int mtrl_picker_header_selection_text = 2131231870;
			
			// aapt resource value: 2131231871
			public const int mtrl_picker_header_title_and_selection = 2131231871;
			
			// aapt resource value: 2131231872
			public const int mtrl_picker_header_toggle = 2131231872;
			
			// aapt resource value: 2131231873
			public const int mtrl_picker_text_input_date = 2131231873;
			
			// aapt resource value: 2131231874
			public const int mtrl_picker_text_input_range_end = 2131231874;
			
			// aapt resource value: 2131231875
			public const int mtrl_picker_text_input_range_start = 2131231875;
			
			// aapt resource value: 2131231876
			public const int mtrl_picker_title_text = 2131231876;
			
			// aapt resource value: 2131231877
			public const int mtrl_view_tag_bottom_padding = 2131231877;
			
			// aapt resource value: 2131231878
			public const int multiply = 2131231878;
			
			// aapt resource value: 2131231879
			public const int navigation_header_container = 2131231879;
			
			// aapt resource value: 2131231880
			public const int never = 2131231880;
			
			// aapt resource value: 2131231881
			public const int newtext = 2131231881;
			
			// aapt resource value: 2131231882
			public const int noScroll = 2131231882;
			
			// aapt resource value: 2131231883
			public const int none = 2131231883;
			
			// aapt resource value: 2131231884
			public const int normal = 2131231884;
			
			// aapt resource value: 2131231885
			public const int notification_background = 2131231885;
			
			// aapt resource value: 2131231886
			public const int notification_main_column = 2131231886;
			
			// aapt resource value: 2131231887
			public const int notification_main_column_container = 2131231887;
			
			// aapt resource value: 2131231888
			public const int nots_help = 2131231888;
			
			// aapt resource value: 2131231889
			public const int oBottomFace = 2131231889;
			
			// aapt resource value: 2131231890
			public const int oLayer1 = 2131231890;
			
			// aapt resource value: 2131231891
			public const int oLayer2 = 2131231891;
			
			// aapt resource value: 2131231892
			public const int oLayer3 = 2131231892;
			
			// aapt resource value: 2131231893
			public const int oLeftFace = 2131231893;
			
			// aapt resource value: 2131231894
			public const int oPalette = 2131231894;
			
			// aapt resource value: 2131231895
			public const int oRightFace = 2131231895;
			
			// aapt resource value: 2131231896
			public const int oTopFace = 2131231896;
			
			// aapt resource value: 2131231897
			public const int off = 2131231897;
			
			// aapt resource value: 2131231898
			public const int on = 2131231898;
			
			// aapt resource value: 2131231899
			public const int outline = 2131231899;
			
			// aapt resource value: 2131231900
			public const int outward = 2131231900;
			
			// aapt resource value: 2131231901
			public const int p4Spots = 2131231901;
			
			// aapt resource value: 2131231902
			public const int p6Spots = 2131231902;
			
			// aapt resource value: 2131231903
			public const int p6Ts = 2131231903;
			
			// aapt resource value: 2131231904
			public const int pAnaconda = 2131231904;
			
			// aapt resource value: 2131231905
			public const int pBlackMamba = 2131231905;
			
			// aapt resource value: 2131231906
			public const int pBlue = 2131231906;
			
			// aapt resource value: 2131231907
			public const int pCheckboard = 2131231907;
			
			// aapt resource value: 2131231908
			public const int pCheckboard2 = 2131231908;
			
			// aapt resource value: 2131231909
			public const int pChickenFeet = 2131231909;
			
			// aapt resource value: 2131231910
			public const int pCount = 2131231910;
			
			// aapt resource value: 2131231911
			public const int pCross = 2131231911;
			
			// aapt resource value: 2131231912
			public const int pCross2 = 2131231912;
			
			// aapt resource value: 2131231913
			public const int pCubeInCube = 2131231913;
			
			// aapt resource value: 2131231914
			public const int pCubeInCubeInCube = 2131231914;
			
			// aapt resource value: 2131231915
			public const int pDuckFeet = 2131231915;
			
			// aapt resource value: 2131231916
			public const int pExchangedPeaks = 2131231916;
			
			// aapt resource value: 2131231917
			public const int pFacingCheckboards = 2131231917;
			
			// aapt resource value: 2131231918
			public const int pGreen = 2131231918;
			
			// aapt resource value: 2131231919
			public const int pGreenMamba = 2131231919;
			
			// aapt resource value: 2131231920
			public const int pImageView = 2131231920;
			
			// aapt resource value: 2131231921
			public const int pName = 2131231921;
			
			// aapt resource value: 2131231922
			public const int pOrange = 2131231922;
			
			// aapt resource value: 2131231923
			public const int pPillars = 2131231923;
			
			// aapt resource value: 2131231924
			public const int pPython = 2131231924;
			
			// aapt resource value: 2131231925
			public const int pRed = 2131231925;
			
			// aapt resource value: 2131231926
			public const int pSpiral = 2131231926;
			
			// aapt resource value: 2131231927
			public const int pStripes = 2131231927;
			
			// aapt resource value: 2131231928
			public const int pTetris = 2131231928;
			
			// aapt resource value: 2131231929
			public const int pTwistedPeaks = 2131231929;
			
			// aapt resource value: 2131231930
			public const int pTwister = 2131231930;
			
			// aapt resource value: 2131231931
			public const int pWhite = 2131231931;
			
			// aapt resource value: 2131231932
			public const int pWire = 2131231932;
			
			// aapt resource value: 2131231933
			public const int pYellow = 2131231933;
			
			// aapt resource value: 2131231934
			public const int packed = 2131231934;
			
			// aapt resource value: 2131231935
			public const int parallax = 2131231935;
			
			// aapt resource value: 2131231936
			public const int parent = 2131231936;
			
			// aapt resource value: 2131231937
			public const int parentPanel = 2131231937;
			
			// aapt resource value: 2131231938
			public const int parentRelative = 2131231938;
			
			// aapt resource value: 2131231939
			public const int parent_matrix = 2131231939;
			
			// aapt resource value: 2131231940
			public const int password_toggle = 2131231940;
			
			// aapt resource value: 2131231941
			public const int path = 2131231941;
			
			// aapt resource value: 2131231942
			public const int pathRelative = 2131231942;
			
			// aapt resource value: 2131231943
			public const int patpic = 2131231943;
			
			// aapt resource value: 2131231944
			public const int peekHeight = 2131231944;
			
			// aapt resource value: 2131231945
			public const int percent = 2131231945;
			
			// aapt resource value: 2131231946
			public const int pin = 2131231946;
			
			// aapt resource value: 2131231947
			public const int plus = 2131231947;
			
			// aapt resource value: 2131231948
			public const int position = 2131231948;
			
			// aapt resource value: 2131231949
			public const int postLayout = 2131231949;
			
			// aapt resource value: 2131231950
			public const int progressBar = 2131231950;
			
			// aapt resource value: 2131231951
			public const int progress_circular = 2131231951;
			
			// aapt resource value: 2131231952
			public const int progress_horizontal = 2131231952;
			
			// aapt resource value: 2131231953
			public const int rBottomFace = 2131231953;
			
			// aapt resource value: 2131231954
			public const int rLayer1 = 2131231954;
			
			// aapt resource value: 2131231955
			public const int rLayer2 = 2131231955;
			
			// aapt resource value: 2131231956
			public const int rLayer3 = 2131231956;
			
			// aapt resource value: 2131231957
			public const int rLeftFace = 2131231957;
			
			// aapt resource value: 2131231958
			public const int rPalette = 2131231958;
			
			// aapt resource value: 2131231959
			public const int rRightFace = 2131231959;
			
			// aapt resource value: 2131231960
			public const int rTopFace = 2131231960;
			
			// aapt resource value: 2131231961
			public const int radio = 2131231961;
			
			// aapt resource value: 2131231962
			public const int ratio = 2131231962;
			
			// aapt resource value: 2131231963
			public const int recordsimage = 2131231963;
			
			// aapt resource value: 2131231964
			public const int recordstext = 2131231964;
			
			// aapt resource value: 2131231965
			public const int rectangles = 2131231965;
			
			// aapt resource value: 2131231966
			public const int reverseSawtooth = 2131231966;
			
			// aapt resource value: 2131231967
			public const int right = 2131231967;
			
			// aapt resource value: 2131231968
			public const int rightToLeft = 2131231968;
			
			// aapt resource value: 2131231969
			public const int right_icon = 2131231969;
			
			// aapt resource value: 2131231970
			public const int right_side = 2131231970;
			
			// aapt resource value: 2131231971
			public const int root = 2131231971;
			
			// aapt resource value: 2131231972
			public const int rounded = 2131231972;
			
			// aapt resource value: 2131231973
			public const int row_index_key = 2131231973;
			
			// aapt resource value: 2131231974
			public const int sBlueFace = 2131231974;
			
			// aapt resource value: 2131231975
			public const int sGreenFace = 2131231975;
			
			// aapt resource value: 2131231976
			public const int sOrangeFace = 2131231976;
			
			// aapt resource value: 2131231977
			public const int sPage1 = 2131231977;
			
			// aapt resource value: 2131231978
			public const int sPage2 = 2131231978;
			
			// aapt resource value: 2131231979
			public const int sPage3 = 2131231979;
			
			// aapt resource value: 2131231980
			public const int sPage4 = 2131231980;
			
			// aapt resource value: 2131231981
			public const int sRedFace = 2131231981;
			
			// aapt resource value: 2131231982
			public const int sWhiteFace = 2131231982;
			
			// aapt resource value: 2131231983
			public const int sYellowFace = 2131231983;
			
			// aapt resource value: 2131231984
			public const int s_1 = 2131231984;
			
			// aapt resource value: 2131231985
			public const int s_10 = 2131231985;
			
			// aapt resource value: 2131231986
			public const int s_11 = 2131231986;
			
			// aapt resource value: 2131231987
			public const int s_12 = 2131231987;
			
			// aapt resource value: 2131231988
			public const int s_13 = 2131231988;
			
			// aapt resource value: 2131231989
			public const int s_14 = 2131231989;
			
			// aapt resource value: 2131231990
			public const int s_15 = 2131231990;
			
			// aapt resource value: 2131231991
			public const int s_16 = 2131231991;
			
			// aapt resource value: 2131231992
			public const int s_17 = 2131231992;
			
			// aapt resource value: 2131231993
			public const int s_18 = 2131231993;
			
			// aapt resource value: 2131231994
			public const int s_19 = 2131231994;
			
			// aapt resource value: 2131231995
			public const int s_2 = 2131231995;
			
			// aapt resource value: 2131231996
			public const int s_20 = 2131231996;
			
			// aapt resource value: 2131231997
			public const int s_21 = 2131231997;
			
			// aapt resource value: 2131231998
			public const int s_22 = 2131231998;
			
			// aapt resource value: 2131231999
			public const int s_23 = 2131231999;
			
			// aapt resource value: 2131232000
			public const int s_24 = 2131232000;
			
			// aapt resource value: 2131232001
			public const int s_25 = 2131232001;
			
			// aapt resource value: 2131232002
			public const int s_26 = 2131232002;
			
			// aapt resource value: 2131232003
			public const int s_27 = 2131232003;
			
			// aapt resource value: 2131232004
			public const int s_28 = 2131232004;
			
			// aapt resource value: 2131232005
			public const int s_29 = 2131232005;
			
			// aapt resource value: 2131232006
			public const int s_3 = 2131232006;
			
			// aapt resource value: 2131232007
			public const int s_30 = 2131232007;
			
			// aapt resource value: 2131232008
			public const int s_31 = 2131232008;
			
			// aapt resource value: 2131232009
			public const int s_32 = 2131232009;
			
			// aapt resource value: 2131232010
			public const int s_33 = 2131232010;
			
			// aapt resource value: 2131232011
			public const int s_34 = 2131232011;
			
			// aapt resource value: 2131232012
			public const int s_35 = 2131232012;
			
			// aapt resource value: 2131232013
			public const int s_36 = 2131232013;
			
			// aapt resource value: 2131232014
			public const int s_37 = 2131232014;
			
			// aapt resource value: 2131232015
			public const int s_38 = 2131232015;
			
			// aapt resource value: 2131232016
			public const int s_39 = 2131232016;
			
			// aapt resource value: 2131232017
			public const int s_4 = 2131232017;
			
			// aapt resource value: 2131232018
			public const int s_40 = 2131232018;
			
			// aapt resource value: 2131232019
			public const int s_41 = 2131232019;
			
			// aapt resource value: 2131232020
			public const int s_42 = 2131232020;
			
			// aapt resource value: 2131232021
			public const int s_43 = 2131232021;
			
			// aapt resource value: 2131232022
			public const int s_44 = 2131232022;
			
			// aapt resource value: 2131232023
			public const int s_45 = 2131232023;
			
			// aapt resource value: 2131232024
			public const int s_46 = 2131232024;
			
			// aapt resource value: 2131232025
			public const int s_47 = 2131232025;
			
			// aapt resource value: 2131232026
			public const int s_48 = 2131232026;
			
			// aapt resource value: 2131232027
			public const int s_49 = 2131232027;
			
			// aapt resource value: 2131232028
			public const int s_5 = 2131232028;
			
			// aapt resource value: 2131232029
			public const int s_50 = 2131232029;
			
			// aapt resource value: 2131232030
			public const int s_51 = 2131232030;
			
			// aapt resource value: 2131232031
			public const int s_52 = 2131232031;
			
			// aapt resource value: 2131232032
			public const int s_53 = 2131232032;
			
			// aapt resource value: 2131232033
			public const int s_54 = 2131232033;
			
			// aapt resource value: 2131232034
			public const int s_6 = 2131232034;
			
			// aapt resource value: 2131232035
			public const int s_7 = 2131232035;
			
			// aapt resource value: 2131232036
			public const int s_8 = 2131232036;
			
			// aapt resource value: 2131232037
			public const int s_9 = 2131232037;
			
			// aapt resource value: 2131232038
			public const int s_group_popupmenu = 2131232038;
			
			// aapt resource value: 2131232039
			public const int save_non_transition_alpha = 2131232039;
			
			// aapt resource value: 2131232040
			public const int save_overlay_view = 2131232040;
			
			// aapt resource value: 2131232041
			public const int sawtooth = 2131232041;
			
			// aapt resource value: 2131232042
			public const int sbLayer1 = 2131232042;
			
			// aapt resource value: 2131232043
			public const int sbLayer2 = 2131232043;
			
			// aapt resource value: 2131232044
			public const int sbLayer3 = 2131232044;
			
			// aapt resource value: 2131232045
			public const int scale = 2131232045;
			
			// aapt resource value: 2131232046
			public const int scrambleext = 2131232046;
			
			// aapt resource value: 2131232047
			public const int scrambleimage = 2131232047;
			
			// aapt resource value: 2131232048
			public const int screen = 2131232048;
			
			// aapt resource value: 2131232049
			public const int scroll = 2131232049;
			
			// aapt resource value: 2131232050
			public const int scrollIndicatorDown = 2131232050;
			
			// aapt resource value: 2131232051
			public const int scrollIndicatorUp = 2131232051;
			
			// aapt resource value: 2131232052
			public const int scrollView = 2131232052;
			
			// aapt resource value: 2131232053
			public const int scrollView1 = 2131232053;
			
			// aapt resource value: 2131232054
			public const int scrollView2 = 2131232054;
			
			// aapt resource value: 2131232055
			public const int scrollable = 2131232055;
			
			// aapt resource value: 2131232056
			public const int search_badge = 2131232056;
			
			// aapt resource value: 2131232057
			public const int search_bar = 2131232057;
			
			// aapt resource value: 2131232058
			public const int search_button = 2131232058;
			
			// aapt resource value: 2131232059
			public const int search_close_btn = 2131232059;
			
			// aapt resource value: 2131232060
			public const int search_edit_frame = 2131232060;
			
			// aapt resource value: 2131232061
			public const int search_go_btn = 2131232061;
			
			// aapt resource value: 2131232062
			public const int search_mag_icon = 2131232062;
			
			// aapt resource value: 2131232063
			public const int search_plate = 2131232063;
			
			// aapt resource value: 2131232064
			public const int search_src_text = 2131232064;
			
			// aapt resource value: 2131232065
			public const int search_voice_btn = 2131232065;
			
			// aapt resource value: 2131232066
			public const int seekBar = 2131232066;
			
			// aapt resource value: 2131232067
			public const int select_dialog_listview = 2131232067;
			
			// aapt resource value: 2131232068
			public const int selected = 2131232068;
			
			// aapt resource value: 2131232069
			public const int selection_type = 2131232069;
			
			// aapt resource value: 2131232070
			public const int settpic = 2131232070;
			
			// aapt resource value: 2131232071
			public const int sgLayer1 = 2131232071;
			
			// aapt resource value: 2131232072
			public const int sgLayer2 = 2131232072;
			
			// aapt resource value: 2131232073
			public const int sgLayer3 = 2131232073;
			
			// aapt resource value: 2131232074
			public const int shortcut = 2131232074;
			
			// aapt resource value: 2131232075
			public const int showCustom = 2131232075;
			
			// aapt resource value: 2131232076
			public const int showHome = 2131232076;
			
			// aapt resource value: 2131232077
			public const int showTitle = 2131232077;
			
			// aapt resource value: 2131232078
			public const int sin = 2131232078;
			
			// aapt resource value: 2131232079
			public const int skipCollapsed = 2131232079;
			
			// aapt resource value: 2131232080
			public const int slide = 2131232080;
			
			// aapt resource value: 2131232081
			public const int smallLabel = 2131232081;
			
			// aapt resource value: 2131232082
			public const int snackbar_action = 2131232082;
			
			// aapt resource value: 2131232083
			public const int snackbar_text = 2131232083;
			
			// aapt resource value: 2131232084
			public const int snap = 2131232084;
			
			// aapt resource value: 2131232085
			public const int snapMargins = 2131232085;
			
			// aapt resource value: 2131232086
			public const int soLayer1 = 2131232086;
			
			// aapt resource value: 2131232087
			public const int soLayer2 = 2131232087;
			
			// aapt resource value: 2131232088
			public const int soLayer3 = 2131232088;
			
			// aapt resource value: 2131232089
			public const int solvers_help = 2131232089;
			
			// aapt resource value: 2131232090
			public const int solvheight = 2131232090;
			
			// aapt resource value: 2131232091
			public const int space1 = 2131232091;
			
			// aapt resource value: 2131232092
			public const int space10 = 2131232092;
			
			// aapt resource value: 2131232093
			public const int space2 = 2131232093;
			
			// aapt resource value: 2131232094
			public const int space5 = 2131232094;
			
			// aapt resource value: 2131232095
			public const int space9 = 2131232095;
			
			// aapt resource value: 2131232096
			public const int spacer = 2131232096;
			
			// aapt resource value: 2131232097
			public const int special_effects_controller_view_tag = 2131232097;
			
			// aapt resource value: 2131232098
			public const int speedSeek = 2131232098;
			
			// aapt resource value: 2131232099
			public const int spinner = 2131232099;
			
			// aapt resource value: 2131232100
			public const int spline = 2131232100;
			
			// aapt resource value: 2131232101
			public const int split_action_bar = 2131232101;
			
			// aapt resource value: 2131232102
			public const int spread = 2131232102;
			
			// aapt resource value: 2131232103
			public const int spread_inside = 2131232103;
			
			// aapt resource value: 2131232104
			public const int square = 2131232104;
			
			// aapt resource value: 2131232105
			public const int srLayer1 = 2131232105;
			
			// aapt resource value: 2131232106
			public const int srLayer2 = 2131232106;
			
			// aapt resource value: 2131232107
			public const int srLayer3 = 2131232107;
			
			// aapt resource value: 2131232108
			public const int src_atop = 2131232108;
			
			// aapt resource value: 2131232109
			public const int src_in = 2131232109;
			
			// aapt resource value: 2131232110
			public const int src_over = 2131232110;
			
			// aapt resource value: 2131232111
			public const int standard = 2131232111;
			
			// aapt resource value: 2131232112
			public const int start = 2131232112;
			
			// aapt resource value: 2131232113
			public const int startHorizontal = 2131232113;
			
			// aapt resource value: 2131232114
			public const int startToEnd = 2131232114;
			
			// aapt resource value: 2131232115
			public const int startVertical = 2131232115;
			
			// aapt resource value: 2131232116
			public const int staticLayout = 2131232116;
			
			// aapt resource value: 2131232117
			public const int staticPostLayout = 2131232117;
			
			// aapt resource value: 2131232118
			public const int status_bar_latest_event_content = 2131232118;
			
			// aapt resource value: 2131232119
			public const int stop = 2131232119;
			
			// aapt resource value: 2131232120
			public const int stretch = 2131232120;
			
			// aapt resource value: 2131232121
			public const int submenuarrow = 2131232121;
			
			// aapt resource value: 2131232122
			public const int submit_area = 2131232122;
			
			// aapt resource value: 2131232123
			public const int swLayer1 = 2131232123;
			
			// aapt resource value: 2131232124
			public const int swLayer2 = 2131232124;
			
			// aapt resource value: 2131232125
			public const int swLayer3 = 2131232125;
			
			// aapt resource value: 2131232126
			public const int syLayer1 = 2131232126;
			
			// aapt resource value: 2131232127
			public const int syLayer2 = 2131232127;
			
			// aapt resource value: 2131232128
			public const int syLayer3 = 2131232128;
			
			// aapt resource value: 2131232129
			public const int tCamIP = 2131232129;
			
			// aapt resource value: 2131232130
			public const int tManIP = 2131232130;
			
			// aapt resource value: 2131232131
			public const int tRandom = 2131232131;
			
			// aapt resource value: 2131232132
			public const int tSetSolved = 2131232132;
			
			// aapt resource value: 2131232133
			public const int t_group_popupmenu = 2131232133;
			
			// aapt resource value: 2131232134
			public const int tabMode = 2131232134;
			
			// aapt resource value: 2131232135
			public const int tag_accessibility_actions = 2131232135;
			
			// aapt resource value: 2131232136
			public const int tag_accessibility_clickable_spans = 2131232136;
			
			// aapt resource value: 2131232137
			public const int tag_accessibility_heading = 2131232137;
			
			// aapt resource value: 2131232138
			public const int tag_accessibility_pane_title = 2131232138;
			
			// aapt resource value: 2131232139
			public const int tag_screen_reader_focusable = 2131232139;
			
			// aapt resource value: 2131232140
			public const int tag_transition_group = 2131232140;
			
			// aapt resource value: 2131232141
			public const int tag_unhandled_key_event_manager = 2131232141;
			
			// aapt resource value: 2131232142
			public const int tag_unhandled_key_listeners = 2131232142;
			
			// aapt resource value: 2131232143
			public const int test_checkbox_android_button_tint = 2131232143;
			
			// aapt resource value: 2131232144
			public const int test_checkbox_app_button_tint = 2131232144;
			
			// aapt resource value: 2131232145
			public const int test_radiobutton_android_button_tint = 2131232145;
			
			// aapt resource value: 2131232146
			public const int test_radiobutton_app_button_tint = 2131232146;
			
			// aapt resource value: 2131232147
			public const int text = 2131232147;
			
			// aapt resource value: 2131232148
			public const int text2 = 2131232148;
			
			// aapt resource value: 2131232149
			public const int textEnd = 2131232149;
			
			// aapt resource value: 2131232150
			public const int textSpacerNoButtons = 2131232150;
			
			// aapt resource value: 2131232151
			public const int textSpacerNoTitle = 2131232151;
			
			// aapt resource value: 2131232152
			public const int textStart = 2131232152;
			
			// aapt resource value: 2131232153
			public const int textTop = 2131232153;
			
			// aapt resource value: 2131232154
			public const int textView = 2131232154;
			
			// aapt resource value: 2131232155
			public const int textView1 = 2131232155;
			
			// aapt resource value: 2131232156
			public const int textView2 = 2131232156;
			
			// aapt resource value: 2131232157
			public const int textView3 = 2131232157;
			
			// aapt resource value: 2131232158
			public const int text_input_end_icon = 2131232158;
			
			// aapt resource value: 2131232159
			public const int text_input_error_icon = 2131232159;
			
			// aapt resource value: 2131232160
			public const int text_input_start_icon = 2131232160;
			
			// aapt resource value: 2131232161
			public const int textinput_counter = 2131232161;
			
			// aapt resource value: 2131232162
			public const int textinput_error = 2131232162;
			
			// aapt resource value: 2131232163
			public const int textinput_helper_text = 2131232163;
			
			// aapt resource value: 2131232164
			public const int textinput_placeholder = 2131232164;
			
			// aapt resource value: 2131232165
			public const int textinput_prefix_text = 2131232165;
			
			// aapt resource value: 2131232166
			public const int textinput_suffix_text = 2131232166;
			
			// aapt resource value: 2131232167
			public const int time = 2131232167;
			
			// aapt resource value: 2131232168
			public const int timer_finger = 2131232168;
			
			// aapt resource value: 2131232169
			public const int timer_help = 2131232169;
			
			// aapt resource value: 2131232170
			public const int timerpic = 2131232170;
			
			// aapt resource value: 2131232171
			public const int timeslabel = 2131232171;
			
			// aapt resource value: 2131232172
			public const int timetext = 2131232172;
			
			// aapt resource value: 2131232173
			public const int title = 2131232173;
			
			// aapt resource value: 2131232174
			public const int titleDividerNoCustom = 2131232174;
			
			// aapt resource value: 2131232175
			public const int title_template = 2131232175;
			
			// aapt resource value: 2131232176
			public const int toggle = 2131232176;
			
			// aapt resource value: 2131232177
			public const int top = 2131232177;
			
			// aapt resource value: 2131232178
			public const int topPanel = 2131232178;
			
			// aapt resource value: 2131232179
			public const int touch_outside = 2131232179;
			
			// aapt resource value: 2131232180
			public const int transitionToEnd = 2131232180;
			
			// aapt resource value: 2131232181
			public const int transitionToStart = 2131232181;
			
			// aapt resource value: 2131232182
			public const int transition_current_scene = 2131232182;
			
			// aapt resource value: 2131232183
			public const int transition_layout_save = 2131232183;
			
			// aapt resource value: 2131232184
			public const int transition_position = 2131232184;
			
			// aapt resource value: 2131232185
			public const int transition_scene_layoutid_cache = 2131232185;
			
			// aapt resource value: 2131232186
			public const int transition_transform = 2131232186;
			
			// aapt resource value: 2131232187
			public const int triangle = 2131232187;
			
			// aapt resource value: 2131232188
			public const int @unchecked = 2131232188;
			
			// aapt resource value: 2131232189
			public const int uniform = 2131232189;
			
			// aapt resource value: 2131232190
			public const int unlabeled = 2131232190;
			
			// aapt resource value: 2131232191
			public const int up = 2131232191;
			
			// aapt resource value: 2131232192
			public const int useLogo = 2131232192;
			
			// aapt resource value: 2131232193
			public const int vcube_help = 2131232193;
			
			// aapt resource value: 2131232194
			public const int vcube_popupmenu = 2131232194;
			
			// aapt resource value: 2131232195
			public const int vcubepic = 2131232195;
			
			// aapt resource value: 2131232196
			public const int view1 = 2131232196;
			
			// aapt resource value: 2131232197
			public const int view_offset_helper = 2131232197;
			
			// aapt resource value: 2131232198
			public const int view_tree_lifecycle_owner = 2131232198;
			
			// aapt resource value: 2131232199
			public const int view_tree_saved_state_registry_owner = 2131232199;
			
			// aapt resource value: 2131232200
			public const int view_tree_view_model_store_owner = 2131232200;
			
			// aapt resource value: 2131232201
			public const int visible = 2131232201;
			
			// aapt resource value: 2131232202
			public const int visible_removing_fragment_view_tag = 2131232202;
			
			// aapt resource value: 2131232203
			public const int wBottomFace = 2131232203;
			
			// aapt resource value: 2131232204
			public const int wLayer1 = 2131232204;
			
			// aapt resource value: 2131232205
			public const int wLayer2 = 2131232205;
			
			// aapt resource value: 2131232206
			public const int wLayer3 = 2131232206;
			
			// aapt resource value: 2131232207
			public const int wLeftFace = 2131232207;
			
			// aapt resource value: 2131232208
			public const int wPalette = 2131232208;
			
			// aapt resource value: 2131232209
			public const int wRightFace = 2131232209;
			
			// aapt resource value: 2131232210
			public const int wTopFace = 2131232210;
			
			// aapt resource value: 2131232211
			public const int wide = 2131232211;
			
			// aapt resource value: 2131232212
			public const int withText = 2131232212;
			
			// aapt resource value: 2131232213
			public const int withinBounds = 2131232213;
			
			// aapt resource value: 2131232214
			public const int wrap = 2131232214;
			
			// aapt resource value: 2131232215
			public const int wrap_content = 2131232215;
			
			// aapt resource value: 2131232216
			public const int yBottomFace = 2131232216;
			
			// aapt resource value: 2131232217
			public const int yLayer1 = 2131232217;
			
			// aapt resource value: 2131232218
			public const int yLayer2 = 2131232218;
			
			// aapt resource value: 2131232219
			public const int yLayer3 = 2131232219;
			
			// aapt resource value: 2131232220
			public const int yLeftFace = 2131232220;
			
			// aapt resource value: 2131232221
			public const int yPalette = 2131232221;
			
			// aapt resource value: 2131232222
			public const int yRightFace = 2131232222;
			
			// aapt resource value: 2131232223
			public const int yTopFace = 2131232223;
			
			// aapt resource value: 2131232224
			public const int zero = 2131232224;
			
			// aapt resource value: 2131232225
			public const int zero_corner_chip = 2131232225;
		}
	}
}
#pragma warning restore 1591
