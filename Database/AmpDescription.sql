-- アンプ記述データベース（Database/AmpDescription.db3 の元）。ビルド時に sqlite3 で .db3 に変換する。
-- 型は Access の型に合わせる: テキスト=TEXT, バイト型=TINYINT(Byte), 整数型=SMALLINT(Int16), 長整数型=INT(Int32)。
-- 末尾の行は "-- <area>: ..." の見出しの節に分ける。

-- ===== スキーマ =====
CREATE TABLE TBL_000_OperationLevel (OperationCode TEXT, OperationName TEXT, Authority TINYINT, DisplayNo TINYINT,
  Engineer TINYINT, Maintenance TINYINT, ParameterBit TEXT, Defualt TINYINT);
CREATE TABLE TBL_000_ParameterClass (No TINYINT, ParameterClassCode TEXT, ParameterClassName TEXT, GeneralParameter TINYINT,
  SystemParameter TINYINT, MotorParameter TINYINT, DirectMode1 TINYINT, DirectMode2 TINYINT, DirectMode3 TINYINT,
  MaintenanceFlag TINYINT, ParamCompare TINYINT);
CREATE TABLE TBL_001_Language (LanguageCode TINYINT, LanguageLocale INT);
CREATE TABLE TBL_800_Version (MakeDate TEXT, Version SMALLINT, Revision SMALLINT);

-- アンプ型式（アドレスは16進テキスト、ByteOrder 0=ビッグ 1=リトルエンディアン）
CREATE TABLE TBL_010_Amp (AmpMainID TEXT, AmpSubID TEXT, PatternCode TEXT, EEPROMFrom TEXT, EEPROMTo TEXT,
  RAMFrom TEXT, RAMTo TEXT, ROMFrom TEXT, ROMTo TEXT, ByteOrder TINYINT);
-- アプリケーション区分/コード -> アドレス（DatabaseConstants.AppDivision / AppCode）
CREATE TABLE TBL_500_SetupApplicationAddress (AmpMainID TEXT, AmpSubID TEXT, AppDivision TEXT, AppCode TEXT, Address INT);
-- アドレス -> パラメータコード（AreaKbn 1=アプリケーション 2=その他）
CREATE TABLE TBL_100_MemoryMap (AmpMainID TEXT, AmpSubID TEXT, Address INT, ParameterCode SMALLINT, AreaKbn TINYINT,
  CheckProperty INT, CombinationAddress INT, DummyAddress INT);
-- パラメータ定義（AmpMainID '' = 全アンプ共通）。LimitLower/LimitUpper/StandardValue は 10進型なら小数点位置込みの10進、16進型なら16進
CREATE TABLE TBL_030_Parameter (PatternCode TEXT, AmpMainID TEXT, ParameterCode SMALLINT, ParameterNo TEXT, DataLen TINYINT,
  DataTypeCode TEXT, PointUnderLen TINYINT, LimitLower TEXT, LimitUpper TEXT, StandardValue TEXT, Unit TEXT, Symbol TEXT,
  MasterCode TEXT, HelpCode SMALLINT, ParameterLevel TEXT, ReadOnlyFlg TEXT,
  EnableControlPosition TINYINT, EnableControlSpeed TINYINT, EnableControlTorque TINYINT);
-- 名称（Division 1=テーブル 2=ヘルプ 3=パラメータ 4=グループ; AmpMainID '' = 共通）
CREATE TABLE TBL_901_DataName (Division TINYINT, PatternCode TEXT, AmpMainID TEXT, KanriID SMALLINT, SubID TEXT,
  LanguageCode TINYINT, NameString TEXT);
CREATE TABLE TBL_902_HelpImage (PatternCode TEXT, AmpMainID TEXT, HelpCode SMALLINT, LanguageCode TINYINT, HelpImage BLOB);
-- テーブル項目（Code = 2文字16進の連結, Symbol = タブ区切り）
CREATE TABLE TBL_022_TableItem (PatternCode TEXT, AmpMainID TEXT, KanriID SMALLINT, Code TEXT, Symbol TEXT);
CREATE TABLE TBL_021_MolecDenom (PatternCode TEXT, AmpMainID TEXT, MasterCode SMALLINT, Condition TEXT);
CREATE TABLE TBL_025_StatusRamp (PatternCode TEXT, AmpMainID TEXT, No SMALLINT,
  Bit0Ramp TINYINT, Bit0Symbol TEXT, Bit1Ramp TINYINT, Bit1Symbol TEXT, Bit2Ramp TINYINT, Bit2Symbol TEXT,
  Bit3Ramp TINYINT, Bit3Symbol TEXT, Bit4Ramp TINYINT, Bit4Symbol TEXT, Bit5Ramp TINYINT, Bit5Symbol TEXT,
  Bit6Ramp TINYINT, Bit6Symbol TEXT, Bit7Ramp TINYINT, Bit7Symbol TEXT);
CREATE TABLE TBL_120_RelationDisableValue (AmpMainID TEXT, AmpSubID TEXT, ParentParameterAddress INT,
  ChildParameterAddress INT, DisableParameterValue TEXT);
CREATE TABLE TBL_121_AmpTableItemValue (AmpMainID TEXT, AmpSubID TEXT, TableKanriID SMALLINT, TableValue TEXT);
CREATE TABLE TBL_122_ParentTableItemValue (AmpMainID TEXT, AmpSubID TEXT, ParentAddress INT, ParentValue TEXT,
  Address INT, ChildKanriID SMALLINT, ChildValue TEXT, ChildTableItemValue TEXT);
CREATE TABLE TBL_123_AmpTableItemInit (AmpMainID TEXT, AmpSubID TEXT, ParentParameterAddress INT, ParentParameterValue TEXT,
  ChildParameterAddress INT, ChildParameterValue TEXT);
-- グループ（アドレス -> グループ番号とグループ内番号）と名称
CREATE TABLE TBL_200_Group (AmpMainID TEXT, AmpSubID TEXT, Address INT, GroupID TINYINT, GroupParamID TINYINT);
CREATE TABLE TBL_200_GroupName (AmpMainID TEXT, AmpSubID TEXT, GroupID TINYINT, LanguageCode TINYINT, GroupName TEXT);
-- 選択可能なチャンネル（ListDivision "161" トレース / "171" スクロール / "191" ドライブレコーダ）
CREATE TABLE TBL_400_AddressList (AmpMainID TEXT, AmpSubID TEXT, ListDivision TEXT, ParamID TINYINT, Address INT);
-- パラメータ変換
CREATE TABLE TBL_050_ConversionMap (DestAmpMainID TEXT, DestAmpSubID TEXT, SrcAmpMainID TEXT, SrcAmpSubID TEXT,
  Address TEXT, ConversionType TINYINT, ConditionID INT, CharacteristicType TINYINT, DefaultConversionType TINYINT,
  DefaultConditionID INT, DefaultValue TEXT);
CREATE TABLE TBL_051_ConversionConditionType1 (ConditionID INT, Address TEXT);
CREATE TABLE TBL_052_ConversionConditionType2 (ConditionID INT, Address TEXT, Mask TEXT, Operator TINYINT, Operand TEXT);
CREATE TABLE TBL_053_ConversionConditionType3 (ConditionID INT, Priority TINYINT, Address TEXT, Operator1 TINYINT,
  Operand1 TEXT, Operator2 TINYINT, Operand2 TEXT, EndPointID TINYINT, Value TEXT);
CREATE TABLE TBL_054_ConversionConditionType4 (ConditionID INT, Priority TINYINT, Address TEXT, Operator1 TINYINT,
  Operand1 TEXT, Operator2 TINYINT, Operand2 TEXT, ConversionType TINYINT, ChainingConditionID INT);
CREATE TABLE TBL_055_ConversionConditionType5 (ConditionID INT, Address TEXT, Position TINYINT);

-- ===== 共通の行 =====
INSERT INTO TBL_000_OperationLevel VALUES ('01', 'User', 0, 1, 0, 0, '10', 1);
INSERT INTO TBL_000_OperationLevel VALUES ('02', 'Engineer', 1, 1, 1, 0, '11', NULL);
INSERT INTO TBL_000_OperationLevel VALUES ('03', 'Maintenance', 2, 1, 1, 1, '111', NULL);
INSERT INTO TBL_000_ParameterClass VALUES (1, '1', 'General', 1, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO TBL_000_ParameterClass VALUES (2, '2', 'System', 0, 1, 0, 0, 0, 0, 0, 1);
INSERT INTO TBL_000_ParameterClass VALUES (3, '3', 'Maintenance', 0, 0, 0, 0, 0, 0, 1, 0);
INSERT INTO TBL_001_Language VALUES (1, 1033);
INSERT INTO TBL_001_Language VALUES (2, 1041);
INSERT INTO TBL_800_Version VALUES ('2026-01-01', 1, 0);

-- ===== アンプ 0096/0001（スタンドインが報告する "00960001"）=====
-- EEPROM(NV) 0000-03FF: パラメータ, RAM 1000-1FFF, ROM 2000-2FFF: アンプ情報
INSERT INTO TBL_010_Amp VALUES ('0096', '0001', '01', '0000', '03FF', '1000', '1FFF', '2000', '2FFF', 0);

-- アンプ情報 (AppDivision 100): 型式・機番は "30"(テキスト, DataLen = 文字数), モジュールVer. は1バイト x 6
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '010', 8192);  -- 2000 アンプ型式
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '011', 8208);  -- 2010 アンプ機番
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '020', 8224);  -- 2020 モータ型式
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '021', 8240);  -- 2030 モータ機番
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '030', 8256);  -- 2040 ソフトウェアVer.
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '100', '040', 8264);  -- 2048 モジュールVer.

INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8192, 101, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8208, 102, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8224, 103, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8240, 104, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8256, 105, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8264, 106, 2, NULL, NULL, NULL);

-- パラメータ (EEPROM, AreaKbn 1)
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 0, 1, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 2, 2, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 4, 3, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 6, 4, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8, 5, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 10, 6, 1, NULL, NULL, NULL);

-- PatternCode, AmpMainID, ParameterCode, ParameterNo, DataLen, DataTypeCode, PointUnderLen, LimitLower, LimitUpper,
-- StandardValue, Unit, Symbol, MasterCode, HelpCode, ParameterLevel, ReadOnlyFlg, EnableControlPosition/Speed/Torque
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1, '01', 2, '02', 0, '1', '3000', '30', '1/s', 'KP1', NULL, NULL, '1', '0', 1, 0, 0);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 2, '02', 2, '02', 0, '1', '2000', '50', 'Hz', 'KVP1', NULL, NULL, '1', '0', 1, 1, 0);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3, '03', 2, '02', 1, '0.5', '1000.0', '20.0', 'ms', 'TVI1', NULL, NULL, '1', '0', 1, 1, 0);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4, '04', 2, '02', 0, '0', '5000', '600', 'Hz', 'TCFIL1', NULL, NULL, '1', '0', 1, 1, 1);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5, '05', 2, '01', 0, '-1000', '1000', '0', 'mV', 'AOFS', NULL, NULL, '2', '0', 1, 1, 1);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6, '06', 2, '04', 0, '0000', 'FFFF', '0000', NULL, 'FUNC', NULL, NULL, '2', '0', 1, 1, 1);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 101, NULL, 16, '30', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 102, NULL, 16, '30', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 103, NULL, 16, '30', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 104, NULL, 16, '30', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 105, NULL, 5, '30', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 106, NULL, 1, '04', NULL, '00', 'FF', NULL, NULL, NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);

