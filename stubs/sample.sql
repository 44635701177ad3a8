-- Sample configuration for the meter stand-in (meter_sim.py): a loop on its pseudo-terminal, a
-- meter type whose value types and read sequences match sample-registers.json, and two meters.
REPLACE INTO `loop` (LoopID, ComPortName, BaudRate, DataBits, Parity, StopBit, IsEnable) VALUES
  (1, '/tmp/velleto-meters/ttyS0', 9600, 8, 0, 1, 'Y');

REPLACE INTO meter_type (MeterTypeID, MeterTypeName) VALUES (21, 'Sample 3-phase');

-- Registers 0-9 (block 1) and 100-105 (block 2) come as one array, 0-15.
REPLACE INTO value_type (ValueTypeID, ValueTypeName, ValueTypeMapping, MeterTypeID, IsSign, NumOfWord, ArrayIndex, AdjValue, SeqNo, IsCalculation) VALUES
  (2101, 'Voltage L1', 'U1', 21, 'N', 1, 0, 10, 1, 'N'),
  (2102, 'Voltage L2', 'U2', 21, 'N', 1, 1, 10, 2, 'N'),
  (2103, 'Voltage L3', 'U3', 21, 'N', 1, 2, 10, 3, 'N'),
  (2104, 'Voltage L1-L2', 'U12', 21, 'N', 1, 3, 10, 4, 'N'),
  (2105, 'Voltage L2-L3', 'U23', 21, 'N', 1, 4, 10, 5, 'N'),
  (2106, 'Voltage L3-L1', 'U31', 21, 'N', 1, 5, 10, 6, 'N'),
  (2107, 'Current L1', 'I1', 21, 'N', 1, 6, 100, 7, 'N'),
  (2108, 'Current L2', 'I2', 21, 'N', 1, 7, 100, 8, 'N'),
  (2109, 'Current L3', 'I3', 21, 'N', 1, 8, 100, 9, 'N'),
  (2110, 'Active power', 'KW', 21, 'Y', 1, 9, 100, 10, 'N'),
  (2111, 'Energy', 'KWh_Plus', 21, 'N', 2, 10, 10, 11, 'N'),
  (2112, 'Frequency', 'F', 21, 'N', 1, 12, 100, 12, 'N'),
  (2113, 'Power factor', 'PF', 21, 'N', 1, 13, 100, 13, 'N'),
  (2114, 'Voltage L-N', 'VLN', 21, 'N', 1, 0, 1, 14, 'Y'),
  (2115, 'Voltage L-L', 'VLL', 21, 'N', 1, 0, 1, 15, 'Y'),
  (2116, 'Current system', 'Isys', 21, 'N', 1, 0, 1, 16, 'Y');

REPLACE INTO read_seq (ReadSeqID, SeqNo, MeterTypeID, StartAddress, Quantity) VALUES
  (2101, 1, 21, 0, 10),
  (2102, 2, 21, 100, 6);

REPLACE INTO meter (MeterID, MeterName, MeterNo, MeterZone, MeterSerial, MeterDesc, BillingType, Address, MeterTypeID, SeqNo, LoopID, IsActive, IsAccess, KwhNow) VALUES
  (1, 'Main feeder', 'M1', 'A', 'S1', 'Sample meter', 0, '1', 21, 1, 1, 'Y', 'N', 0),
  (2, 'Pump', 'M2', 'A', 'S2', 'Sample meter', 0, '2', 21, 2, 1, 'Y', 'N', 0);
