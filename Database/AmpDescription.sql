-- アンプ記述データベース（Database/AmpDescription.db3 の元）。ビルド時に sqlite3 で .db3 に変換する。
-- 型は Access の型に合わせる: テキスト=TEXT, バイト型=TINYINT(Byte), 整数型=SMALLINT(Int16), 長整数型=INT(Int32)。
-- 他のパートの行は、このファイルの末尾に "-- <area>: rows for ..." の節として追加する。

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
-- paramedit: 機能別パラメータ編集（RS3 形式。区分 215 位置決め状態のインポジション範囲・ニア範囲）
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 12, 7, 1, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 14, 8, 1, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 7, '07', 2, '02', 0, '0', '65535', '100', 'pulse', 'INP', NULL, NULL, '1', '0', 1, 0, 0);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 8, '08', 2, '02', 0, '0', '65535', '500', 'pulse', 'NEAR', NULL, NULL, '1', '0', 1, 0, 0);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 7, '00', 1, 'In-position range');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 8, '00', 1, 'Near range');
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '215', '000', 12);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '215', '001', 14);
-- trial: rows for the test operation (application addresses at F300-F33F, outside the EEPROM/RAM parameter ranges) (AppDivision 150), auto tuning (151/152/154) and offset adjustment (153) jobs
-- 150/010 終了時アラーム（テーブル型 "10", 管理ID 1501）: F300
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '010', 62208);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 62208, 1501, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1501, NULL, 1, '10', 0, '00', '01', '00', NULL, 'ENDALM', '1501', NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1501, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 1501, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1501, '00', 1, 'No alarm at end');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 1501, '01', 1, 'Alarm at end');
-- 150/110-130 モニタ: スタンドインの位置・速度・トルク（F100/F104/F108, 4 バイト符号付き）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '110', 61696);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '120', 61700);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '130', 61704);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61696, 1511, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61700, 1512, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61704, 1513, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1511, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', 'pulse', 'APOS', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1512, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', 'pulse/s', 'SPD', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1513, NULL, 4, '01', 0, '-2147483648', '2147483647', '0', '%', 'TRQ', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1511, '00', 1, 'Position');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1512, '00', 1, 'Speed');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1513, '00', 1, 'Torque');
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
-- 150/060 保持ブレーキの状態（スタンドインの F10E, 01 開放）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '150', '060', 61710);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 61710, 1506, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 1506, NULL, 1, '02', 0, '0', '1', '0', NULL, 'BRKST', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1506, '00', 1, 'Holding brake released');
-- 152 オートチューニング結果保存: 010 チューニングモード, 011 特徴, 020 書き込み先, 021 応答性（F320-F324）, 030 モニタ・040 設定パラメータ（ゲイン）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '010', 62240);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '011', 62241);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '020', 62242);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '021', 62244);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '030', 0);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '152', '040', 2);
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

-- conv: パラメータ変換（SS02100/SS00200）。スタンドインの型式 0096/0001 から同じ型式への変換マップと、その変換条件。
-- 条件表の Address は 16進テキストで、"," 区切りの項目に「変換先アンプID:」「パターンコード:」を付けて機種ごとに分けられる
-- （DSConversion.DecomposeString）。ConversionType: 1 アンプの値, 2 ファイルの値, 3 演算, 4 ファイル値の条件, 5 条件で変換方法,
-- 6 デフォルト値, 7 アンプ値の条件, 8 ビット位置。CharacteristicType: 1 通常, 2 機種間の差異。
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '110', '400', 256);  -- 0100 モータパラメータ先頭（この型式には無い）
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '0', 2, 1, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '2', 3, 2, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '4', 4, 3, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '6', 5, 4, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', '8', 6, NULL, 2, 6, NULL, '-5');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'A', 8, 6, 1, 6, NULL, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'C', 7, NULL, 1, 6, 7, '');
INSERT INTO TBL_050_ConversionMap VALUES ('0096', '0001', '0096', '0001', 'E', 1, NULL, 1, 6, NULL, '');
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

-- drec: ドライブレコーダ（058 SS06400）。AppDivision 190 の記録条件 F700-F76F、140/112 アラームコード表 F778、エリア1の条件の写し F780-F7F6
-- （116 = 写しの先頭、200-235 は 011-049 の写し、250-252 トリガ位置・前後点数、148 最新エリア）、132 履歴情報 F800-F80F、100 記録データ 20000-（最大 8 KB）。
-- パラメータコード 5801-5860（表型の管理ID も同じ番号）。記録できるアナログは TBL_400 の 191（スタンドインの位置・速度・トルク）
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '001', 63232);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '011', 63248);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '012', 63250);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '013', 63251);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '014', 63252);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '015', 63254);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '016', 63256);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '020', 63264);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '021', 63265);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '022', 63266);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '023', 63267);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '024', 63268);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '025', 63269);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '026', 63270);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '027', 63271);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '028', 63272);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '029', 63273);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '030', 63280);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '031', 63284);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '032', 63288);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '033', 63292);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '034', 63296);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '035', 63300);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '036', 63304);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '037', 63308);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '038', 63312);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '039', 63316);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '040', 63328);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '041', 63329);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '042', 63330);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '043', 63331);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '044', 63332);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '045', 63333);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '046', 63334);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '047', 63335);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '048', 63336);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '049', 63337);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '116', 63376);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '200', 63376);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '201', 63378);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '202', 63379);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '203', 63380);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '204', 63382);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '205', 63384);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '206', 63392);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '207', 63393);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '208', 63394);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '209', 63395);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '210', 63396);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '211', 63397);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '212', 63398);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '213', 63399);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '214', 63400);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '215', 63401);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '216', 63408);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '217', 63412);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '218', 63416);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '219', 63420);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '220', 63424);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '221', 63428);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '222', 63432);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '223', 63436);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '224', 63440);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '225', 63444);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '226', 63456);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '227', 63457);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '228', 63458);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '229', 63459);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '230', 63460);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '231', 63461);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '232', 63462);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '233', 63463);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '234', 63464);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '235', 63465);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '250', 63472);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '251', 63474);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '252', 63476);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '148', 63478);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '132', 63488);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '190', '100', 131072);
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '140', '112', 63352);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63232, 5801, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63248, 5811, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63250, 5812, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63251, 5813, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63252, 5814, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63254, 5815, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63256, 5816, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63264, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63265, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63266, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63267, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63268, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63269, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63270, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63271, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63272, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63273, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63280, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63284, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63288, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63292, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63296, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63300, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63304, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63308, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63312, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63316, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63328, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63329, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63330, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63331, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63332, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63333, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63334, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63335, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63336, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63337, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63352, 5860, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63376, 5811, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63378, 5812, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63379, 5813, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63380, 5814, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63382, 5815, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63384, 5816, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63392, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63393, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63394, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63395, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63396, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63397, 5820, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63398, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63399, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63400, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63401, 5826, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63408, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63412, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63416, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63420, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63424, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63428, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63432, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63436, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63440, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63444, 5830, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63456, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63457, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63458, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63459, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63460, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63461, 5840, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63462, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63463, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63464, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63465, 5846, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63472, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63474, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63476, 5853, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63478, 5852, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63488, 5850, 2, NULL, NULL, NULL);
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