-- パラメータ名称 (Division 3, KanriID = ParameterCode, 英語 LanguageCode 1)
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1, '00', 1, 'Position loop gain');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 2, '00', 1, 'Speed loop proportional gain');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3, '00', 1, 'Speed loop integral time constant');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4, '00', 1, 'Torque command filter');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5, '00', 1, 'Analog input offset');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6, '00', 1, 'Function select');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 101, '00', 1, 'Amplifier model');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 102, '00', 1, 'Amplifier serial number');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 103, '00', 1, 'Motor model');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 104, '00', 1, 'Motor serial number');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 105, '00', 1, 'Software version');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 106, '00', 1, 'Module version');

-- グループ 01 サーボゲイン / 02 機能
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 0, 1, 0);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 2, 1, 1);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 4, 1, 2);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 6, 1, 3);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 8, 2, 0);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 10, 2, 1);
INSERT INTO TBL_200_GroupName VALUES ('0096', '0001', 1, 1, 'Servo gain');
INSERT INTO TBL_200_GroupName VALUES ('0096', '0001', 2, 1, 'Function');


-- misc: データアップロード（059 SS07000）
-- アップロードできるデータの種類: 105/000 はテーブル型（DataTypeCode 10）で、MasterCode 50 の TBL_121 の値が
-- データ ID（上位 4 ビットが 0 でない ID はメンテナンス用の隠し項目）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '105', '000', 8272);  -- 2050 アップロードデータ種類
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 8272, 107, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 107, NULL, 1, '10', NULL, '00', 'FF', '01', NULL, NULL, '50', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 50, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 50, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 50, '11');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 50, '01', 1, 'Control program');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 50, '02', 1, 'Motor data');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 50, '11', 1, 'Boot program');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 107, '00', 1, 'Upload data type');
-- diag: rows for the monitor (045), alarm history (046), warnings (015), lifespan (004), status history (047), I/O monitor (048)
-- アドレスはスタンドイン（stubs/AmpStandIn/StandInAmplifier.cs）のメモリマップ。F100-F10D はスタンドインが状態を書く
-- 生きた値、それ以外（F10F 以降）はスタンドインの素のメモリ（読み書きのみ、初期値 0）。
CREATE TABLE TBL_130_AlarmSituation (PatternCode TEXT, AmpMainID TEXT, AlarmCode TEXT, No TINYINT, LanguageCode TINYINT, Text TEXT);
CREATE TABLE TBL_131_AlarmCope (PatternCode TEXT, AmpMainID TEXT, AlarmCode TEXT, No TINYINT, LanguageCode TINYINT,
  CauseText TEXT, CorrectText TEXT);
-- 状況（SituationNo）またはサブコード（AlarmSubCode）で除外する処置
CREATE TABLE TBL_132_AlarmCopeDisable (PatternCode TEXT, AmpMainID TEXT, AlarmCode TEXT, SituationNo TINYINT, AlarmSubCode TEXT, CopeNo TINYINT);
-- モニタ項目（区分 20）: スタンドインの位置・速度・トルク・サーボオン・アラーム
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '20', '010', 61696);  -- 00F100
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '20', '020', 61700);  -- 00F104
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '20', '030', 61704);  -- 00F108
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '20', '040', 61708);  -- 00F10C
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '20', '050', 61709);  -- 00F10D
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61696, 201, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61700, 202, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61704, 203, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61708, 204, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61709, 205, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 201, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', 'pulse', 'POS', NULL, 201, '1', '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 202, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', 'pulse/s', 'SPD', NULL, 202, '1', '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 203, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', '%', 'TRQ', NULL, 203, '1', '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 204, NULL, 1, '04', 0, '00', 'FF', '00', '', 'SON', NULL, 204, '1', '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 205, NULL, 1, '10', 0, '00', 'FF', '00', '', 'ALM', '140', 205, '1', '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 201, '00', 1, 'Position of the motor, in encoder pulses.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 201, '00', 1, 'Feedback position');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 202, '00', 1, 'Speed of the motor, in encoder pulses per second.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 202, '00', 1, 'Motor speed');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 203, '00', 1, 'Torque output, in percent of the rated torque.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 203, '00', 1, 'Torque');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 204, '00', 1, '01 while the servo is on.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 204, '00', 1, 'Servo on');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 205, '00', 1, 'Code of the alarm that is occurring; 00 when there is none.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 205, '00', 1, 'Alarm code');
-- アラーム（区分 140、RS2 形式）: コードはスタンドインの現在アラーム。履歴（8 バイト x 8 件）・ポインタ・発生時刻はアラーム時にスタンドインが書く
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '010', 61709);  -- 00F10D
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '020', 61711);  -- 00F10F
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '025', 61712);  -- 00F110
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '030', 61720);  -- 00F118
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '060', 62976);  -- 00F600
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '100', 61716);  -- 00F114
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '141', '000', 61696);  -- 00F100
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '141', '001', 61700);  -- 00F104
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61711, 211, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61712, 212, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61720, 213, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62976, 214, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61716, 215, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 211, NULL, 1, '10', 0, '00', 'FF', '00', '', NULL, '141', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 212, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', 'h', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 213, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 214, NULL, 8, '04', 0, '0000000000000000', 'FFFFFFFFFFFFFFFF', '0000000000000000', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 215, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', 's', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 211, '00', 1, 'Alarm state');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 212, '00', 1, 'Alarm occurrence time');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 213, '00', 1, 'Alarm history pointer');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 214, '00', 1, 'Alarm history');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 215, '00', 1, 'Alarm elapsed time');
-- 警告（区分 145）: 警告バイト1（素のメモリ）と名称テーブル 145
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '145', '000', 61728);  -- 00F120
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '145', '100', 61728);  -- 00F120
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61728, 221, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 221, NULL, 1, '10', 0, '00', 'FF', '00', '', 'WRN1', '145', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 221, '00', 1, 'Warning 1');
-- 寿命予測（区分 146）: 素のメモリ
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '146', '000', 61732);  -- 00F124
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '146', '001', 61736);  -- 00F128
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61732, 231, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61736, 232, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 231, NULL, 4, '02', 0, '0', '4294967295', '0', 'h', 'OPT', NULL, 231, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 232, NULL, 4, '02', 0, '0', '4294967295', '0', 'times', 'RLY', NULL, 232, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 231, '00', 1, 'Total time the amplifier has been powered, in hours.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 231, '00', 1, 'Accumulated operating time');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 232, '00', 1, 'Number of times the inrush current relay has switched.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 232, '00', 1, 'Inrush relay operations');
-- ステータス履歴（区分 410）: 素のメモリ。1 件 = 表示1(1) + 表示2(1) + 表示3(2) バイト
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '000', 62464);  -- 00F400
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '001', 62448);  -- 00F3F0
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '002', 62449);  -- 00F3F1
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '003', 62450);  -- 00F3F2
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '004', 62451);  -- 00F3F3
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '410', '005', 62452);  -- 00F3F4
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62464, 241, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62448, 242, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62449, 243, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62450, 244, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62451, 245, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62452, 246, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 241, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 242, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 243, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 244, NULL, 1, '10', 0, '00', 'FF', '00', '', NULL, '244', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 245, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 246, NULL, 2, '04', 0, '0000', 'FFFF', '0000', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 241, '00', 1, 'Status history start');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 242, '00', 1, 'Latest status history number');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 243, '00', 1, 'Status history count');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 244, '00', 1, 'Event');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 245, '00', 1, 'Status');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 246, '00', 1, 'Elapsed time');
-- I/O モニタ（区分 500 信号、501 機能設定、502 機能状態）: 素のメモリ。強制出力モード中の強制出力の状態（030-031）はスタンドインが選択（040-041）から書く
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '000', 62720);  -- 00F500
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '001', 62721);  -- 00F501
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '010', 62736);  -- 00F510
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '011', 62737);  -- 00F511
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '020', 62752);  -- 00F520
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '021', 62753);  -- 00F521
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '030', 62768);  -- 00F530
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '031', 62769);  -- 00F531
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '040', 62784);  -- 00F540
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '500', '041', 62785);  -- 00F541
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '501', '000', 62800);  -- 00F550
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '501', '001', 62801);  -- 00F551
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '502', '000', 62816);  -- 00F560
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '502', '001', 62817);  -- 00F561
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62720, 251, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62721, 252, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62736, 253, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62737, 254, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62752, 255, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62753, 256, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62768, 257, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62769, 258, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62784, 259, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62785, 260, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62800, 261, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62801, 262, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62816, 263, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62817, 264, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 251, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 252, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 253, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 254, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 255, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 256, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 257, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 258, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 259, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 260, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 261, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', 1, 1, 1);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 262, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', 1, 1, 1);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 263, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 264, NULL, 1, '04', 0, '00', 'FF', '00', '', NULL, NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 251, '00', 1, 'Input 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 252, '00', 1, 'Input 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 253, '00', 1, 'Output 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 254, '00', 1, 'Output 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 255, '00', 1, 'Output condition 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 256, '00', 1, 'Output condition 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 257, '00', 1, 'Forced output state 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 258, '00', 1, 'Forced output state 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 259, '00', 1, 'Forced output select 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 260, '00', 1, 'Forced output select 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 261, '00', 1, 'Function 1 setting');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 262, '00', 1, 'Function 2 setting');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 263, '00', 1, 'Function 1 state');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 264, '00', 1, 'Function 2 state');
-- モニタ項目のグループ（03 モニタ）: モニタ画面はグループ内 ID のある項目を読む
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 61696, 3, 0);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 61700, 3, 1);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 61704, 3, 2);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 61708, 3, 3);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 61709, 3, 4);
INSERT INTO TBL_200_GroupName VALUES ('0096', '0001', 3, 1, 'Monitor');
-- アラームコード（テーブル 140）・アラーム状態（141）・警告ビット（145）の値と名称（区分 1）、表示記号
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 140, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 140, '00', 1, 'No alarm');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 140, '21');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 140, '21', 1, 'Software limit over travel');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 141, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 141, '00', 1, 'Occurred');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 145, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 145, '01', 1, 'Overload warning');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 145, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 145, '02', 1, 'Regeneration overload warning');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 140, '0021', '--' || char(9) || 'AL.21');
-- アラーム 21 の診断（発生状況・原因と処置）
INSERT INTO TBL_130_AlarmSituation VALUES ('01', '', '21', 1, 1, 'Occurred while the motor was moving');
INSERT INTO TBL_130_AlarmSituation VALUES ('01', '', '21', 2, 1, 'Occurred at servo on');
INSERT INTO TBL_131_AlarmCope VALUES ('01', '', '21', 1, 1, 'The position went past the software limit.', 'Move the axis back inside the limits and clear the alarm.');
INSERT INTO TBL_131_AlarmCope VALUES ('01', '', '21', 2, 1, 'The software limit parameters are wrong.', 'Check the software limit settings.');
INSERT INTO TBL_132_AlarmCopeDisable VALUES ('01', '', '21', 2, NULL, 1);
-- paramedit: 機能別パラメータ編集（RS3 形式。区分 215 位置決め状態のインポジション範囲・ニア範囲）
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 12, 7, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 14, 8, 1, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 7, '07', 2, '02', 0, '0', '65535', '100', 'pulse', 'INP', NULL, NULL, '1', '0', 1, 0, 0);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 8, '08', 2, '02', 0, '0', '65535', '500', 'pulse', 'NEAR', NULL, NULL, '1', '0', 1, 0, 0);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 7, '00', 1, 'In-position range');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 8, '00', 1, 'Near range');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '215', '000', 12);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '215', '001', 14);

