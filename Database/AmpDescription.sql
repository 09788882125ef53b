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
-- tuning: サーボチューニング（039 SS01050）の実行可否判定が読む区分 301 の行（F800、パラメータコード 3900）。
-- 301/000 アンプステータス（テーブル型 "10"）: 01 だけが実行可、ほかは TBL_121 の名称が理由になる
INSERT INTO TBL_500_SetupApplicationAddress VALUES ('0096', '0001', '301', '000', 63488);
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
-- 302/080 は詳細調整パラメータのグループ表（TBL_022 の管理 ID）を Value に持つ。Value は TBL_500 の列（ここで足す。以降の TBL_500 の行は列名付きで）
ALTER TABLE TBL_500_SetupApplicationAddress ADD COLUMN Value TEXT;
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
-- 内部指令オートチューニング・慣性モーメント計測は 150/010（終了時アラーム、試運転の行）の名称も読む
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 1501, '00', 1, 'Alarm at end of operation');
-- 周波数応答チューニング結果の転送（040 ATuningTransferToAmp、SS00140 の転送）は転送できないパラメータを名前で一覧にする: 105/000 の名称
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 107, '00', 1, 'Upload data type');
-- 区分 180 システム解析の共振抑制: 080 機械共振フィルタ 1 の周波数・100 その補正（条件一覧とウィザードの共振ページが対で数える、F80A/F80C）、
-- 001 周波数応答チューニングの実行可否判定が読む仕様（F80D）。区分 601/000 周波数応答チューニングの状態（テーブル型、F80E、管理 ID 3909）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '080', 63498);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '100', 63500);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '180', '001', 63501);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '601', '000', 63502);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63498, 3907, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63500, 3908, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63501, 3911, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63502, 3909, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3907, NULL, 2, '01', 0, '100', '5000', '5000', 'Hz', 'NFFRQ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3908, NULL, 1, '01', 0, '0', '100', '0', '%', 'NFADJ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3911, NULL, 1, '01', 0, '0', '255', '0', NULL, 'SASPEC', NULL, NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3909, NULL, 1, '10', 0, '00', '01', '00', NULL, 'FRTSTS', '3909', NULL, NULL, '1', NULL, NULL, NULL);
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3909, '00');
INSERT INTO TBL_121_AmpTableItemValue VALUES ('0096', '0001', 3909, '01');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3909, '00', 1, 'Not tuned');
INSERT INTO TBL_901_DataName VALUES (1, '01', '', 3909, '01', 1, 'Tuned');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3907, '00', 1, 'Notch filter 1 frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3908, '00', 1, 'Notch filter 1 adjustment');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3911, '00', 1, 'System analysis specification');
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
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3912, NULL, 2, '01', 0, '0', '65535', '100', 'pulse', 'INPOS', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3913, NULL, 2, '01', 0, '0', '30000', '100', '%', 'JL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3914, NULL, 2, '01', 0, '10', '1000', '1000', 'Hz', 'ARFRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3915, NULL, 2, '01', 0, '10', '1000', '1000', 'Hz', 'RFRQ', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3912, '00', 1, 'In-position width');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3913, '00', 1, 'Load inertia ratio');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3914, '00', 1, 'Model antiresonance frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3915, '00', 1, 'Model resonance frequency');
-- ウィザードの最初のページが標準値に戻すパラメータ（区分 300 制御IF-応用）: 剛性と速度フィードフォワード（302/020・021 と同じアドレス）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '300', '000', 63491);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '300', '001', 63492);
-- ウィザードの各ページが読む区分 301: 025/026 共振・振動測定の解析周波数、051 位置制御、054 応答性（F817-F81A、パラメータコード 3916-3919）
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '025', 63511);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '026', 63512);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '051', 63513);
INSERT INTO TBL_500_SetupApplicationAddress (AmpMainID, AmpSubID, AppDivision, AppCode, Address) VALUES ('0096', '0001', '301', '054', 63514);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63511, 3916, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63512, 3917, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63513, 3918, 2, NULL, NULL, NULL);
INSERT INTO TBL_100_MemoryMap VALUES ('0096', '0001', 63514, 3919, 2, NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3916, NULL, 1, '01', 0, '0', '255', '0', NULL, 'SAFRQ1', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3917, NULL, 1, '01', 0, '0', '255', '0', NULL, 'SAFRQ2', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3918, NULL, 1, '01', 0, '0', '2', '0', NULL, 'POSCTL', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_030_Parameter VALUES ('01', '', 3919, NULL, 1, '01', 0, '0', '30', '10', NULL, 'TUNRSP', NULL, NULL, NULL, '0', NULL, NULL, NULL);
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3916, '00', 1, 'Resonance analysis frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3917, '00', 1, 'Vibration analysis frequency');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3918, '00', 1, 'Position control');
INSERT INTO TBL_901_DataName VALUES (3, '01', '', 3919, '00', 1, 'Tuning response');
