-- velleTo's database: every table that the program's SQL uses. The monthly history tables
-- record_yyyyMM are made by the program itself (GlobalCommon.CreateRecordTable).

CREATE TABLE meter_type (
  MeterTypeID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MeterTypeName varchar(100),
  DemandValueID int DEFAULT 0,
  KVarhValueID int DEFAULT 0,
  DemandGetID int DEFAULT 0,
  KVarhGetID int DEFAULT 0,
  DemandControlValueID int DEFAULT 0,
  DemandControlGetID int DEFAULT 0
);

CREATE TABLE value_type (
  ValueTypeID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ValueTypeName varchar(100),
  ValueTypeMapping varchar(50),
  MeterTypeID int,
  Addr int DEFAULT 0,
  IsSign char(1) DEFAULT 'N',
  NumOfWord int DEFAULT 1,
  ArrayIndex int DEFAULT 0,
  AdjValue decimal(18,4) DEFAULT 1,
  SeqNo int DEFAULT 0,
  IsHarmonic char(1) DEFAULT 'N',
  IsCTratio char(1) DEFAULT 'N',
  IsCalculation char(1) DEFAULT 'N'
);

CREATE TABLE read_seq (
  ReadSeqID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SeqNo int DEFAULT 0,
  MeterTypeID int,
  StartAddress int,
  Quantity int
);

CREATE TABLE `loop` (
  LoopID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ComPortName varchar(255),
  BaudRate int DEFAULT 9600,
  DataBits int DEFAULT 8,
  Parity int DEFAULT 0,
  StopBit int DEFAULT 1,
  IsEnable char(1) DEFAULT 'Y'
);

CREATE TABLE meter (
  MeterID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MeterName varchar(100),
  MeterNo varchar(50),
  MeterZone varchar(50),
  MeterSerial varchar(50),
  MeterDesc varchar(255),
  BillingType int DEFAULT 0,
  Address varchar(10),
  MeterTypeID int,
  SeqNo int DEFAULT 0,
  LoopID int,
  IsActive char(1) DEFAULT 'Y',
  IsAccess char(1) DEFAULT 'N',
  KwhNow decimal(30,2) DEFAULT 0
);

CREATE TABLE alarm (
  AlarmID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AlarmDesc varchar(255),
  MeterID int,
  ValueTypeID int,
  Hi decimal(18,2) DEFAULT 0,
  Lo decimal(18,2) DEFAULT 0,
  HysHiAlarm decimal(18,2) DEFAULT 0,
  HysLoAlarm decimal(18,2) DEFAULT 0,
  IsHiAlarm char(1) DEFAULT 'N',
  IsLoAlarm char(1) DEFAULT 'N'
);

CREATE TABLE translog (
  TranslogID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LogDate datetime,
  AlarmID int,
  LogDesc varchar(255),
  AlarmValue decimal(18,2),
  AlarmSetPoint decimal(18,2),
  AlarmType int
);

CREATE TABLE holiday (
  HolidayID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  HolidayDate datetime,
  HolidayDesc varchar(255)
);

CREATE TABLE profile (
  ProfileID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProfileName varchar(100),
  XScaleType int DEFAULT 0,
  YScaleMin int DEFAULT 0,
  YScaleMax int DEFAULT 0
);

CREATE TABLE graph (
  ProfileID int NOT NULL,
  MeterID int NOT NULL,
  ValueTypeID int NOT NULL,
  Color varchar(50),
  R int DEFAULT 0,
  G int DEFAULT 0,
  B int DEFAULT 0,
  PRIMARY KEY (ProfileID, MeterID, ValueTypeID)
);

-- The live row of each meter, with the columns of the monthly tables.
CREATE TABLE records (
  MeterID int NOT NULL default '0',
  RecordTick varchar(255) NOT NULL default '',
  ReadTime datetime NOT NULL default '0000-00-00 00:00:00',
  ReadMinute int default '0',
  ReadQuater int default '0',
  ReadHour int default '0',
  Read6Hour int default '0',
  ReadDay int default '0',
  ReadWeek int default '0',
  ReadMonth int default '0',
  ReadYear int default '0',
  I1 decimal(10,2) default '0.00',
  I2 decimal(10,2) default '0.00',
  I3 decimal(10,2) default '0.00',
  NI decimal(10,2) default '0.00',
  U12 decimal(10,2) default '0.00',
  U23 decimal(10,2) default '0.00',
  U31 decimal(10,2) default '0.00',
  U1 decimal(10,2) default '0.00',
  U2 decimal(10,2) default '0.00',
  U3 decimal(10,2) default '0.00',
  F decimal(10,2) default '0.00',
  Demand decimal(10,2) default '0.00',
  KWh_Plus decimal(30, 2)  ,
  KWh_Minus decimal(30, 2)  ,
  KVarh_Plus decimal(30, 2) ,
  KVarh_Minus decimal(30, 2) ,
  KVAh decimal(30, 2)  ,
  KW decimal(10,2) default '0.00',
  KW1 decimal(10,2) default '0.00',
  KW2 decimal(10,2) default '0.00',
  KW3 decimal(10,2) default '0.00',
  KVar decimal(10,2) default '0.00',
  KVar1 decimal(10,2) default '0.00',
  KVar2 decimal(10,2) default '0.00',
  KVar3 decimal(10,2) default '0.00',
  KVA decimal(10,2) default '0.00',
  KVA1 decimal(10,2) default '0.00',
  KVA2 decimal(10,2) default '0.00',
  KVA3 decimal(10,2) default '0.00',
  PF decimal(10,2) default '0.00',
  PF1 decimal(10,2) default '0.00',
  PF2 decimal(10,2) default '0.00',
  PF3 decimal(10,2) default '0.00',
  ThdI1 decimal(10,2) default '0.00',
  ThdI2 decimal(10,2) default '0.00',
  ThdI3 decimal(10,2) default '0.00',
  ThdIn decimal(10,2) default '0.00',
  ThdU12 decimal(10,2) default '0.00',
  ThdU23 decimal(10,2) default '0.00',
  ThdU31 decimal(10,2) default '0.00',
  ThdV1 decimal(10,2) default '0.00',
  ThdV2 decimal(10,2) default '0.00',
  ThdV3 decimal(10,2) default '0.00',
  CTRatio decimal(10,2) default '0.00',
  VTRatio decimal(10,2) default '0.00',
  KwhBefore decimal(30, 2) default '0.00',
  KwhAfter decimal(30, 2) default '0.00',
  KwhDiff decimal(30, 2) default '0.00',
  VLN decimal(10,2) default '0.00',
  VLL decimal(10,2) default '0.00',
  Isys decimal(10,2) default '0.00',
  Reserve01 decimal(10,2) default '0.00',
  Reserve02 decimal(10,2) default '0.00',
  Reserve03 decimal(10,2) default '0.00',
  Reserve04 decimal(10,2) default '0.00',
  Reserve05 decimal(10,2) default '0.00',
  Reserve06 decimal(10,2) default '0.00',
  Reserve07 decimal(10,2) default '0.00',
  Reserve08 decimal(10,2) default '0.00',
  PRIMARY KEY (MeterID, RecordTick)
);

INSERT INTO profile (ProfileID, ProfileName, XScaleType, YScaleMin, YScaleMax) VALUES
  (1, 'Trend', 0, 0, 500),
  (2, 'Historical', 0, 0, 500);