-- trace: 動作トレース（区分 160 = トレース条件・チャンネル選択・読出しアドレス、一覧 161 = アナログCH 選択パラメータ）。
-- 条件レジスタはスタンドインの素のメモリ E000 台（020 サンプリング基準は小数 3 桁の ms）、CH 選択パラメータはスタンドインのモニタ F100/F104/F108（メモリマップと定義は 150/110-130 モニタの行）、読出しアドレス 120-123 はスタンドインの F000/F004/F008/10000。
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '010', 57344);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57344, 1601, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1601, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1601', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1601, '00', 1, 'Trace mode');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '025', 57346);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57346, 1602, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1602, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1602, '00', 1, 'Sampling cycle');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '070', 57348);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57348, 1603, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1603, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1602', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1603, '00', 1, 'Trigger mode');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '080', 57349);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57349, 1604, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1604, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1603', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1604, '00', 1, 'Trigger channel');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '090', 57352);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57352, 1605, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1605, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1605, '00', 1, 'Trigger level');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '100', 57350);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57350, 1606, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1606, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1604', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1606, '00', 1, 'Trigger slope');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '110', 57356);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57356, 1607, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1607, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1607, '00', 1, 'Trigger position');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '030', 57360);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57360, 1608, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1608, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1608, '00', 1, 'CH1 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '040', 57376);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57376, 1609, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1609, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1609, '00', 1, 'CH1 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '050', 57408);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57408, 1610, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1610, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1610, '00', 1, 'CH1 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '031', 57361);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57361, 1611, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1611, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1611, '00', 1, 'CH2 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '041', 57380);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57380, 1612, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1612, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1612, '00', 1, 'CH2 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '051', 57409);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57409, 1613, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1613, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1613, '00', 1, 'CH2 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '032', 57362);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57362, 1614, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1614, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1614, '00', 1, 'CH3 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '042', 57384);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57384, 1615, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1615, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1615, '00', 1, 'CH3 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '052', 57410);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57410, 1616, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1616, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1616, '00', 1, 'CH3 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '033', 57363);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57363, 1617, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1617, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1617, '00', 1, 'CH4 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '043', 57388);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57388, 1618, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1618, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1618, '00', 1, 'CH4 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '053', 57411);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57411, 1619, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1619, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1619, '00', 1, 'CH4 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '034', 57364);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57364, 1620, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1620, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1620, '00', 1, 'CH5 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '044', 57392);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57392, 1621, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1621, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1621, '00', 1, 'CH5 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '054', 57412);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57412, 1622, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1622, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1622, '00', 1, 'CH5 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '035', 57365);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57365, 1623, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1623, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1608', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1623, '00', 1, 'CH6 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '045', 57396);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57396, 1624, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1624, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1624, '00', 1, 'CH6 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '055', 57413);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57413, 1625, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1625, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1605', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1625, '00', 1, 'CH6 data type');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '036', 57366);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57366, 1626, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1626, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1606', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1626, '00', 1, 'DCH1 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '046', 57440);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57440, 1627, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1627, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1627, '00', 1, 'DCH1 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '060', 57416);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57416, 1628, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1628, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1607', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1628, '00', 1, 'DCH1 bit');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '037', 57367);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57367, 1629, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1629, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1606', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1629, '00', 1, 'DCH2 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '047', 57444);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57444, 1630, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1630, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1630, '00', 1, 'DCH2 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '061', 57417);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57417, 1631, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1631, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1607', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1631, '00', 1, 'DCH2 bit');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '038', 57368);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57368, 1632, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1632, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1606', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1632, '00', 1, 'DCH3 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '048', 57448);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57448, 1633, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1633, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1633, '00', 1, 'DCH3 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '062', 57418);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57418, 1634, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1634, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1607', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1634, '00', 1, 'DCH3 bit');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '039', 57369);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57369, 1635, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1635, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1606', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1635, '00', 1, 'DCH4 select');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '049', 57452);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57452, 1636, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1636, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1636, '00', 1, 'DCH4 address');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '063', 57419);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57419, 1637, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1637, NULL, 1, '04', 0, '00', 'FF', '00', NULL, NULL, '1607', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1637, '00', 1, 'DCH4 bit');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '120', 61440);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61440, 1638, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1638, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1638, '00', 1, 'Trace now index');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '121', 61444);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61444, 1639, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1639, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1639, '00', 1, 'Trace trigger index');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '122', 61448);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61448, 1640, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1640, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1640, '00', 1, 'Trace last index');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '123', 65536);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 65536, 1641, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1641, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, NULL, NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1641, '00', 1, 'Trace buffer');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '00', 1, '256 points');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '01', 1, '512 points');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '02', 1, '1024 points');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '03', 1, '256 points x2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '04');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '04', 1, '512 points x2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1601, '05');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1601, '05', 1, '1024 points x2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1602, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1602, '00', 1, 'Auto');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1602, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1602, '01', 1, 'Normal');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1602, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1602, '02', 1, 'Single');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '00', 1, 'CH1');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '01', 1, 'CH2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '02', 1, 'CH3');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '03', 1, 'CH4');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '04');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '04', 1, 'CH5');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '05');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '05', 1, 'CH6');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '80');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '80', 1, 'DCH1');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '81');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '81', 1, 'DCH2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '82');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '82', 1, 'DCH3');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1603, '83');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1603, '83', 1, 'DCH4');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1604, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1604, '00', 1, 'Rising');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1604, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1604, '01', 1, 'Falling');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1604, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1604, '02', 1, 'Both');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '01', 1, '8-bit unsigned');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '02', 1, '8-bit signed');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '03', 1, '16-bit unsigned');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '04');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '04', 1, '16-bit signed');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '05');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '05', 1, '32-bit unsigned');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1605, '06');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1605, '06', 1, '32-bit signed');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1606, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1606, '00', 1, 'Servo ON');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1606, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1606, '01', 1, 'In position');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1606, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1606, '02', 1, 'Alarm');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '00', 1, 'Bit 0');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '01', 1, 'Bit 1');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '02', 1, 'Bit 2');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '03', 1, 'Bit 3');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '04');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '04', 1, 'Bit 4');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '05');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '05', 1, 'Bit 5');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '06');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '06', 1, 'Bit 6');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1607, '07');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1607, '07', 1, 'Bit 7');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1608, '00');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1608, '00', 1, 'Position');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1608, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1608, '01', 1, 'Speed');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1608, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1608, '02', 1, 'Torque');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 1606, '000102', 'SON	INP	ALM');
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '161', 0, 61696);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '161', 1, 61700);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '161', 2, 61704);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '160', '020', 57424);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 57424, 1648, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1648, NULL, 2, '02', 3, '0', '65.535', '1.000', 'ms', 'SMPBASE', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1648, '00', 1, 'Sampling base');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 1608, '000102', 'POS	SPD	TRQ');
-- trial: rows for the test operation (application addresses at F300-F33F, outside the EEPROM/RAM parameter ranges) (AppDivision 150), auto tuning (151/152/154) and offset adjustment (153) jobs
-- 150/010 終了時アラーム（テーブル型 "10", 管理ID 1501）: F300
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '010', 62208);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62208, 1501, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1501, NULL, 1, '10', 0, '00', '01', '00', NULL, 'ENDALM', '1501', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1501, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1501, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1501, '00', 1, 'No alarm at end');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1501, '01', 1, 'Alarm at end');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1501, '00', 1, 'Alarm at end of test operation');
-- 150/110-130 モニタ: スタンドインの位置・速度・トルク（F100/F104/F108, 4 バイト符号付き。メモリマップはモニタ項目の 201-203）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '110', 61696);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '120', 61700);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '130', 61704);
-- 153 制御調整用定数: 100/200 速度・トルク指令オフセット（F310/F312）、101/201 そのモニタ（F314/F316）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '153', '100', 62224);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '153', '200', 62226);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '153', '101', 62228);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '153', '201', 62230);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62224, 1531, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62226, 1532, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62228, 1533, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62230, 1534, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1531, NULL, 2, '01', 0, '-1000', '1000', '0', 'mV', 'VOFS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1532, NULL, 2, '01', 0, '-1000', '1000', '0', 'mV', 'TOFS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1533, NULL, 2, '01', 0, '-1000', '1000', '0', 'mV', 'VMON', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1534, NULL, 2, '01', 0, '-1000', '1000', '0', 'mV', 'TMON', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1531, '00', 1, 'Speed command offset');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1532, '00', 1, 'Torque command offset');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1533, '00', 1, 'Speed command input');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1534, '00', 1, 'Torque command input');
-- 150/060 保持ブレーキの状態（スタンドインの F10E, 01 開放, 02 締結。テーブル型 "10", 管理ID 1506）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '060', 61710);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61710, 1506, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1506, NULL, 1, '10', 0, '01', '02', '02', NULL, 'BRKST', '1506', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1506, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1506, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1506, '01', 1, 'Released');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1506, '02', 1, 'Locked');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1506, '00', 1, 'Holding brake state');
-- 150/510 エンコーダのボーレート、511 その保守用の行（テーブル型 "10", 管理ID 1507。書き込み先はスタンドインの素のメモリ F302/F303）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '510', 62210);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '511', 62211);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62210, 1507, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62211, 1508, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1507, NULL, 1, '10', 0, '00', '01', '01', NULL, 'ENCBR', '1507', 1507, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1508, NULL, 1, '10', 0, '00', '01', '01', NULL, 'ENCBR2', '1507', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1507, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1507, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1507, '00', 1, '2.5 Mbps');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1507, '01', 1, '4 Mbps');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 1507, '00', 1, 'The amplifier switches the encoder to this baud rate when the setting is executed.');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1507, '00', 1, 'Encoder baud rate');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1508, '00', 1, 'Encoder baud rate (maintenance)');
-- 152 オートチューニング結果保存: 010 チューニングモード, 011 特徴, 020 書き込み先, 021 応答性（F320-F324）,
-- 030/031 解析結果のモニタ（151/220 トルクフィルタ F336・151/210 ノッチ F330）、040/041 その保存先（TCFIL1・ノッチフィルタ F332）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '010', 62240);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '011', 62241);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '020', 62242);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '021', 62244);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '030', 62262);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '031', 62256);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '040', 6);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '041', 62258);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62240, 1521, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62241, 1522, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62242, 1523, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62244, 1524, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1521, NULL, 1, '10', 0, '00', '01', '00', NULL, 'TUNMODE', '1521', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1522, NULL, 1, '10', 0, '00', '01', '00', NULL, 'TUNCHAR', '1522', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1523, NULL, 1, '10', 0, '00', '01', '00', NULL, 'TUNSAVE', '1523', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1524, NULL, 2, '02', 0, '1', '30', '10', NULL, 'TUNRESP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1521, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1521, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1522, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1522, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1523, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1523, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1521, '00', 1, 'Auto');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1521, '01', 1, 'Manual');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1522, '00', 1, 'Standard');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1522, '01', 1, 'High response');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1523, '00', 1, 'Gain set 1');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1523, '01', 1, 'Gain set 2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1521, '00', 1, 'Tuning mode');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1522, '00', 1, 'Tuning characteristic');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1523, '00', 1, 'Save to');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1524, '00', 1, 'Response');
-- 154 適応フィルタ: 000 ノッチ周波数のモニタ（F330）、020 その保存先（F332）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '154', '000', 62256);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '154', '020', 62258);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62256, 1541, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62258, 1542, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1541, NULL, 2, '02', 0, '0', '5000', '0', 'Hz', 'ANFMON', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1542, NULL, 2, '02', 0, '0', '5000', '5000', 'Hz', 'NFFRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1541, '00', 1, 'Adaptive notch frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1542, '00', 1, 'Notch filter frequency');
-- 151 自動調整: 110 自動ノッチ・120 自動周波数特性の掃引の上限（F338/F33A）、210 自動ノッチの結果（適応ノッチのモニタ F330）、
-- 220 高周波振動抑制（自動周波数特性）の結果: トルクフィルタの周波数 = 機械の -3 dB 帯域（F336）。結果はスタンドインが掃引して書く
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '151', '110', 62264);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '151', '120', 62266);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '151', '210', 62256);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '151', '220', 62262);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62264, 1511, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62266, 1512, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62262, 1513, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1511, NULL, 2, '02', 0, '100', '5000', '2000', 'Hz', 'NSRCHUP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1512, NULL, 2, '02', 0, '100', '5000', '2000', 'Hz', 'FANAUP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1513, NULL, 2, '02', 0, '0', '5000', '0', 'Hz', 'TCFMON', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1511, '00', 1, 'Notch search upper frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1512, '00', 1, 'Analysis upper frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1513, '00', 1, 'Torque filter frequency');

-- motor: モータ組合せ（042 パラメータ設定のモータパラメータページ）。モータファイルの値（2 bytes ずつ）が 0100 から入るモータパラメータ領域
-- 0100-0113 の中にあり、モータファイルの書き込みで変わる: 0102 モータクラスコード、0104 モータコード、0106 モータ型式（"30" 13 文字）、0113 モータパラメータ 2。
-- パラメータ変換では 0100 と同じくアンプの値（モータファイルを選べばその値）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '110', '200', 262);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '110', '210', 258);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '110', '220', 260);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 258, 1103, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 260, 1104, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262, 1105, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 275, 1106, 1, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1103, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, 'MOTCLS', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1104, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, 'MOTCOD', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1105, NULL, 13, '30', NULL, NULL, NULL, NULL, NULL, 'MOTTYP', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1106, NULL, 1, '04', 0, '00', 'FF', '00', NULL, 'MOTPRM2', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1103, '00', 1, 'Motor class code');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1104, '00', 1, 'Motor code');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1105, '00', 1, 'Motor type');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1106, '00', 1, 'Motor parameter 2');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '102', 1, NULL, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '104', 1, NULL, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '106', 1, NULL, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '113', 1, NULL, 1, 6, NULL, '');

-- conv: パラメータ変換（SS02100/SS00200）。スタンドインの型式 0096/0001 から同じ型式への変換マップと、その変換条件。
-- 条件表の Address は 16進テキストで、"," 区切りの項目に「変換先アンプID:」「パターンコード:」を付けて機種ごとに分けられる
-- （DSConversion.DecomposeString）。ConversionType: 1 アンプの値, 2 ファイルの値, 3 演算, 4 ファイル値の条件, 5 条件で変換方法,
-- 6 デフォルト値, 7 アンプ値の条件, 8 ビット位置。CharacteristicType: 1 通常, 2 機種間の差異。
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '110', '400', 256);  -- 0100 モータパラメータ先頭（EEPROM のパラメータ、変換ではモータファイルの値が入る）
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 256, 1101, 1, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1101, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, 'MOTPRM', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1101, '00', 1, 'Motor parameter head');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '0', 2, 1, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '2', 3, 2, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '4', 4, 3, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '6', 5, 4, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '8', 6, NULL, 2, 6, NULL, '-5');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'A', 8, 6, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'C', 7, NULL, 1, 6, 7, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'E', 1, NULL, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '100', 1, NULL, 1, 6, NULL, '');
INSERT INTO TBL_051_ConversionConditionType1 VALUES (1, '0');
INSERT INTO TBL_051_ConversionConditionType1 VALUES (5, '6');
INSERT INTO TBL_052_ConversionConditionType2 VALUES (2, '00960002:8,2', 'FFFF', 3, '2');
INSERT INTO TBL_053_ConversionConditionType3 VALUES (3, 1, '4', 3, '100.0', 0, NULL, 1, '100.0');
INSERT INTO TBL_053_ConversionConditionType3 VALUES (3, 2, '4', 0, NULL, 0, NULL, 2, NULL);
INSERT INTO TBL_053_ConversionConditionType3 VALUES (7, 1, '0', 2, '50', 0, NULL, 1, '200');
INSERT INTO TBL_053_ConversionConditionType3 VALUES (7, 2, '0', 0, NULL, 0, NULL, 1, '100');
INSERT INTO TBL_054_ConversionConditionType4 VALUES (4, 1, 'A', 1, '0000', 0, NULL, 2, 5);
INSERT INTO TBL_054_ConversionConditionType4 VALUES (4, 2, 'A', 0, NULL, 0, NULL, 1, NULL);
INSERT INTO TBL_055_ConversionConditionType5 VALUES (6, '01:A,00960001:A', 3);

-- scroll: 動作スクロール（AppDivision 170）のチャネル条件。F340-F36F（テスト運転の F300-F33F の後）
-- 030-032 アナログCH1-3 の選択パラメータ（表 1700: 171 リストの ParamID、FF = アドレス指定）: F340-F342
-- 033-035 デジタルCH1-3 の選択信号（表 1701）: F343-F345
-- 040-045 CH のアドレス指定（4 バイト）: F348-F35C
-- 050-052 アナログCH のデータ型（表 1702 = BytesLength）、060-062 デジタルCH のビット位置（表 1703）: F360-F365
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '030', 62272);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '031', 62273);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '032', 62274);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '033', 62275);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '034', 62276);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '035', 62277);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '040', 62280);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '041', 62284);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '042', 62288);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '043', 62292);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '044', 62296);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '045', 62300);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '050', 62304);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '051', 62305);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '052', 62306);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '060', 62307);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '061', 62308);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '170', '062', 62309);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62272, 1700, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62273, 1700, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62274, 1700, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62275, 1701, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62276, 1701, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62277, 1701, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62280, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62284, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62288, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62292, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62296, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62300, 1704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62304, 1702, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62305, 1702, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62306, 1702, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62307, 1703, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62308, 1703, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62309, 1703, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1700, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'SCRSEL', '1700', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1701, NULL, 1, '10', 0, '00', '02', '00', NULL, 'SCRDSEL', '1701', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1702, NULL, 1, '10', 0, '01', '0A', '06', NULL, 'SCRTYPE', '1702', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1703, NULL, 1, '10', 0, '00', '07', '00', NULL, 'SCRBIT', '1703', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1704, NULL, 4, '03', 0, '00000000', 'FFFFFFFF', '00000000', NULL, 'SCRADDR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1700, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1700, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1700, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1700, 'FF');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1701, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1701, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1701, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1702, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1702, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1702, '06');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1702, '08');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1703, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1703, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1703, '02');
-- デジタル信号の記号（TBL_022: Code は値の並び、Symbol はタブ区切り）
INSERT INTO TBL_022_TableItem VALUES ('01', '', 1701, '000102', 'SON' || char(9) || 'MOVE' || char(9) || 'ALM');
-- データ型・ビット位置の記号（アドレス指定 CH の条件表示「アドレス[値:記号:名称]」に使う）
INSERT INTO TBL_022_TableItem VALUES ('01', '', 1702, '02040608', 'S8' || char(9) || 'S16' || char(9) || 'S32' || char(9) || 'S64');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 1703, '000102', 'BIT0' || char(9) || 'BIT1' || char(9) || 'BIT2');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1700, '00', 1, 'Scroll analog channel select');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1701, '00', 1, 'Scroll digital channel select');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1702, '00', 1, 'Scroll analog data type');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1703, '00', 1, 'Scroll digital bit position');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1704, '00', 1, 'Scroll channel address');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1700, '00', 1, 'Position');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1700, '01', 1, 'Speed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1700, '02', 1, 'Torque');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1700, 'FF', 1, 'Address');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1701, '00', 1, 'Servo ON');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1701, '01', 1, 'Moving');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1701, '02', 1, 'Alarm');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1702, '02', 1, '1 byte signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1702, '04', 1, '2 bytes signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1702, '06', 1, '4 bytes signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1702, '08', 1, '8 bytes signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1703, '00', 1, 'Bit 0');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1703, '01', 1, 'Bit 1');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1703, '02', 1, 'Bit 2');
-- 171 スクロールで選べるアナログ量: ParamID 0-2 = スタンドインの位置・速度・トルク（trial の F100/F104/F108 の行）
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '171', 0, 61696);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '171', 1, 61700);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '171', 2, 61704);
-- sysana: システム解析（057 SS06300）の標準測定（A6 型32 システム同定）。区分 180 のアドレスはスタンドインの F7A0-F7AB と波形バッファ 50000
-- 000 測定モード, 001 実行種別, 010 サンプリング周期（0.0001 ms 単位）, 020 加振トルク, 025 周波数レンジ（テーブル型, 管理ID 5705）,
-- 030 測定回数, 050 波形バッファ先頭, 060 トリガポイント, 065 トリガ前表示範囲, 040-043 モニタする制御ループパラメータ:
-- 040 ループ周期（スタンドインの制御周期 = トレースのサンプリング基準 E050）, 041-043 KP1・KVP1・TVI1（EEPROM 0-4）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '000', 63397);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '001', 63399);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '010', 63392);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '020', 63394);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '025', 63396);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '030', 63398);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '050', 327680);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '060', 63400);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '065', 63402);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '040', 57424);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '041', 0);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '042', 2);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '180', '043', 4);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63392, 5701, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63394, 5702, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63396, 5705, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63397, 5700, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63398, 5703, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63399, 5704, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63400, 5706, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63402, 5707, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5700, NULL, 1, '02', 0, '0', '3', '0', '-', 'SAMODE', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5701, NULL, 2, '02', 4, '0.0001', '6.5535', '0.0625', 'ms', 'SACYC', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5702, NULL, 2, '01', 0, '1', '100', '10', '%', 'SATRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5703, NULL, 1, '02', 0, '0', '10', '0', '-', 'SACNT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5704, NULL, 1, '02', 0, '0', '3', '0', '-', 'SAEXEC', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5705, NULL, 1, '10', 0, '00', '03', '00', '-', 'SAFRQ', '5705', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5706, NULL, 2, '02', 0, '0', '2047', '0', 'pt', 'SATRG', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5707, NULL, 2, '02', 0, '0', '2047', '0', 'pt', 'SABTRG', NULL, NULL, NULL, '1', NULL, NULL, NULL);
-- 180/050 波形バッファ先頭（点ごとに 4 バイト x 2）
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 327680, 5708, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5708, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, 'SABUF', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5708, '00', 1, 'Waveform buffer');
-- 180/500-549 拡張ループモニタの各行（最大 50 行）のデータ型の選択肢: トレースのデータ型（管理 ID 5840、F160）の表を使う
WITH RECURSIVE n(c) AS (SELECT 500 UNION ALL SELECT c + 1 FROM n WHERE c < 549)
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) SELECT '0096', '0001', '180', c, 64352 FROM n;
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5705, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5705, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5705, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5705, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5705, '00', 1, 'Up to 8000 Hz');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5705, '01', 1, 'Up to 4000 Hz');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5705, '02', 1, 'Up to 2000 Hz');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5705, '03', 1, 'Up to 1000 Hz');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5700, '00', 1, 'Measurement mode');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5701, '00', 1, 'Sampling cycle');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5702, '00', 1, 'Excitation torque');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5703, '00', 1, 'Measurement count');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5704, '00', 1, 'Execution type');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5705, '00', 1, 'Frequency range');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5706, '00', 1, 'Trigger point');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5707, '00', 1, 'Points before trigger');
-- 拡張ループモニタで選べる制御ループパラメータ（DSSysanaInfo.LoadTBL_EXTLoopMonitorInfoDataTable）
CREATE TABLE TBL_EXTLoopMonitorInfo (AmpMainID TEXT, AmpSubID TEXT, GroupID TINYINT, ParamID TINYINT, Address INT,
  DataLen TINYINT, DataTypeCode TEXT, PointUnderLen TINYINT, MasterCode TEXT, DisplayGroupName TEXT, DisplayParamName TEXT,
  Symbol TEXT, Unit TEXT, IsEnable TINYINT);
INSERT INTO TBL_EXTLoopMonitorInfo VALUES ('0096', '0001', 1, 0, 0, 2, '02', 0, NULL, 'Servo gain', 'Position loop gain', 'KP1', '1/s', 1);
INSERT INTO TBL_EXTLoopMonitorInfo VALUES ('0096', '0001', 1, 1, 2, 2, '02', 0, NULL, 'Servo gain', 'Speed loop proportional gain', 'KVP1', 'Hz', 1);
INSERT INTO TBL_EXTLoopMonitorInfo VALUES ('0096', '0001', 1, 2, 4, 2, '02', 1, NULL, 'Servo gain', 'Speed loop integral time constant', 'TVI1', 'ms', 1);
INSERT INTO TBL_EXTLoopMonitorInfo VALUES ('0096', '0001', 1, 3, 6, 2, '02', 0, NULL, 'Servo gain', 'Torque command filter', 'TCFIL1', 'Hz', 1);

-- tune41: 推奨値導出チューニング（041 SS01062）の実行可否判定が読む区分 610 の行（FA00-FA06、パラメータコード 4100-4104）。
-- 000 制御指令記憶機能設定・001 モード選択はテーブル型（MasterCode 必須）、020/030/040 は JOG 条件（2 バイト）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '610', '000', 64000);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '610', '001', 64001);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '610', '020', 64002);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '610', '030', 64004);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '610', '040', 64006);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64000, 4100, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64001, 4101, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64002, 4102, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64004, 4103, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64006, 4104, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4100, NULL, 1, '10', 0, '00', '01', '00', '-', 'CMDMEM', '4100', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4101, NULL, 1, '10', 0, '00', '01', '00', '-', 'PTMODE', '4101', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4102, NULL, 2, '02', 0, '0', '10000', '100', 'r/min', 'JOGSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4103, NULL, 2, '02', 0, '0', '10000', '100', 'ms', 'JOGACC', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4104, NULL, 2, '02', 0, '0', '10000', '1000', 'pulse', 'JOGDST', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 4100, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 4100, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 4101, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 4101, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 4100, '00', 1, 'Command memory off');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 4100, '01', 1, 'Command memory on');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 4101, '00', 1, 'Mode 0');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 4101, '01', 1, 'Mode 1');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4100, '00', 1, 'Command memory function');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4101, '00', 1, 'Tuning mode');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4102, '00', 1, 'JOG speed');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4103, '00', 1, 'JOG acceleration time');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4104, '00', 1, 'JOG distance');
-- drec: ドライブレコーダ（058 SS06400）。AppDivision 190 の記録条件 FB00-FB6F、140/112 アラームコード表 FB78、エリア1の条件の写し FB80-FBF6
-- （116 = 写しの先頭、200-235 は 011-049 の写し、250-252 トリガ位置・前後点数、148 最新エリア）、132 履歴情報 FC00-FC0F、100 記録データ 20000-（最大 8 KB）。
-- パラメータコード 5801-5860（表型の管理ID も同じ番号）。記録できるアナログは TBL_400 の 191（スタンドインの位置・速度・トルク）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '001', 64256);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '011', 64272);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '012', 64274);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '013', 64275);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '014', 64276);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '015', 64278);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '016', 64280);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '020', 64288);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '021', 64289);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '022', 64290);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '023', 64291);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '024', 64292);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '025', 64293);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '026', 64294);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '027', 64295);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '028', 64296);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '029', 64297);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '030', 64304);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '031', 64308);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '032', 64312);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '033', 64316);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '034', 64320);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '035', 64324);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '036', 64328);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '037', 64332);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '038', 64336);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '039', 64340);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '040', 64352);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '041', 64353);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '042', 64354);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '043', 64355);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '044', 64356);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '045', 64357);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '046', 64358);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '047', 64359);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '048', 64360);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '049', 64361);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '116', 64400);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '200', 64400);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '201', 64402);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '202', 64403);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '203', 64404);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '204', 64406);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '205', 64408);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '206', 64416);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '207', 64417);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '208', 64418);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '209', 64419);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '210', 64420);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '211', 64421);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '212', 64422);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '213', 64423);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '214', 64424);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '215', 64425);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '216', 64432);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '217', 64436);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '218', 64440);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '219', 64444);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '220', 64448);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '221', 64452);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '222', 64456);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '223', 64460);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '224', 64464);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '225', 64468);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '226', 64480);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '227', 64481);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '228', 64482);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '229', 64483);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '230', 64484);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '231', 64485);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '232', 64486);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '233', 64487);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '234', 64488);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '235', 64489);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '250', 64496);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '251', 64498);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '252', 64500);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '148', 64502);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '132', 64512);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '100', 131072);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '112', 64376);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64256, 5801, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64272, 5811, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64274, 5812, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64275, 5813, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64276, 5814, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64278, 5815, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64280, 5816, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64288, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64289, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64290, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64291, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64292, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64293, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64294, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64295, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64296, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64297, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64304, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64308, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64312, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64316, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64320, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64324, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64328, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64332, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64336, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64340, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64352, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64353, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64354, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64355, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64356, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64357, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64358, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64359, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64360, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64361, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64376, 5860, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64400, 5811, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64402, 5812, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64403, 5813, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64404, 5814, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64406, 5815, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64408, 5816, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64416, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64417, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64418, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64419, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64420, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64421, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64422, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64423, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64424, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64425, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64432, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64436, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64440, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64444, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64448, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64452, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64456, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64460, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64464, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64468, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64480, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64481, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64482, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64483, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64484, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64485, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64486, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64487, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64488, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64489, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64496, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64498, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64500, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64502, 5852, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64512, 5850, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 131072, 5851, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5801, NULL, 2, '02', 3, '0', '65.535', '0', 'ms', 'DRBASE', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5811, NULL, 2, '02', 0, '0', '65535', '0', NULL, 'DRCYC', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5812, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRMODE', '5812', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5813, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRTRGCH', '5813', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5814, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRSLOPE', '5814', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5815, NULL, 2, '02', 0, '0', '65535', '0', '%', 'DRTRGPOS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5816, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, 'DRTRGLV', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5820, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRASEL', '5820', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5826, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRDSEL', '5826', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5830, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, 'DRADDR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5840, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRATYPE', '5840', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5846, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'DRDBIT', '5846', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5850, NULL, 8, '04', 0, '0000000000000000', 'FFFFFFFFFFFFFFFF', '0000000000000000', NULL, 'DRHIST', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5851, NULL, 4, '04', 0, '00000000', 'FFFFFFFF', '00000000', NULL, 'DRDATA', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5852, NULL, 1, '02', 0, '0', '255', '0', NULL, 'DRLATEST', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5853, NULL, 2, '02', 0, '0', '65535', '0', NULL, 'DRTRGIDX', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5860, NULL, 1, '10', 0, '00', 'FF', '00', NULL, 'ALMCODE', '5860', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5812, '05');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '05');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '80');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '81');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '82');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5813, '83');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5814, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5814, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5814, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5820, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5820, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5820, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5820, 'FF');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5826, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5826, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5826, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5826, 'FF');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '05');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5840, '06');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '05');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '06');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5846, '07');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5860, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5860, '10');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5860, '21');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5812, '000102030405', '00	01	02	03	04	05');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5813, '00010203040580818283', 'A1	A2	A3	A4	A5	A6	D1	D2	D3	D4');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5814, '000102', '00	01	02');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5820, '010203FF', '01	02	03	FF');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5826, '010203FF', '01	02	03	FF');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5840, '010203040506', '01	02	03	04	05	06');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5846, '0001020304050607', '00	01	02	03	04	05	06	07');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5860, '001021', '00	10	21');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '00', 1, '256 points');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '01', 1, '512 points');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '02', 1, '1024 points');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '03', 1, '256 points x2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '04', 1, '512 points x2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5812, '05', 1, '1024 points x2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '00', 1, 'Analog CH1');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '01', 1, 'Analog CH2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '02', 1, 'Analog CH3');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '03', 1, 'Analog CH4');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '04', 1, 'Analog CH5');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '05', 1, 'Analog CH6');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '80', 1, 'Digital CH1');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '81', 1, 'Digital CH2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '82', 1, 'Digital CH3');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5813, '83', 1, 'Digital CH4');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5814, '00', 1, 'Rising');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5814, '01', 1, 'Falling');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5814, '02', 1, 'Both');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5820, '01', 1, 'Position');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5820, '02', 1, 'Speed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5820, '03', 1, 'Torque');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5820, 'FF', 1, 'Address');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5826, '01', 1, 'Servo on');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5826, '02', 1, 'Moving');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5826, '03', 1, 'Alarm');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5826, 'FF', 1, 'Address');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '01', 1, '1 byte unsigned');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '02', 1, '1 byte signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '03', 1, '2 bytes unsigned');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '04', 1, '2 bytes signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '05', 1, '4 bytes unsigned');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5840, '06', 1, '4 bytes signed');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '00', 1, 'Bit 0');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '01', 1, 'Bit 1');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '02', 1, 'Bit 2');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '03', 1, 'Bit 3');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '04', 1, 'Bit 4');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '05', 1, 'Bit 5');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '06', 1, 'Bit 6');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5846, '07', 1, 'Bit 7');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5860, '00', 1, 'No alarm');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5860, '10', 1, 'Overcurrent');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5860, '21', 1, 'Overload');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5801, '00', 1, 'Base sampling period');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5811, '00', 1, 'Sampling cycle');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5815, '00', 1, 'Trigger position');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5816, '00', 1, 'Trigger level');
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '191', 1, 61696);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '191', 2, 61700);
INSERT INTO TBL_400_AddressList VALUES ('0096', '0001', '191', 3, 61704);
-- drec: 表型でない名前（区分 3）。パラメータ一覧・転送は全パラメータの名前を読む
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5812, '00', 1, 'Record mode');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5813, '00', 1, 'Trigger channel');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5814, '00', 1, 'Trigger slope');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5820, '00', 1, 'Analog channel select');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5826, '00', 1, 'Digital channel select');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5830, '00', 1, 'Channel address');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5840, '00', 1, 'Analog data type');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5846, '00', 1, 'Digital bit position');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5850, '00', 1, 'Record history');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5851, '00', 1, 'Record data');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5852, '00', 1, 'Latest record area');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5853, '00', 1, 'Trigger index');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5860, '00', 1, 'Alarm code');
-- ptdata: rows for the point data jobs (061 SS10000: point data settings / transfer). Parameter codes 6100-6152,
-- addresses F700-F715 (settings, monitors) and 040000-04000D (point 0 fields of the 32-byte points); the status history
-- (410) is diag's. The stand-in holds 256 at F70A (number of points) and answers 85/86 (write/read one point).
-- The move-mode bit fields (401/121-128) carry no address: TBL_500.Value names their parameter (TBL_030) instead,
-- so this section adds the Value column; a later INSERT INTO TBL_500 needs its column list.
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6100, NULL, 1, '02', '0', '0', '1', '0', '', 'DIR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6100, '00', 1, 'Rotation direction');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6101, NULL, 1, '02', '0', '0', '9', '0', '', 'DECPT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6101, '00', 1, 'Decimal point position');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6102, NULL, 1, '10', '0', '00', '02', '00', '', 'UNIT', '6102', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6102, '00', 1, 'Position unit');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6103, NULL, 2, '02', '0', '1', '65535', '1', '', 'SYSDIV', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6103, '00', 1, 'System division');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6104, NULL, 2, '02', '0', '1', '65535', '1', '', 'USRDIV', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6104, '00', 1, 'User division');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6106, NULL, 2, '02', '0', '0', '65535', '256', '', 'PNUM', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6106, '00', 1, 'Number of points');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6110, NULL, 4, '02', '0', '0', '100000', '0', 'min-1', 'SPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6110, '00', 1, 'Speed');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6111, NULL, 4, '01', '0', '-99999999', '99999999', '0', 'pulse', 'POS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6111, '00', 1, 'Target position');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6112, NULL, 2, '04', '0', '0000', 'FFFF', '0000', '', 'MODE', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6112, '00', 1, 'Move mode');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6113, NULL, 2, '02', '0', '0', '65535', '0', 'ms', 'DWELL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6113, '00', 1, 'Dwell time');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6114, NULL, 2, '02', '0', '0', '65535', '0', '', 'MCODE', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6114, '00', 1, 'M code');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6121, NULL, 2, '02', '0', '0', '3', '0', '', 'MM1', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6121, '00', 1, 'Move mode bits 15-14');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6122, NULL, 2, '02', '0', '0', '3', '0', '', 'MM2', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6122, '00', 1, 'Move mode bits 13-12');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6123, NULL, 2, '02', '0', '0', '1', '0', '', 'MM3', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6123, '00', 1, 'Move mode bit 11');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6124, NULL, 2, '02', '0', '0', '1', '0', '', 'MM4', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6124, '00', 1, 'Move mode bit 10');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6125, NULL, 2, '02', '0', '0', '1', '0', '', 'MM5', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6125, '00', 1, 'Move mode bit 9');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6126, NULL, 2, '02', '0', '0', '1', '0', '', 'MM6', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6126, '00', 1, 'Move mode bit 8');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6127, NULL, 2, '02', '0', '0', '15', '0', '', 'MM7', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6127, '00', 1, 'Move mode bits 7-4');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6128, NULL, 2, '02', '0', '0', '15', '0', '', 'MM8', '', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6128, '00', 1, 'Move mode bits 3-0');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6140, NULL, 1, '02', '0', '0', '1', '0', '', 'MSTR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6140, '00', 1, 'MSTR');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6141, NULL, 1, '02', '0', '0', '1', '0', '', 'MFIN', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6141, '00', 1, 'MFIN');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6150, NULL, 2, '02', '0', '0', '6000', '100', 'min-1', 'JOGSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6150, '00', 1, 'JOG speed');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6151, NULL, 2, '02', '0', '0', '6000', '100', 'min-1', 'ORGSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6151, '00', 1, 'Return to origin speed');
INSERT INTO TBL_030_Parameter VALUES ('01', '', 6152, NULL, 2, '02', '0', '0', '200', '100', '%', 'OVR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 6152, '00', 1, 'Override');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 6102, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 6102, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 6102, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 6102, '00', 1, 'pulse');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 6102, '01', 1, 'mm');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 6102, '02', 1, 'deg');
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63232, 6140, 2, NULL, NULL, NULL);  -- F700
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63233, 6141, 2, NULL, NULL, NULL);  -- F701
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63234, 6100, 2, NULL, NULL, NULL);  -- F702
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63235, 6101, 2, NULL, NULL, NULL);  -- F703
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63236, 6102, 2, NULL, NULL, NULL);  -- F704
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63238, 6103, 2, NULL, NULL, NULL);  -- F706
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63240, 6104, 2, NULL, NULL, NULL);  -- F708
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63242, 6106, 2, NULL, NULL, NULL);  -- F70A
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63248, 6150, 2, NULL, NULL, NULL);  -- F710
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63250, 6151, 2, NULL, NULL, NULL);  -- F712
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63252, 6152, 2, NULL, NULL, NULL);  -- F714
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262144, 6110, 2, NULL, NULL, NULL);  -- 40000
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262148, 6111, 2, NULL, NULL, NULL);  -- 40004
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262152, 6112, 2, NULL, NULL, NULL);  -- 40008
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262154, 6113, 2, NULL, NULL, NULL);  -- 4000A
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 262156, 6114, 2, NULL, NULL, NULL);  -- 4000C
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '400', '000', 61696);  -- F100
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '400', '100', 63232);  -- F700
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '400', '101', 63233);  -- F701
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '000', 63234);  -- F702
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '001', 63235);  -- F703
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '002', 63236);  -- F704
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '003', 63238);  -- F706
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '004', 63240);  -- F708
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '005', 262144);  -- 40000
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '006', 63242);  -- F70A
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '100', 262144);  -- 40000
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '110', 262148);  -- 40004
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '120', 262152);  -- 40008
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '140', 262154);  -- 4000A
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '401', '141', 262156);  -- 4000C
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '402', '000', 63248);  -- F710
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '403', '000', 63250);  -- F712
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '404', '000', 63252);  -- F714
ALTER TABLE TBL_500_SetupApplicationAddress ADD COLUMN Value TEXT;
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '121', NULL, '6121');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '122', NULL, '6122');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '123', NULL, '6123');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '124', NULL, '6124');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '125', NULL, '6125');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '126', NULL, '6126');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '127', NULL, '6127');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '401', '128', NULL, '6128');
-- tuning: サーボチューニング（039 SS01050）の実行可否判定が読む区分 301 の行（F800、パラメータコード 3900）。
-- 301/000 アンプステータス（テーブル型 "10"）: 01 だけが実行可、ほかは TBL_121 の名称が理由になる
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '301', '000', 63488, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63488, 3900, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3900, NULL, 1, '10', 0, '00', '02', '00', NULL, 'AMPSTS', '3900', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3900, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3900, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3900, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3900, '00', 1, 'Initializing');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3900, '01', 1, 'Ready');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3900, '02', 1, 'Test operation running');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3900, '00', 1, 'Amplifier status');
-- サーボチューニング実行（外部・内部指令）が読む区分 301 のチューニング条件と区分 302 の調整パラメータ（F801-F809、パラメータコード 3901-3906）。
-- 302/080 は詳細調整パラメータのグループ表（TBL_022 の管理 ID）を Value に持つ。Value は TBL_500 の列（ptdata の節の ALTER TABLE で足した）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '301', '052', 63489, NULL);  -- チューニングモード 0 自動
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '301', '053', 63490, NULL);  -- 機械特性（位置制御の方式）0 ランダム
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '302', '020', 63491, NULL);  -- 剛性
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '302', '021', 63492, NULL);  -- 速度フィードフォワード
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '302', '100', 63494, NULL);  -- 詳細: 位置ループゲイン（グループ 0）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '302', '040', 63496, NULL);  -- モニタ: 負荷慣性モーメント比（自動調整中に監視）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '302', '080', NULL, '3910');
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63489, 3901, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63490, 3902, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63491, 3903, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63492, 3904, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63494, 3905, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63496, 3906, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3901, NULL, 1, '01', 0, '0', '2', '0', NULL, 'TUNMODE', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3902, NULL, 1, '01', 0, '0', '8', '0', NULL, 'MECHCTL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3903, NULL, 1, '01', 0, '0', '30', '10', NULL, 'RIGID', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3904, NULL, 2, '01', 0, '0', '100', '0', '%', 'VFF', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3905, NULL, 2, '01', 0, '0', '3000', '30', '1/s', 'KP1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3906, NULL, 2, '01', 0, '0', '30000', '0', '%', 'JRAT', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3901, '00', 1, 'Tuning mode');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3902, '00', 1, 'Machine characteristics');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3903, '00', 1, 'Rigidity');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3904, '00', 1, 'Velocity feed forward');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3905, '00', 1, 'Position loop gain');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3906, '00', 1, 'Load inertia ratio');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 3910, '00', 'TUNEGRP');
INSERT INTO TBL_901_DataName VALUES (4, '01', '', 3910, '00', 1, 'Position loop');
-- 区分 180 システム解析の共振抑制: 080 機械共振フィルタ 1 の周波数・100 その補正（条件一覧とウィザードの共振ページが対で数える、F80A/F80C）、
-- （周波数応答チューニングの実行可否判定が読む 180/001 は sysana の行）。区分 601/000 周波数応答チューニングの状態（テーブル型、F80E、管理 ID 3909）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '080', 63498);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '100', 63500);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '000', 63502);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63498, 3907, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63500, 3908, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63502, 3909, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3907, NULL, 2, '01', 0, '100', '5000', '5000', 'Hz', 'NFFRQ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3908, NULL, 1, '01', 0, '0', '100', '0', '%', 'NFADJ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3909, NULL, 1, '10', 0, '00', '01', '00', NULL, 'FRTSTS', '3909', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3909, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3909, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3909, '00', 1, 'Not tuned');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3909, '01', 1, 'Tuned');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3907, '00', 1, 'Notch filter 1 frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3908, '00', 1, 'Notch filter 1 adjustment');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3909, '00', 1, 'Frequency response tuning status');
-- チューニング条件の表示（ウィザードの仕様ページ・条件一覧）が読む: 301/011 インポジション幅、301/021 負荷慣性モーメント比、
-- 180/070 モデル反共振周波数・180/071 共振周波数（F80F-F816、パラメータコード 3912-3915）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '011', 63503);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '021', 63505);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '070', 63507);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '071', 63509);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63503, 3912, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63505, 3913, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63507, 3914, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63509, 3915, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3912, NULL, 2, '02', 0, '0', '65535', '100', 'pulse', 'INPOS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3913, NULL, 2, '01', 0, '0', '30000', '100', '%', 'JL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3914, NULL, 2, '01', 0, '10', '1000', '1000', 'Hz', 'ARFRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3915, NULL, 2, '01', 0, '10', '1000', '1000', 'Hz', 'RFRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3912, '00', 1, 'In-position width');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3913, '00', 1, 'Load inertia ratio');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3914, '00', 1, 'Model antiresonance frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3915, '00', 1, 'Model resonance frequency');
-- ウィザードの最初のページが標準値に戻すパラメータ（区分 300 制御IF-応用）: 位置・速度ループの調整比（F81B/F81C、パラメータコード 3920-3921）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '300', '000', 63515);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '300', '001', 63516);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63515, 3920, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63516, 3921, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3920, NULL, 1, '01', 0, '0', '100', '50', '%', 'PLRAT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3921, NULL, 1, '01', 0, '0', '100', '50', '%', 'VLRAT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3920, '00', 1, 'Position loop ratio');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3921, '00', 1, 'Velocity loop ratio');
-- 初期値ページの一覧のグループと番号（グループ 4 制御IF-応用）
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 63515, 4, 0);
INSERT INTO TBL_200_Group VALUES ('0096', '0001', 63516, 4, 1);
INSERT INTO TBL_200_GroupName VALUES ('0096', '0001', 4, 1, 'Control I/F');
-- ウィザードの各ページが読む区分 301: 025/026 共振・振動測定の解析周波数、051 位置制御、054 応答性（F817-F81A、パラメータコード 3916-3919）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '025', 63511);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '026', 63512);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '051', 63513);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '054', 63514);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63511, 3916, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63512, 3917, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63513, 3918, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63514, 3919, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3916, NULL, 1, '02', 0, '0', '255', '0', NULL, 'SAFRQ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3917, NULL, 1, '02', 0, '0', '255', '0', NULL, 'SAFRQ2', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3918, NULL, 1, '01', 0, '0', '2', '0', NULL, 'POSCTL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3919, NULL, 1, '01', 0, '0', '30', '10', NULL, 'TUNRSP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3916, '00', 1, 'Resonance analysis frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3917, '00', 1, 'Vibration analysis frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3918, '00', 1, 'Position control');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3919, '00', 1, 'Tuning response');
-- tuning: 慣性モーメント計測（039 MeasureInatia、ウィザードの負荷仕様ページから開く）が監視する 301/022 負荷慣性モーメント比の推定値
-- （F880、パラメータコード 3950。スタンドインの素のメモリ）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '022', 63616);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63616, 3950, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3950, NULL, 2, '01', 0, '0', '30000', '100', '%', 'JLEST', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3950, '00', 1, 'Estimated load inertia ratio');
-- 機械条件が軌跡制御のとき: ウィザードの準備ページが FF ゲインを 302/022 に書き、選択ページが推奨 Kp（302/010）を Kp（302/023）へ写す
-- （F882-F887、パラメータコード 3951-3953）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '302', '010', 63618);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '302', '022', 63620);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '302', '023', 63622);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63618, 3951, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63620, 3952, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63622, 3953, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3951, NULL, 2, '01', 0, '0', '3000', '30', '1/s', 'KPREC', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3952, NULL, 2, '01', 0, '0', '100', '0', '%', 'VFFTRK', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3953, NULL, 2, '01', 0, '0', '3000', '30', '1/s', 'KPTRK', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3951, '00', 1, 'Recommended position loop gain');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3952, '00', 1, 'Velocity feed forward (tracking)');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3953, '00', 1, 'Position loop gain (tracking)');
-- freqres: 周波数特性チューニング（040）の条件設定ページが読む区分 601 の 020-132（FD00-FD10、パラメータコード 4120-4128）、
-- 推奨値導出チューニング（041）の調整対象 613/000-001（位置ループゲイン KP1・速度ループゲイン KVP1 のアドレス 0/2）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '020', 64768);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '025', 64770);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '030', 64772);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '122', 64774);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '123', 64776);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '124', 64778);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '130', 64780);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '131', 64782);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '132', 64784);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64768, 4120, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64770, 4121, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64772, 4122, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64774, 4123, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64776, 4124, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64778, 4125, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64780, 4126, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64782, 4127, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64784, 4128, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4120, NULL, 2, '02', 0, '0', '300', '100', '%', 'FRTRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4121, NULL, 2, '02', 0, '0', '3', '0', NULL, 'FRRNG', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4122, NULL, 2, '02', 0, '1', '50', '8', NULL, 'FRCNT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4123, NULL, 2, '02', 0, '10', '5000', '2000', 'Hz', 'FRUPR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4124, NULL, 2, '02', 0, '10', '5000', '10', 'Hz', 'FRLWR', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4125, NULL, 2, '02', 0, '1', '100', '10', 'Hz', 'FRRES', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4126, NULL, 2, '02', 0, '0', '1', '1', NULL, 'FRMIS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4127, NULL, 2, '02', 0, '0', '65535', '30000', 'pulse', 'FROVF', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4128, NULL, 2, '02', 0, '0', '65535', '20000', 'pulse', 'FRWRN', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4120, '00', 1, 'Excitation torque limit');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4121, '00', 1, 'Frequency range');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4122, '00', 1, 'Measurement count');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4123, '00', 1, 'Upper frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4124, '00', 1, 'Lower frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4125, '00', 1, 'Frequency resolution');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4126, '00', 1, 'Misalignment prevention');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4127, '00', 1, 'Deviation counter overflow');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4128, '00', 1, 'Deviation warning level');
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '613', '000', 0);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '613', '001', 2);
-- 周波数特性チューニングの条件（区分 600、FD12、パラメータコード 4129）: 先頭の条件 0 は位置決め調整が未処理で、完了ページから 041 へ進める
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '600', '000', 64786);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64786, 4129, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4129, NULL, 1, '02', 0, '0', '1', '0', NULL, 'FRPOS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4129, '00', 1, 'Positioning tuning done (0: no, 1: yes)');
-- testop: 位置決め動作（049 FrmSS04026_PositioningSequence, 試運転の型02）。150/310 目標値（移動量）・150/320 速度は
-- スタンドインの F304/F308（4 バイト符号付き、パラメータコード 1551-1552）。加速度・減速度（330/340）は持たない（列を出さない）。
-- 150/050 ステータスランプの表番号 → TBL_025 の 1: 試運転応答の状態 ST（bit0 準備、bit1 サーボオン、bit2 動作中）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '150', '050', NULL, '1');
INSERT INTO TBL_025_StatusRamp VALUES ('01', '', 1, 1, 'RDY', 1, 'SON', 2, 'BUSY', 0, NULL, 0, NULL, 0, NULL, 0, NULL, 0, NULL);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '150', '310', 62212, NULL);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '150', '320', 62216, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62212, 1551, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62216, 1552, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1551, NULL, 4, '01', 0, '-5000', '5000', '1000', 'pulse', 'PTGT', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1552, NULL, 4, '01', 0, '1', '5000', '2000', 'pulse/s', 'PSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1551, '00', 1, 'Distance');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1552, '00', 1, 'Speed');
-- testop: 速度 JOG（049 FrmSS04010, 試運転の型01）の移動条件 150/210 速度と原点サーチ（FrmSS04030, 型03）の 150/410 速度は
-- スタンドインの F30C/F318（4 バイト符号付き、パラメータコード 1553-1554）。スタンドインはこの速度で動く。
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '150', '210', 62220, NULL);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0001', '150', '410', 62232, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62220, 1553, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62232, 1554, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1553, NULL, 4, '01', 0, '1', '5000', '1000', 'pulse/s', 'JSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1554, NULL, 4, '01', 0, '1', '5000', '1000', 'pulse/s', 'OSPD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1553, '00', 1, 'JOG speed');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1554, '00', 1, 'Search speed');
-- sweep: サーボチューニング実行（外部・内部指令、039 TuningExecExternal）の実行可否が読む 302/000 アンプステータス（301/000 と同じ F800）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '302', '000', 63488);
-- sysext: システム解析（057 SS06300）の拡張測定（A6 型33 開ループ・34 閉ループ・35 電流ループ）。区分 180 の条件と測定値、F7B0-F7DF、
-- パラメータコード 5710-5726。120 測定周波数 Fx（書いて起動、読んで確認）、122/123 周波数範囲、124 周波数分解能（テーブル型, 管理ID 5713）、
-- 180/181/182 測定回数の切り替え周波数と回数、130-132 開ループの保護、140/141 閉ループの速度指令、150 電流指令、184-187 入力・出力の実部・虚部
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '120', 63408);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '122', 63412);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '123', 63414);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '124', 63416);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '180', 63418);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '181', 63420);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '182', 63421);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '130', 63422);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '131', 63424);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '132', 63428);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '140', 63432);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '141', 63434);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '150', 63436);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '184', 63440);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '185', 63444);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '186', 63448);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '187', 63452);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63408, 5710, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63412, 5711, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63414, 5712, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63416, 5713, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63418, 5714, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63420, 5715, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63421, 5716, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63422, 5717, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63424, 5718, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63428, 5719, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63432, 5720, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63434, 5721, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63436, 5722, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63440, 5723, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63444, 5724, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63448, 5725, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63452, 5726, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5710, NULL, 4, '02', 2, '0.01', '20000.00', '1.00', 'Hz', 'SAFX', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5711, NULL, 2, '02', 0, '1', '5000', '1000', 'Hz', 'SAFUP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5712, NULL, 2, '02', 0, '1', '5000', '10', 'Hz', 'SAFLO', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5713, NULL, 1, '10', 0, '00', '03', '00', '-', 'SAFRES', '5713', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5714, NULL, 2, '02', 0, '1', '5000', '100', 'Hz', 'SANFTH', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5715, NULL, 1, '02', 0, '1', '100', '3', '-', 'SAN1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5716, NULL, 1, '02', 0, '1', '100', '10', '-', 'SAN2', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5717, NULL, 1, '02', 0, '0', '1', '1', '-', 'SAMISP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5718, NULL, 4, '02', 0, '1', '2147483647', '100000', 'pulse', 'SADEVOF', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5719, NULL, 4, '02', 0, '1', '2147483647', '50000', 'pulse', 'SADEVWN', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5720, NULL, 2, '02', 0, '1', '10000', '100', 'mrev/s', 'SAVAMP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5721, NULL, 2, '01', 0, '-10000', '10000', '0', 'mrev/s', 'SAVOFS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5722, NULL, 2, '02', 0, '1', '300', '10', '%', 'SAICMD', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5723, NULL, 4, '01', 3, '-2147483.648', '2147483.647', '0', NULL, 'SAXRE', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5724, NULL, 4, '01', 3, '-2147483.648', '2147483.647', '0', NULL, 'SAXIM', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5725, NULL, 4, '01', 3, '-2147483.648', '2147483.647', '0', NULL, 'SAYRE', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 5726, NULL, 4, '01', 3, '-2147483.648', '2147483.647', '0', NULL, 'SAYIM', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5710, '00', 1, 'Measurement frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5711, '00', 1, 'Frequency range upper limit');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5712, '00', 1, 'Frequency range');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5713, '00', 1, 'Frequency resolution');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5714, '00', 1, 'Measurement count switching frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5715, '00', 1, 'Basic measurement count');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5716, '00', 1, 'Additional measurement count');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5717, '00', 1, 'Misalignment prevention');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5718, '00', 1, 'Deviation counter overflow');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5719, '00', 1, 'Deviation warning level');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5720, '00', 1, 'Velocity command amplitude');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5721, '00', 1, 'Velocity command offset');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5722, '00', 1, 'Current command');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5723, '00', 1, 'Input real part');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5724, '00', 1, 'Input imaginary part');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5725, '00', 1, 'Output real part');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 5726, '00', 1, 'Output imaginary part');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5713, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5713, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5713, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 5713, '03');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5713, '00', 1, '10 points/decade');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5713, '01', 1, '20 points/decade');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5713, '02', 1, '40 points/decade');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 5713, '03', 1, '100 points/decade');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 5713, '00010203', '10' || char(9) || '20' || char(9) || '40' || char(9) || '100');
-- freqres: 周波数特性チューニング（040）の標準測定ページがモニタする制御ループパラメータの残り 180/044 速度補助ゲイン（FD20、
-- パラメータコード 4130）・180/045 トルクフィルタ時定数（EEPROM 6 の TCFIL1）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '044', 64800);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '045', 6);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 64800, 4130, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 4130, NULL, 2, '02', 0, '0', '1000', '0', '%', 'FRASST', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 4130, '00', 1, 'Speed assist gain');
-- freqres: 周波数特性チューニング（040）の推奨値ページが並べる区分 602 の調整パラメータ（解析ツールが書き換える KP1・KVP1・TVI1・TCFIL1、EEPROM 0-6）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '602', '000', 0);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '602', '001', 2);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '602', '002', 4);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '602', '003', 6);
-- sysmon: システム解析の拡張測定の実行画面（057 Running/CtrlExtMonitor）の監視。区分 180 の 160 ランプ（アラーム）、170-172 データ
-- （位置・速度・トルク）は、スタンドインが状態を書く F10D・F100-F108（区分 20 のモニタと同じ行）。161 トルク制限中は持たない
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '160', 61709);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '170', 61696);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '171', 61700);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '172', 61704);

-- diag: 警告の説明テーブル（145/200 -> 警告1 の説明、テーブル 1451。アドレスは警告バイト1の次の未使用 F121）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '145', '200', 61729);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61729, 222, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 222, NULL, 1, '10', 0, '00', 'FF', '00', '', 'WRN1EX', '1451', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 222, '00', 1, 'Warning 1 explanation');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1451, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1451, '01', 1, 'The load has stayed above the rated torque long enough to reach the warning level of the overload detection. If it continues, the overload alarm stops the motor.');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1451, '02');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1451, '02', 1, 'The energy returned by the motor while decelerating has reached the warning level of the regeneration resistor. If it continues, the regeneration overload alarm stops the motor.');
-- warncorr: 警告の対処説明（145/300 + 警告番号×8 + ビット -> ヘルプコード、TBL_901 区分 2）。アドレスは未使用の F122・F123
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '145', '300', 61730);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '145', '301', 61731);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61730, 223, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61731, 224, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 223, NULL, 1, '04', 0, '00', 'FF', '00', NULL, 'WRN1C0', NULL, 223, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 224, NULL, 1, '04', 0, '00', 'FF', '00', NULL, 'WRN1C1', NULL, 224, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 223, '00', 1, 'Overload warning help');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 224, '00', 1, 'Regeneration overload warning help');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 223, '00', 1, 'Lower the load on the motor: reduce the load inertia or friction, lengthen the acceleration and deceleration times, or lower the operating duty so that the motor rests between moves. Check that the brake is released and that the machine does not bind. If the load is right, use a motor and amplifier of a larger capacity.');
INSERT INTO TBL_901_DataName VALUES (2, '01', '', 224, '00', 1, 'Lower the regenerated energy: lengthen the deceleration time, lower the top speed, or stop less often. Check the wiring and the value of the regeneration resistor. If the energy cannot be lowered, connect an external regeneration resistor of a larger capacity.');
-- diag: スタンドインが記録するステータス履歴のイベント（410/003、テーブル 244）の記号
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 244, '01');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 244, '02');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 244, '03');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 244, '04');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 244, '05');
INSERT INTO TBL_022_TableItem VALUES ('01', '', 244, '0102030405', 'Power on' || char(9) || 'Servo on' || char(9) || 'Servo off' || char(9) || 'Alarm' || char(9) || 'Alarm cleared');

-- safety: セーフティモジュール付きアンプ 0096/0002（スタンドインの軸 2 が報告する "00960002"、009 の編集許可・パラメータ初期化）。
-- 行は 0096/0001 と同じなので写し（このファイルの末尾に置き、上で 0096/0001 に足された行も写す）、機能フラグ 101/001 だけを足す。
CREATE TEMP TABLE c AS SELECT * FROM TBL_010_Amp WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_010_Amp SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_500_SetupApplicationAddress WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_500_SetupApplicationAddress SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_100_MemoryMap WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_100_MemoryMap SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_120_RelationDisableValue WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_120_RelationDisableValue SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_121_AmpTableItemValue WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_121_AmpTableItemValue SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_122_ParentTableItemValue WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_122_ParentTableItemValue SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_123_AmpTableItemInit WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_123_AmpTableItemInit SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_200_Group WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_200_Group SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_200_GroupName WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_200_GroupName SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_400_AddressList WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_400_AddressList SELECT * FROM c; DROP TABLE c;
CREATE TEMP TABLE c AS SELECT * FROM TBL_EXTLoopMonitorInfo WHERE AmpMainID = '0096' AND AmpSubID = '0001'; UPDATE c SET AmpSubID = '0002'; INSERT INTO TBL_EXTLoopMonitorInfo SELECT * FROM c; DROP TABLE c;
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address, Value) VALUES ('0096', '0002', '101', '001', NULL, '1');

-- safety: 0096/0002 のパラメータのチェックサム（042 のパラメータ一覧が 110/500 を読んで表示し、ファイル保存で ParameterUtility.SetCheckSum が計算する）。
-- EEPROM の末尾 03FE の 2 bytes、16進表示・読み出し専用。スタンドインはパラメータ領域のほかのバイトの和の下位 16 ビットを置く
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0002', '110', '500', 1022);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0002', 1022, 1102, 1, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1102, NULL, 2, '04', 0, '0000', 'FFFF', '0000', NULL, 'CHKSUM', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1102, '00', 1, 'Parameter checksum');

-- reboot: パラメータの再起動（電源再投入）フラグ RebootFlg（042 のパラメータ一覧の Reboot 列・CSV エクスポート）と
-- 自動機属性 CheckProperty の値。機能選択 FUNC（アドレス 10）は変えたら再起動が要り、自動機属性 1 を持つ。
-- 列は最後に足すので、この後の INSERT INTO TBL_030_Parameter には列の並びが要る
ALTER TABLE TBL_030_Parameter ADD COLUMN RebootFlg TINYINT;
UPDATE TBL_030_Parameter SET RebootFlg = 1 WHERE PatternCode = '01' AND AmpMainID = '' AND ParameterCode = 6;
UPDATE TBL_100_MemoryMap SET CheckProperty = 1 WHERE AmpMainID = '0096' AND Address = 10;
